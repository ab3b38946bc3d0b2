using System;
using System.Linq;

namespace ArabicPrint.Example
{
    /// Prints the code page 864 glyph codes that ArabicPrint makes of Arabic text, and its right-to-left line.
    /// Text comes from the command line, or from standard input when none is given.
    static class Program
    {
        static void Main(string[] args)
        {
            string text = args.Length > 0 ? string.Join(" ", args) : Console.In.ReadToEnd().TrimEnd('\r', '\n');
            System.Text.Encoding cp1256 = System.Text.Encoding.GetEncoding(1256);
            string encoded = Encoding.encode(text);
            Console.WriteLine("encode:  " + Hex(cp1256.GetBytes(encoded)));
            Console.WriteLine("reverse: " + Hex(cp1256.GetBytes(ReverseString.reverseStringLeftToRight(encoded))));
        }

        static string Hex(byte[] bytes)
        {
            return string.Join(" ", bytes.Select(b => b.ToString("X2")));
        }
    }
}
