using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace BinaryComparer
{
    public class ProgramTests
    {
        // Runs the program's own Main on the given paths and returns what it printed.
        static string Run(string[] args)
        {
            StringWriter output = new StringWriter();
            TextWriter original = Console.Out;
            Console.SetOut(output);
            try
            {
                Assembly.Load("BinaryComparer").EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(original);
            }
            return output.ToString();
        }

        // Writes both files to a temporary folder, runs the program on them and returns what it
        // printed.
        static string Compare(byte[] first, byte[] second, bool quoteSecond)
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            string a = Path.Combine(dir, "a.bin");
            string b = Path.Combine(dir, "b.bin");
            File.WriteAllBytes(a, first);
            File.WriteAllBytes(b, second);
            try
            {
                return Run(new string[] { a, quoteSecond ? "\"" + b + "\"" : b });
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void EqualFilesWithQuotedPathAreIdentical()
        {
            byte[] data = { 1, 2, 3, 4 };
            Assert.Equal("Files are identical." + Environment.NewLine, Compare(data, data, true));

            // The running executable can't be opened for writing, so this compares only when the
            // program opens its files for reading.
            string running = Environment.ProcessPath;
            Assert.Equal("Files are identical." + Environment.NewLine, Run(new string[] { running, running }));
        }

        [Fact]
        public void DifferingBytesPrintTheirHexOffsets()
        {
            byte[] first = new byte[30];
            byte[] second = new byte[30];
            second[0] = 1;
            second[26] = 1;
            string expected = "Bytes are different :0" + Environment.NewLine + "Bytes are different :1A" + Environment.NewLine;
            Assert.Equal(expected, Compare(first, second, false));
        }

        [Fact]
        public void DifferentLengthsPrintOnlyTheSizeMessage()
        {
            Assert.Equal("Binaries are different sizes!" + Environment.NewLine, Compare(new byte[] { 5, 6 }, new byte[] { 5, 6, 7 }, false));
        }
    }
}
