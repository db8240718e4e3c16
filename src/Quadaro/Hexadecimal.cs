/*
 * Works on hex strings from FileReader. Offsets and lengths count bytes, which are two characters
 * each, and multi-byte numbers are little-endian.
 */
using System;
using System.Text;

namespace Quadaro
{
    internal static class Hexadecimal
    {
        public static String HexSubstring(String Content, uint Start, uint Length)
        {
            var iStart = (int)Start;
            var iLength = (int)Length;
            var iTotal = iStart * 2 + iLength * 2;

            // Any read that falls out of range, including a zero length or a uint too large for
            // int, returns "00", so callers get 0 instead of an exception.
            if (iStart < 0 || iLength <= 0 || iTotal > Content.Length)
            {
                return "00";
            }
            return Content.Substring(iStart*2, iLength*2);
        }

        public static String HexReverse(String Hex)
        {
            var Result = "";

            // Reverses the byte order, so "0A0B0C" becomes "0C0B0A".
            while (Hex.Length >= 2)
            {
                Result += Hex.Substring(Hex.Length - 2, 2);
                Hex = Hex.Substring(0, Hex.Length - 2);
            }
            return Result;
        }

        public static String HexExtract(String Content, uint Start, uint Length)
        {
            return HexReverse(HexSubstring(Content, Start, Length));
        }

        public static uint HexExtract32(String Content, uint Start, uint Length)
        {
            // For example, bytes 10 00 00 00 give "10000000", which reverses to "00000010", which
            // is 16.
            return Convert.ToUInt32(HexExtract(Content, Start, Length), 16);
        }

        public static String HexToASCII(String Hex)
        {
            var ASCII = "";

            while(Hex.Length > 0)
            {
                var Number = Convert.ToUInt32(Hex.Substring(0, 2), 16);

                // Decoding stops at the first zero byte.
                if (Number == 0)
                {
                    break;
                }
                ASCII += Convert.ToChar(Number);

                var Next = Hex.Length - 2;

                if(Next < 0)
                {
                    break;
                }
                Hex = Hex.Substring(2, Next);
            }
            return ASCII;
        }

        public static String HexKey(String Text)
        {
            return Convert.ToBase64String(Encoding.ASCII.GetBytes(Text));
        }
    }
}
