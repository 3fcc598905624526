/*
 * Compares two files byte by byte, taking their paths from the first two command-line arguments.
 * It reads each file fully into a list, then reports a size mismatch and every differing offset,
 * and prints success only if neither was found.
 */
using System;
using System.Collections;
using System.IO;

namespace BinaryComparer
{
    class Program
    {
        static void Main(string[] args)
        {
            ArrayList Data1 = new ArrayList();
            ArrayList Data2 = new ArrayList();
            for (int i = 0; i < 2; i++)
            {
                // Double quotes are stripped from the path before opening.
                using (BinaryReader br = new BinaryReader(new FileStream(args[i].Replace("\"", ""), FileMode.Open, FileAccess.Read)))
                {
                    try
                    {
                        // ReadByte throws at end of stream, and the empty catch below ends this
                        // loop.
                        while (true)
                        {
                            switch (i)
                            {
                                case 0:
                                    Data1.Add(br.ReadByte());
                                    break;
                                case 1:
                                    Data2.Add(br.ReadByte());
                                    break;
                            }
                        }
                    }
                    catch { }
                }
            }
            bool error = false;
            if (Data1.Count != Data2.Count)
            {
                Console.WriteLine("Binaries are different sizes!");
                error = true;
            }
            // Only the shared length is compared: with 10 and 12 bytes, offsets 0–9 are checked.
            int c = Math.Min(Data1.Count, Data2.Count);
            for (int i = 0; i < c; i++)
            {
                if ((byte)Data1[i] != (byte)Data2[i])
                {
                    // The offset prints in hexadecimal, so offset 26 shows as 1A.
                    Console.WriteLine("Bytes are different :" + i.ToString("X"));
                    error = true;
                }
            }

            if (!error)
            {
                Console.WriteLine("Files are identical.");
            }
        }
    }
}
