/*
 * Part of the stand-in for the MessagingToolkit barcode library (not served by NuGet): the one-dimensional
 * formats of Insert1DBarcodeForm as module patterns (true = bar, one entry a module). Codabar, Code 39 (and
 * its full ASCII extension), Code 93, Code 128 (auto or forced to set A, B or C), EAN-13, EAN-8, UPC-A (as
 * EAN-13 with a leading 0), UPC-E, Interleaved 2 of 5 and MSI come from ZXing.Net's writers; Bookland,
 * EAN, UPC-A, ITF-14, LOGMARS and the MSI variants get their check digits here first (a given EAN/UPC
 * check digit must be right). Code 11, FIM, PostNet, Standard (Industrial) 2 of 5, Telepen and the UPC/EAN
 * 2 and 5 digit add-ons are built here from their public symbology rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZXing;
using ZXing.OneD;

namespace MessagingToolkit.Barcode
{
    /// <summary>A one-dimensional symbol: its modules, each bar's height as a share of the full height
    /// (null when all are full), the text its label shows and the quiet zone its readers need on each side,
    /// in modules.</summary>
    internal class LinearSymbol
    {
        public bool[] Modules;
        public float[] Heights;
        public string Text;
        public int QuietZone = 10;
    }

    internal static class LinearSymbols
    {
        private const string Code39Characters = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";

        public static LinearSymbol Encode(BarcodeFormat format, string content)
        {
            switch (format)
            {
                case BarcodeFormat.Bookland:
                    return Zxing(new EAN13Writer(), Bookland(content));
                case BarcodeFormat.CODABAR:
                    return Zxing(new CodaBarWriter(), content);
                case BarcodeFormat.CODE11:
                    return Code11(content);
                case BarcodeFormat.CODE128:
                    return Zxing(new Code128Writer(), content);
                case BarcodeFormat.CODE128_A:
                    return Code128(content, "A");
                case BarcodeFormat.CODE128_B:
                    return Code128(content, "B");
                case BarcodeFormat.CODE128_C:
                    return Code128(content, "C");
                case BarcodeFormat.CODE39:
                    RequireCharacters(content, Code39Characters);
                    return Zxing(new Code39Writer(), content);
                case BarcodeFormat.CODE39_EXTENDED:
                    RequireAscii(content);
                    return Zxing(new Code39Writer(), content);
                case BarcodeFormat.LOGMARS:
                    RequireCharacters(content, Code39Characters);
                    int sum = content.Sum(c => Code39Characters.IndexOf(c));
                    return Zxing(new Code39Writer(), content + Code39Characters[sum % 43]);
                case BarcodeFormat.CODE93:
                    RequireAscii(content);
                    return Zxing(new Code93Writer(), content);
                case BarcodeFormat.EAN13:
                    return Zxing(new EAN13Writer(), WithGs1CheckDigit(content, 13));
                case BarcodeFormat.EAN8:
                    return Zxing(new EAN8Writer(), WithGs1CheckDigit(content, 8));
                case BarcodeFormat.UPCA:
                    // UPC-A is EAN-13 with a leading 0.
                    string upca = WithGs1CheckDigit(content, 12);
                    return new LinearSymbol { Modules = new EAN13Writer().encode("0" + upca), Text = upca };
                case BarcodeFormat.UPCE:
                    return Zxing(new UPCEWriter(), content);
                case BarcodeFormat.ITF:
                    return Zxing(new ITFWriter(), content);
                case BarcodeFormat.ITF14:
                    return Zxing(new ITFWriter(), WithGs1CheckDigit(content, 14));
                case BarcodeFormat.MSIMOD10:
                    RequireDigits(content);
                    return Zxing(new MSIWriter(), content + MsiMod10(content));
                case BarcodeFormat.MSI2MOD10:
                    RequireDigits(content);
                    string once = content + MsiMod10(content);
                    return Zxing(new MSIWriter(), once + MsiMod10(once));
                case BarcodeFormat.MSIMOD11:
                    RequireDigits(content);
                    return Zxing(new MSIWriter(), content + MsiMod11(content));
                case BarcodeFormat.MSIMOD11MOD10:
                    RequireDigits(content);
                    string mod11 = content + MsiMod11(content);
                    return Zxing(new MSIWriter(), mod11 + MsiMod10(mod11));
                case BarcodeFormat.FIM:
                    return Fim(content);
                case BarcodeFormat.Postnet:
                    return Postnet(content);
                case BarcodeFormat.STANDARD2of5:
                    return Standard2of5(content);
                case BarcodeFormat.TELEPEN:
                    return Telepen(content);
                case BarcodeFormat.UPC_EAN_EXTENSION2:
                    return UpcEanExtension(content, 2);
                case BarcodeFormat.UPC_EAN_EXTENSION5:
                    return UpcEanExtension(content, 5);
                default:
                    throw new ArgumentException("Not a one-dimensional format: " + format);
            }
        }

        private static LinearSymbol Zxing(OneDimensionalCodeWriter writer, string content)
        {
            return new LinearSymbol { Modules = writer.encode(content), Text = content, QuietZone = writer.DefaultMargin };
        }

        private static LinearSymbol Code128(string content, string codeSet)
        {
            Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object> { { EncodeHintType.FORCE_CODE_SET, codeSet } };
            return new LinearSymbol { Modules = new Code128Writer().encode(content, hints), Text = content };
        }

        private static void RequireCharacters(string content, string allowed)
        {
            if (content.Any(c => allowed.IndexOf(c) < 0))
            {
                throw new ArgumentException("The format cannot hold the text: " + content);
            }
        }

        private static void RequireDigits(string content)
        {
            RequireCharacters(content, "0123456789");
        }

        private static void RequireAscii(string content)
        {
            if (content.Any(c => c > 127))
            {
                throw new ArgumentException("The format holds ASCII only: " + content);
            }
        }

        /// <summary>GS1 check digit: weights 3 and 1 from the rightmost data digit.</summary>
        private static int Gs1CheckDigit(string digits)
        {
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                sum += (digits[digits.Length - 1 - i] - '0') * (i % 2 == 0 ? 3 : 1);
            }
            return (10 - sum % 10) % 10;
        }

        /// <summary>The data with its check digit appended, or checked when the text already has it.</summary>
        private static string WithGs1CheckDigit(string content, int length)
        {
            RequireDigits(content);
            if (content.Length == length - 1)
            {
                return content + Gs1CheckDigit(content);
            }
            if (content.Length != length || Gs1CheckDigit(content.Substring(0, length - 1)) != content[length - 1] - '0')
            {
                throw new ArgumentException("Expected " + (length - 1) + " digits or " + length + " with a valid check digit");
            }
            return content;
        }

        /// <summary>
        /// An ISBN as EAN-13: a 13 digit 978/979 number (or its first 12 digits), or an ISBN-10 (its last
        /// character, the ISBN check, may be X and must be right; or only its first 9 digits) under prefix 978.
        /// </summary>
        private static string Bookland(string content)
        {
            string isbn = content.Replace("-", "").Replace(" ", "");
            if (isbn.Length == 12 || isbn.Length == 13)
            {
                if (!isbn.StartsWith("978") && !isbn.StartsWith("979"))
                {
                    throw new ArgumentException("An ISBN-13 starts with 978 or 979");
                }
                return WithGs1CheckDigit(isbn, 13);
            }
            if (isbn.Length == 10)
            {
                RequireDigits(isbn.Substring(0, 9));
                int sum = 0;
                for (int i = 0; i < 9; i++)
                {
                    sum += (isbn[i] - '0') * (10 - i);
                }
                int check = (11 - sum % 11) % 11;
                if (Char.ToUpperInvariant(isbn[9]) != (check == 10 ? 'X' : (char)('0' + check)))
                {
                    throw new ArgumentException("Wrong ISBN check digit");
                }
                isbn = isbn.Substring(0, 9);
            }
            if (isbn.Length != 9)
            {
                throw new ArgumentException("Not an ISBN: " + content);
            }
            return WithGs1CheckDigit("978" + isbn, 13);
        }

        /// <summary>MSI modulo 10 (Luhn): digits doubled every other one from the rightmost.</summary>
        private static string MsiMod10(string digits)
        {
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                int value = (digits[digits.Length - 1 - i] - '0') * (i % 2 == 0 ? 2 : 1);
                sum += value / 10 + value % 10;
            }
            return ((10 - sum % 10) % 10).ToString();
        }

        /// <summary>MSI modulo 11, weights 2 to 7 from the rightmost digit; a check of 10 is written as "10".</summary>
        private static string MsiMod11(string digits)
        {
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                sum += (digits[digits.Length - 1 - i] - '0') * (i % 6 + 2);
            }
            return ((11 - sum % 11) % 11).ToString();
        }

        /// <summary>Appends count modules of one colour.</summary>
        private static void Append(List<bool> modules, bool bar, int count)
        {
            for (int i = 0; i < count; i++)
            {
                modules.Add(bar);
            }
        }

        /// <summary>Appends elements alternating bar and space from a bar, each its width in modules.</summary>
        private static void AppendWidths(List<bool> modules, string widths)
        {
            for (int i = 0; i < widths.Length; i++)
            {
                Append(modules, i % 2 == 0, widths[i] - '0');
            }
        }

        /// <summary>
        /// Code 11: digits and '-', each five elements (bar space bar space bar, 1 = wide), a narrow space
        /// between characters, check C (weights 1 to 10 from the right, modulo 11, '-' counting 10) and for
        /// ten or more characters check K (weights 1 to 9 over the data and C), between start and stop.
        /// </summary>
        private static LinearSymbol Code11(string content)
        {
            const string characters = "0123456789-";
            string[] patterns = { "00001", "10001", "01001", "11000", "00101", "10100", "01100", "00011", "10010", "10000", "00100" };
            const string startStop = "00110";
            RequireCharacters(content, characters);
            string data = content + Code11Check(content, 10);
            if (content.Length >= 10)
            {
                data += Code11Check(data, 9);
            }
            List<bool> modules = new List<bool>();
            foreach (string pattern in new[] { startStop }.Concat(data.Select(c => patterns[characters.IndexOf(c)])).Concat(new[] { startStop }))
            {
                AppendWidths(modules, String.Concat(pattern.Select(p => p == '1' ? '3' : '1')));
                Append(modules, false, 1);
            }
            modules.RemoveAt(modules.Count - 1);
            return new LinearSymbol { Modules = modules.ToArray(), Text = data };
        }

        private static char Code11Check(string data, int maximumWeight)
        {
            int sum = 0;
            for (int i = 0; i < data.Length; i++)
            {
                int value = data[data.Length - 1 - i] == '-' ? 10 : data[data.Length - 1 - i] - '0';
                sum += value * (i % maximumWeight + 1);
            }
            return "0123456789-"[sum % 11];
        }

        /// <summary>USPS Facing Identification Marks A to D: nine positions, a bar where the pattern has 1.</summary>
        private static LinearSymbol Fim(string content)
        {
            Dictionary<string, string> patterns = new Dictionary<string, string>
            {
                { "A", "110010011" }, { "B", "101101101" }, { "C", "110101011" }, { "D", "111010111" }
            };
            string key = content.Trim().ToUpperInvariant();
            if (!patterns.ContainsKey(key))
            {
                throw new ArgumentException("FIM is A, B, C or D");
            }
            List<bool> modules = new List<bool>();
            foreach (char position in patterns[key])
            {
                modules.Add(position == '1');
                modules.Add(false);
            }
            modules.RemoveAt(modules.Count - 1);
            return new LinearSymbol { Modules = modules.ToArray(), Text = key };
        }

        /// <summary>
        /// PostNet: 5, 9 or 11 digits and a check digit making the sum a multiple of 10, each digit five
        /// bars of which two are full height and three half, between two full frame bars.
        /// </summary>
        private static LinearSymbol Postnet(string content)
        {
            string[] patterns = { "11000", "00011", "00101", "00110", "01001", "01010", "01100", "10001", "10010", "10100" };
            string digits = content.Replace("-", "");
            RequireDigits(digits);
            if (digits.Length != 5 && digits.Length != 9 && digits.Length != 11)
            {
                throw new ArgumentException("PostNet takes 5, 9 or 11 digits");
            }
            digits += (10 - digits.Sum(c => c - '0') % 10) % 10;
            string bars = "1" + String.Concat(digits.Select(c => patterns[c - '0'])) + "1";
            List<bool> modules = new List<bool>();
            List<float> heights = new List<float>();
            foreach (char bar in bars)
            {
                modules.Add(true);
                heights.Add(bar == '1' ? 1f : 0.4f);
                modules.Add(false);
                heights.Add(0f);
            }
            modules.RemoveAt(modules.Count - 1);
            heights.RemoveAt(heights.Count - 1);
            return new LinearSymbol { Modules = modules.ToArray(), Heights = heights.ToArray(), Text = digits };
        }

        /// <summary>
        /// Standard (Industrial) 2 of 5: digits, five bars each (two wide, 1 = wide), all spaces narrow;
        /// start bars wide wide narrow, stop wide narrow wide.
        /// </summary>
        private static LinearSymbol Standard2of5(string content)
        {
            string[] patterns = { "00110", "10001", "01001", "11000", "00101", "10100", "01100", "00011", "10010", "01010" };
            RequireDigits(content);
            List<bool> modules = new List<bool>();
            foreach (char bar in "110" + String.Concat(content.Select(c => patterns[c - '0'])) + "101")
            {
                Append(modules, true, bar == '1' ? 3 : 1);
                Append(modules, false, 1);
            }
            modules.RemoveAt(modules.Count - 1);
            return new LinearSymbol { Modules = modules.ToArray(), Text = content };
        }

        /// <summary>
        /// Telepen: ASCII between start '_' and stop 'z' with the check character 127 - (sum modulo 127).
        /// Each character is seven bits and an even parity bit, least significant first; a 1 is a narrow bar
        /// and narrow space, 00 a wide bar and narrow space, 010 a wide bar and wide space, and 0 1..1 0 (two
        /// or more 1s) a narrow bar and wide space at each end with narrow pairs for the inner 1s.
        /// </summary>
        private static LinearSymbol Telepen(string content)
        {
            RequireAscii(content);
            int check = (127 - content.Sum(c => (int)c) % 127) % 127;
            string characters = "_" + content + (char)check + "z";
            StringBuilder widths = new StringBuilder();
            foreach (char character in characters)
            {
                int value = character;
                int ones = 0;
                for (int bit = 0; bit < 7; bit++)
                {
                    ones += (value >> bit) & 1;
                }
                value |= (ones % 2) << 7;
                string bits = String.Concat(Enumerable.Range(0, 8).Select(bit => ((value >> bit) & 1) == 1 ? '1' : '0'));
                int i = 0;
                while (i < 8)
                {
                    if (bits[i] == '1')
                    {
                        widths.Append("11");
                        i++;
                    }
                    else if (bits[i + 1] == '0')
                    {
                        widths.Append("31");
                        i += 2;
                    }
                    else
                    {
                        int next = bits.IndexOf('0', i + 1);
                        widths.Append(next == i + 2 ? "33" : "13" + String.Concat(Enumerable.Repeat("11", next - i - 3)) + "13");
                        i = next + 1;
                    }
                }
            }
            List<bool> modules = new List<bool>();
            AppendWidths(modules, widths.ToString());
            while (!modules[modules.Count - 1])
            {
                modules.RemoveAt(modules.Count - 1);
            }
            return new LinearSymbol { Modules = modules.ToArray(), Text = content };
        }

        /// <summary>
        /// UPC/EAN 2 and 5 digit add-ons: guard 1011, then each digit in its odd (L) or even (G) parity set,
        /// separated by 01. The parities come from the value modulo 4 (2 digits) or from the check
        /// 3 x (odd positions) + 9 x (even positions) modulo 10 (5 digits).
        /// </summary>
        private static LinearSymbol UpcEanExtension(string content, int length)
        {
            string[] odd = { "0001101", "0011001", "0010011", "0111101", "0100011", "0110001", "0101111", "0111011", "0110111", "0001011" };
            string[] two = { "LL", "LG", "GL", "GG" };
            string[] five = { "GGLLL", "GLGLL", "GLLGL", "GLLLG", "LGGLL", "LLGGL", "LLLGG", "LGLGL", "LGLLG", "LLGLG" };
            RequireDigits(content);
            if (content.Length != length)
            {
                throw new ArgumentException("The add-on takes " + length + " digits");
            }
            string parities;
            if (length == 2)
            {
                parities = two[Int32.Parse(content) % 4];
            }
            else
            {
                int sum = 0;
                for (int i = 0; i < 5; i++)
                {
                    sum += (content[i] - '0') * (i % 2 == 0 ? 3 : 9);
                }
                parities = five[sum % 10];
            }
            StringBuilder bits = new StringBuilder("1011");
            for (int i = 0; i < length; i++)
            {
                string code = odd[content[i] - '0'];
                // An even parity code is the odd one mirrored and inverted.
                if (parities[i] == 'G')
                {
                    code = String.Concat(code.Reverse().Select(b => b == '1' ? '0' : '1'));
                }
                bits.Append(i == 0 ? "" : "01").Append(code);
            }
            return new LinearSymbol { Modules = bits.ToString().Select(b => b == '1').ToArray(), Text = content };
        }
    }
}
