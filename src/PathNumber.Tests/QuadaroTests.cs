/*
 * Builds small binary warehouse files and checks the Quadaro helpers against them: Warehouse.Parse
 * filling a shared collector, the Exclude filter, FileReader's hex dump, the Hexadecimal readers,
 * cross-thread Progress updates and the error log. Record and WarehouseFile assemble the bytes,
 * and FileReader.OpenBinary turns the file into the hex string that Parse reads. Collector is
 * passed by ref and filled across calls, so one item can gather several owners.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Quadaro;
using Xunit;

namespace PathNumber.Tests
{
    public class QuadaroTests
    {
        /// <summary>
        /// One warehouse record as Warehouse.Parse walks it. The short layout takes the plain tags;
        /// the long one takes every optional field (130, 187, 144, the other head tag, 131 and a
        /// short prefix before the name) and a 255 pad.
        /// </summary>
        private static IEnumerable<byte> Record(bool Long, uint Head, uint Stock, String Name)
        {
            // Fixed lead-in for each layout, taken as it stands; after it come the head value, the
            // stock, the long-only bytes, the name and the end bytes.
            var Bytes = new List<byte>(Long
                ? new byte[] { 0, 130, 0, 142, 0, 139, 0, 131, 0, 131, 0, 183, 0, 131, 0, 187, 0, 131, 0, 200, 0, 131, 0, 131, 0, 131, 0, 131, 0, 131, 0, 144, 0, 144, 0, 200, 0, 129, 0, 200, 4 }
                : new byte[] { 0, 142, 0, 139, 0, 131, 0, 131, 0, 183, 0, 130, 0, 191, 0, 135, 0, 131, 0, 131, 0, 130, 0, 131, 0, 130, 0, 160, 4 });

            // BitConverter writes Head in the machine's byte order, which the test expects Parse
            // to read back as 0x11223344 = 287454020.
            Bytes.AddRange(BitConverter.GetBytes(Head));
            // The stock goes in as three bytes, low first, so only values below 2^24 survive;
            // 0x030201 is written 01 02 03.
            Bytes.AddRange(new byte[] { (byte)(Long ? 132 : 131), 7, 0, 0, 0, 0, (byte)Stock, (byte)(Stock >> 8), (byte)(Stock >> 16) });
            Bytes.AddRange(Long ? new byte[] { 131, 0, 134, 1, 0 } : new byte[0]);
            // The single length byte holds the name length plus four, so a name must stay within
            // 251 characters to fit.
            Bytes.AddRange(new byte[] { 130, (byte)(Name.Length + 4), 0, 0, 0 });
            Bytes.AddRange(Encoding.ASCII.GetBytes(Name));
            Bytes.AddRange(Long ? new byte[] { 0, 255, 165 } : new byte[] { 0, 165 });
            return Bytes;
        }

        /// <summary>
        /// A warehouse file: 48 header bytes (byte 4 as given), the size at byte 48, the records.
        /// </summary>
        private static String WarehouseFile(byte Fourth, params IEnumerable<byte>[] Records)
        {
            // Records are laid end to end with nothing between them.
            var Body = Records.SelectMany(Part => Part).ToArray();
            var Bytes = new byte[48];
            var Name = Path.GetTempFileName();

            Bytes[4] = Fourth;
            // The size written at byte 48 is the body length plus four, in the machine's byte
            // order.
            File.WriteAllBytes(Name, Bytes.Concat(BitConverter.GetBytes(Body.Length + 4)).Concat(Body).ToArray());
            return Name;
        }

        [Fact]
        public void WarehouseCollectsItsItemsButThePotions()
        {
            // Sword has head 0x11223344 and stock 0x030201, and Shield uses the long layout with
            // head 0x0A0B0C0D and stock 12.
            var File = WarehouseFile(0, Record(false, 0x11223344, 0x030201, "Sword"), Record(false, 7, 9, "Red Potion"), Record(true, 0x0A0B0C0D, 12, "Shield"));
            var Collector = new Dictionary<String, ArrayList>();

            // Bob's parse adds two entries and returns 2; parsing the same file for Tom adds no
            // entries, returns 0, and only appends "(WH)Tom" to the existing ones.
            Assert.Equal(2, Warehouse.Parse("Bob", FileReader.OpenBinary(File), ref Collector));
            Assert.Equal(0, Warehouse.Parse("Tom", FileReader.OpenBinary(File), ref Collector));

            // Entries are keyed by the hex of name, head and stock run together, so the same item
            // in two warehouses lands in one entry; 0x030201 is 197121.
            Assert.Equal(new[] { "Sword", "287454020", "197121", "(WH)Bob", "(WH)Tom" }, Collector[Hexadecimal.HexKey("Sword287454020197121")].ToArray());
            // 0x0A0B0C0D reads as 168496141.
            Assert.Equal(new[] { "Shield", "168496141", "12", "(WH)Bob", "(WH)Tom" }, Collector[Hexadecimal.HexKey("Shield16849614112")].ToArray());
            Assert.Equal(2, Collector.Count);
        }

        [Fact]
        public void WarehouseWith255AtByte4HoldsNothing()
        {
            // Byte 4 set to 255 makes Parse return 0 and leave the collector empty even though a
            // record follows.
            var File = WarehouseFile(255, Record(false, 1, 1, "Sword"));
            var Collector = new Dictionary<String, ArrayList>();

            Assert.Equal(0, Warehouse.Parse("Bob", FileReader.OpenBinary(File), ref Collector));
            Assert.Empty(Collector);
        }

        [Fact]
        public void ExclusiveKeepsOnlyNamesHoldingTheTerm()
        {
            // Exclusive is static shared state, so the finally block clears it for the tests that
            // follow.
            Exclude.Exclusive = "SWORD";
            try
            {
                // With a term set, Item returns false for names holding it, here regardless of
                // case, and true for the rest.
                Assert.False(Exclude.Item("Long sword"));
                Assert.True(Exclude.Item("Shield"));
            }
            finally
            {
                Exclude.Exclusive = "";
            }
            Assert.False(Exclude.Item("Shield"));
        }

        [Fact]
        public void FileReaderReturnsTheWholeFileAsHex()
        {
            foreach (var Length in new[] { 4000, 9000 })
            {
                // Index * 7 cast to byte wraps, so every byte value appears in each run of 256.
                var Bytes = Enumerable.Range(0, Length).Select(Index => (byte)(Index * 7)).ToArray();
                var Name = Path.GetTempFileName();

                File.WriteAllBytes(Name, Bytes);
                // BitConverter gives dash-separated upper-case pairs, and dropping the dashes
                // gives the form OpenBinary is expected to return.
                Assert.Equal(BitConverter.ToString(Bytes).Replace("-", ""), FileReader.OpenBinary(Name));
            }
            // Assert.Throws needs the exact type, so a missing file must raise plain Exception,
            // not a subclass such as FileNotFoundException.
            Assert.Throws<Exception>(() => FileReader.OpenBinary(Path.Combine(Path.GetTempPath(), "no-such-file.war")));
        }

        [Fact]
        public void HexadecimalReadsBytes()
        {
            // Offsets and lengths count bytes of two hex digits each: index 1 for 2 gives "BBCC",
            // and the test expects "00" when the span from index 2 runs past the end.
            Assert.Equal("00", Hexadecimal.HexSubstring("AABBCC", 2, 2));
            Assert.Equal("BBCC", Hexadecimal.HexSubstring("AABBCC", 1, 2));
            // The four bytes from index 1, 01 02 03 04, are read low byte first into 0x04030201.
            Assert.Equal(0x04030201u, Hexadecimal.HexExtract32("FF01020304", 1, 4));
            // Decoding stops at the first 00 byte, so the 43 44 after it are dropped.
            Assert.Equal("AB", Hexadecimal.HexToASCII("4142004344"));
        }

        [Fact]
        public void ProgressSetsTheBarFromAnyThread()
        {
            using (var Window = new Form())
            {
                var Bar = new ProgressBar();

                Window.Controls.Add(Bar);
                Window.Show();

                // On the thread that created the bar, the calls take effect at once.
                Progress.Maximum(ref Bar, 50);
                Progress.Update(ref Bar, 20);
                Assert.Equal(50, Bar.Maximum);
                Assert.Equal(20, Bar.Value);

                var Worker = new Thread(() =>
                {
                    Progress.Maximum(ref Bar, 500);
                    Progress.Update(ref Bar, 300);
                });
                Worker.Start();
                // This thread pumps messages while the worker runs, so any call the worker hands
                // over to the form's thread can run instead of waiting forever.
                while (Worker.IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.Equal(500, Bar.Maximum);
                Assert.Equal(300, Bar.Value);
            }
        }

        [Fact]
        public void ErrorLogAppendsATimeStampedLine()
        {
            var Log = Path.Combine(Application.StartupPath, "error.log");

            // File.Delete does not throw for a missing file, and deleting first makes the two
            // lines below the whole file.
            File.Delete(Log);
            Error.Log("first");
            Error.Log("second");

            var Lines = File.ReadAllLines(Log);
            Assert.Equal(2, Lines.Length);
            // Each line is a bracketed time stamp, a space, then the message.
            Assert.Matches(@"^\[.+\] first$", Lines[0]);
            Assert.Matches(@"^\[.+\] second$", Lines[1]);
        }
    }
}
