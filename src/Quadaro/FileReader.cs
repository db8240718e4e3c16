/*
 * Reads a whole file and returns it as a hex string with two characters per byte. It starts from a
 * 4000-byte buffer by default and doubles the buffer whenever more data remains.
 */
using System;
using System.IO;

namespace Quadaro
{
    internal static class FileReader
    {
        public static string OpenBinary(String FileName)
        {
            return OpenBinary(FileName, 4000);
        }

        public static string OpenBinary(String FileName, Int32 Length)
        {
            if (!File.Exists(FileName))
            {
                // A missing file throws a plain Exception.
                throw new Exception("The file doesn't exist");
            }
            var fs = new FileStream(FileName, FileMode.Open, FileAccess.Read);

            var buffer = new byte[Length];
            var total = 0;
            Int32 count;

            while ((count = fs.Read(buffer, total, buffer.Length - total)) > 0)
            {
                total += count;
                // When the buffer is full, one extra byte is read to test for more data. A result
                // of -1 means the file fitted exactly: a 4000-byte file stops with a total of
                // 4000. Otherwise the buffer doubles and the extra byte is stored in it.
                if (total == buffer.Length)
                {
                    var nextByte = fs.ReadByte();
                    if (nextByte == -1)
                    {
                        break;
                    }
                    var newBuffer = new byte[buffer.Length * 2];
                    Array.Copy(buffer, newBuffer, buffer.Length);
                    newBuffer[total] = (Byte) nextByte;
                    buffer = newBuffer;
                    total++;
                }
            }
            fs.Close();

            var Result = new byte[total];
            Array.Copy(buffer, Result, total);

            // BitConverter gives "0A-FF", and removing the dashes leaves "0AFF", so byte i sits at
            // characters 2i and 2i+1.
            return BitConverter.ToString(Result).Replace("-", "");
        }
    }
}
