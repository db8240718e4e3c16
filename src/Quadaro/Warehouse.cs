/*
 * Walks a warehouse record held as a hex string and adds recognised items to a shared collector. A
 * little-endian size at byte 48 bounds the region copied into Memory, and the cursor Next steps
 * through it one entry at a time. Each entry must pass a chain of tag gates before Exact, Stock
 * and the name are read. Matches go through Exclude.Item and then Dico.Add. Each entry ends with a
 * scan to its end marker.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Quadaro
{
    internal static class Warehouse
    {
        /// <summary>
        /// Content must be in FileReader.OpenBinary's hex form. The method returns how many items
        /// created a new collector key; repeats of a known item are not counted.
        /// </summary>
        public static Int32 Parse(String Account, String Content, ref Dictionary<String, ArrayList> Collector)
        {
            // Bytes 20 01 00 00 at offset 48 give a Size of 288. If the content is too short, Size
            // is 0 and the entry loop is skipped.
            var Size    = Hexadecimal.HexExtract32(Content, 48, 4);
            // Memory also starts at offset 48, so its first four bytes are the size field itself.
            // A Size that runs past the content makes Memory "00", and every later read then
            // returns 0.
            var Memory  = Hexadecimal.HexSubstring(Content, 48, Size);

            var Exact = 0u;
            var Next  = 4u;
            var Stock = 0u;
            var Count = 0;

            // This byte comes from file offset 4 of Content, not from Memory. A value of 255 ends
            // the parse with a count of 0.
            var Start = Hexadecimal.HexExtract32(Content, Next, 1);

            if (Start == 255)
            {
                return 0;
            }

            while (Next < Size)
            {
                // Exact and Stock are reset so that a value from one entry never reaches the next.
                Exact = 0;
                Stock = 0;

                // An entry opens with an untagged length byte. From a Next of 4, a length of 2
                // leaves Next at 7.
                var item_unknown1 = Hexadecimal.HexExtract32(Memory, Next, 1);
                Next = Next + item_unknown1 + 1;

                var item_unknown2 = Hexadecimal.HexExtract32(Memory, Next, 1);
                // The repeated shape is a tag, then a length, then a payload. On a matching tag,
                // Next += 1 reaches the length byte, and Next + length + 1 moves past it and the
                // payload. Tag 130 here is optional.
                if(item_unknown2 == 130)
                {
                    Next += 1;

                    var item_unknown2_1 = Hexadecimal.HexExtract32(Memory, Next, 1);
                    Next = Next + item_unknown2_1 + 1;
                }

                var item_head = Hexadecimal.HexExtract32(Memory, Next, 1);
                // From here each test is a gate. A tag outside its accepted values stops the
                // chain, nothing is recorded, and control drops to the end-marker scan.
                if(item_head >= 142 && item_head <= 159)
                {
                    Next += 1;

                    var item_head_length = Hexadecimal.HexExtract32(Memory, Next, 1);
                    Next = Next + item_head_length + 1;

                    var item_unknown3 = Hexadecimal.HexExtract32(Memory, Next, 1);
                    // Next come 139, then 131 twice, then a tag from 183 to 186, each with its
                    // payload skipped.
                    if(item_unknown3 == 139)
                    {
                        Next += 1;

                        var item_unknown3_1 = Hexadecimal.HexExtract32(Memory, Next, 1);
                        Next = Next + item_unknown3_1 + 1;

                        var item_unknown3_2 = Hexadecimal.HexExtract32(Memory, Next, 1);
                        if(item_unknown3_2 == 131)
                        {
                            Next += 1;

                            var item_unknown3_3 = Hexadecimal.HexExtract32(Memory, Next, 1);
                            Next = Next + item_unknown3_3 + 1;

                            var item_unknown3_4 = Hexadecimal.HexExtract32(Memory, Next, 1);
                            if(item_unknown3_4 == 131)
                            {
                                Next += 1;

                                var item_unknown3_5 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                Next = Next + item_unknown3_5 + 1;

                                var item_unknown3_6 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                if (item_unknown3_6 >= 183 && item_unknown3_6 <= 186)
                                {
                                    Next += 1;

                                    // item_number is used only as a length to skip.
                                    var item_number = Hexadecimal.HexExtract32(Memory, Next, 1);
                                    Next = Next + item_number + 1;

                                    var item_unknown4 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                    if (item_unknown4 >= 130 && item_unknown4 <= 131)
                                    {
                                        Next += 1;

                                        var item_unknown4_1 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                        Next = Next + item_unknown4_1 + 1;

                                        // An optional 187 block lets the next two gates accept 131
                                        // in place of 191 and 135.
                                        var item_unknown4_2 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                        if (item_unknown4_2 == 187)
                                        {
                                            Next += 1;

                                            var item_unknown4_3 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                            Next = Next + item_unknown4_3 + 1;
                                        }

                                        var item_unknown5 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                        if (item_unknown5 == 191 || (item_unknown4_2 == 187 && item_unknown5 == 131))
                                        {
                                            Next += 1;

                                            var item_unknown5_1 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                            Next = Next + item_unknown5_1 + 1;

                                            // The value read here is discarded. The byte at Next
                                            // is passed over only after a 187 block; otherwise it
                                            // is the next tag tested.
                                            Hexadecimal.HexExtract32(Memory, Next, 1);

                                            if (item_unknown4_2 == 187)
                                            {
                                                Next += 1;

                                                var item_unknown5_2 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                Next = Next + item_unknown5_2 + 1;
                                            }

                                            var item_unknown6 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                            if (item_unknown6 == 135 || (item_unknown4_2 == 187 && item_unknown6 == 131))
                                            {
                                                Next += 1;

                                                var item_unknown6_1 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                Next = Next + item_unknown6_1 + 1;

                                                var item_unknown6_2 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                // Then 131, 131, a tag from 130 to 131 and 131 again
                                                // must follow.
                                                if (item_unknown6_2 == 131)
                                                {
                                                    Next += 1;

                                                    var item_unknown6_3 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                    Next = Next + item_unknown6_3 + 1;

                                                    var item_unknown6_4 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                    if (item_unknown6_4 == 131)
                                                    {
                                                        Next += 1;

                                                        var item_unknown6_5 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                        Next = Next + item_unknown6_5 + 1;

                                                        var item_unknown6_6 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                        if (item_unknown6_6 >= 130 && item_unknown6_6 <= 131)
                                                        {
                                                            Next += 1;

                                                            var item_unknown6_7 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                            Next = Next + item_unknown6_7 + 1;

                                                            var item_unknown6_8 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                            if (item_unknown6_8 == 131)
                                                            {
                                                                Next += 1;

                                                                var item_unknown6_9 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                Next = Next + item_unknown6_9 + 1;

                                                                var item_unknown6_10 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                if (item_unknown6_10 >= 130 && item_unknown6_10 <= 144)
                                                                {
                                                                    Next += 1;

                                                                    var item_unknown6_11 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                    Next = Next + item_unknown6_11 + 1;

                                                                    var item_unknown6_12 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                    // Tag 144 or 140 skips this block and then another
                                                                    // one whose tag is not checked.
                                                                    if (item_unknown6_12 == 144 || item_unknown6_12 == 140)
                                                                    {
                                                                        Next += 1;

                                                                        var item_unknown6_13 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                        Next = Next + item_unknown6_13 + 1;

                                                                        Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                        Next += 1;

                                                                        var item_unknown6_14 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                        Next = Next + item_unknown6_14 + 1;
                                                                    }

                                                                    var item_unknown7 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                    // Tags 160 and 138 hold Exact directly. Any other
                                                                    // tag is skipped with its payload, and one more tag
                                                                    // is then passed unchecked before Exact's length.
                                                                    if (item_unknown7 == 160 || item_unknown7 == 138)
                                                                    {
                                                                        Next += 1;

                                                                        var item_unknown7_1 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                        Next += 1;

                                                                        // Exact is the first four payload bytes, read
                                                                        // little-endian, so 2A 00 00 00 gives 42. Next then
                                                                        // moves by the payload length. Fewer than four bytes
                                                                        // left gives 0, which Dico.Add rejects as a Head.
                                                                        Exact = Hexadecimal.HexExtract32(Hexadecimal.HexSubstring(Memory, Next, 4), 0, 4);
                                                                        Next += item_unknown7_1;
                                                                    }
                                                                    else
                                                                    {
                                                                        // This tag is passed whatever its value.
                                                                        Next += 1;

                                                                        var item_unknown7_1 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                        Next = Next + item_unknown7_1 + 1;

                                                                        var item_unknown7_2 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                        Next += 1;

                                                                        item_unknown7_1 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                        Next += 1;

                                                                        Exact = Hexadecimal.HexExtract32(Hexadecimal.HexSubstring(Memory, Next, 4), 0, 4);
                                                                        Next += item_unknown7_1;
                                                                    }

                                                                    var item_unknown7_3 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                    // Only tags 131 and 132 carry Stock; any other tag
                                                                    // ends the entry without a record.
                                                                    if (item_unknown7_3 >= 131 && item_unknown7_3 <= 132)
                                                                    {
                                                                        Next += 1;

                                                                        var item_unknown7_4 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                        Next += 1;

                                                                        // Three payload bytes from offset 4, plus an
                                                                        // appended zero byte, form a 24-bit value. For
                                                                        // example, 01 02 00 becomes "01020000", which
                                                                        // reverses to "00000201", which is 513. Bytes past
                                                                        // Memory give 0.
                                                                        Stock = Hexadecimal.HexExtract32(Hexadecimal.HexSubstring(Memory, Next + 4, 3) + "00", 0, 4);
                                                                        Next += item_unknown7_4;

                                                                        // item_unknown6_10 is reused here as scratch for an
                                                                        // optional 131 block.
                                                                        item_unknown6_10 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                        if (item_unknown6_10 == 131)
                                                                        {
                                                                            Next += 1;

                                                                            var item_unknown7_5 = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                            Next = Next + item_unknown7_5 + 1;
                                                                        }

                                                                        var item_name = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                        if (item_name == 130 || item_name == 134)
                                                                        {
                                                                            Next += 1;

                                                                            var name_length = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                            // A length of 3 or less is treated as a prefix
                                                                            // block. It is skipped, the next tag is passed
                                                                            // unchecked, and the following length is used
                                                                            // instead.
                                                                            if (name_length <= 3)
                                                                            {
                                                                                Next = Next + name_length + 1;

                                                                                item_name = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                                Next += 1;

                                                                                name_length = Hexadecimal.HexExtract32(Memory, Next, 1);
                                                                            }

                                                                            Next += 1;

                                                                            // The name starts three bytes into the payload. A
                                                                            // length of 3 or less makes the uint subtraction
                                                                            // give 0 or wrap, HexSubstring returns "00", and the
                                                                            // empty name is then rejected by Dico.Add.
                                                                            var item     = Hexadecimal.HexToASCII(Hexadecimal.HexSubstring(Memory, Next + 3, name_length - 3));
                                                                            Next += name_length;

                                                                            if (!Exclude.Item(item))
                                                                            {
                                                                                // The holder is recorded as "(WH)" plus the account,
                                                                                // with Exact as Head and Stock as Checksum.
                                                                                if (Dico.Add(ref Collector, "(WH)" + Account, item, Exact, Stock))
                                                                                {
                                                                                    Count += 1;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // This scan runs after every entry, whether it matched or not. Byte 255 is a
                // single skipped byte, 165 ends the entry, and any other byte is treated as a tag
                // with a payload to skip.
                do
                {
                    var unknown = Hexadecimal.HexExtract32(Memory, Next, 1);

                    if (unknown == 255)
                    {
                        Next += 1;
                    }
                    else if (unknown == 165)
                    {
                        Next += 1;
                        break;
                    }
                    else
                    {
                        // A read past Memory gives 0, which advances Next by 2, so a truncated
                        // record still reaches Size and both loops end.
                        Next += 1;

                        var skip = Hexadecimal.HexExtract32(Memory, Next, 1);
                        Next = Next + skip + 1;
                    }
                }
                while (Next < Size);
            }
            return Count;
        }
    }
}
