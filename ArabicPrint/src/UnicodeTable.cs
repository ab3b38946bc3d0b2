/*
 * Maps code points to glyph-byte entries and turns a string into glyph bytes with Arabic joining
 * applied. The constructor fills a Hashtable keyed by int code point. convertTo864 then makes two
 * passes. The first pairs each character with its entry or null. The second picks a glyph for each
 * character from whether its following and preceding neighbours can join, and the bytes are
 * finally decoded into the returned string.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace ArabicPrint
{
    class UnicodeTable
    {
        /// <summary>
        /// Keys are boxed int values, and a boxed char key would never equal them. getShapeByCode
        /// therefore takes an int, and a char argument is widened before the lookup.
        /// </summary>
        Hashtable chars = new Hashtable();

        public UnicodeTable()
        {
            // Hashtable.Add throws ArgumentException on a repeated key, so each code point may
            // appear once. Keys come from hex strings, e.g. "0627" parses to 1575, matching the
            // entry's unicode field. The arguments run shape, _shape, shape_, _shape_, code point,
            // pre, post. pre true with post false lets a preceding letter join this one while the
            // next letter cannot join it.
            chars.Add(int.Parse("0627", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xC7, (byte)0xA8, (byte)0xC7, (byte)0xA8, (int)'\u0627', true, false));
            chars.Add(int.Parse("0623", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xC3, (byte)0xa5, (byte)0xC3, (byte)0xa5, (int)'\u0623', true, false));
            chars.Add(int.Parse("0625", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xC7, (byte)0xA8, (byte)0xC7, (byte)0xA8, (int)'\u0625', true, false));
            chars.Add(int.Parse("0622", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xC2, (byte)0xA2, (byte)0xC2, (byte)0xA2, (int)'\u0622', true, false));
            // Letters with both flags true join on either side. Their first two bytes serve when
            // the next character cannot join, and the last two when it can.
            chars.Add(int.Parse("0628", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xA9, (byte)0xA9, (byte)0xC8, (byte)0xC8, (int)'\u0628', true, true));
            chars.Add(int.Parse("062A", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xAA, (byte)0xAA, (byte)0xCA, (byte)0xCA, (int)'\u062a', true, true));
            chars.Add(int.Parse("062B", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xAB, (byte)0xAB, (byte)0xCB, (byte)0xCB, (int)'\u062b', true, true));
            chars.Add(int.Parse("062C", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xAD, (byte)0xAD, (byte)0xCC, (byte)0xCC, (int)'\u062c', true, true));
            chars.Add(int.Parse("062D", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xAE, (byte)0xAE, (byte)0xCD, (byte)0xCD, (int)'\u062d', true, true));
            chars.Add(int.Parse("062E", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xAF, (byte)0xAF, (byte)0xCE, (byte)0xCE, (int)'\u062e', true, true));
            chars.Add(int.Parse("062F", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xCF, (byte)0xCF, (byte)0xCF, (byte)0xCF, (int)'\u062f', true, false));
            chars.Add(int.Parse("0630", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xD0, (byte)0xD0, (byte)0xD0, (byte)0xD0, (int)'\u0630', true, false));
            chars.Add(int.Parse("0631", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xD1, (byte)0xD1, (byte)0xD1, (byte)0xD1, (int)'\u0631', true, false));
            chars.Add(int.Parse("0632", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xD2, (byte)0xD2, (byte)0xD2, (byte)0xD2, (int)'\u0632', true, false));
            chars.Add(int.Parse("0633", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xBC, (byte)0xBC, (byte)0xD3, (byte)0xD3, (int)'\u0633', true, true));
            chars.Add(int.Parse("0634", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xBD, (byte)0xBD, (byte)0xD4, (byte)0xD4, (int)'\u0634', true, true));
            chars.Add(int.Parse("0635", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xBE, (byte)0xBE, (byte)0xD5, (byte)0xD5, (int)'\u0635', true, true));
            chars.Add(int.Parse("0636", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xEB, (byte)0xEB, (byte)0xD6, (byte)0xD6, (int)'\u0636', true, true));
            chars.Add(int.Parse("0637", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xD7, (byte)0xD7, (byte)0xD7, (byte)0xD7, (int)'\u0637', true, true));
            chars.Add(int.Parse("0638", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xD8, (byte)0xD8, (byte)0xD8, (byte)0xD8, (int)'\u0638', true, true));
            chars.Add(int.Parse("0639", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xDF, (byte)0xC5, (byte)0xD9, (byte)0xEC, (int)'\u0639', true, true));
            chars.Add(int.Parse("063A", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xEE, (byte)0xED, (byte)0xDA, (byte)0xF7, (int)'\u063a', true, true));
            chars.Add(int.Parse("0641", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xBA, (byte)0xBA, (byte)0xE1, (byte)0xE1, (int)'\u0641', true, true));
            chars.Add(int.Parse("0642", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xF8, (byte)0xF8, (byte)0xE2, (byte)0xE2, (int)'\u0642', true, true));
            chars.Add(int.Parse("0644", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xFB, (byte)0xFB, (byte)0xE4, (byte)0xE4, (int)'\u0644', true, true));
            chars.Add(int.Parse("0645", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xEF, (byte)0xEF, (byte)0xE5, (byte)0xE5, (int)'\u0645', true, true));
            chars.Add(int.Parse("0646", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xF2, (byte)0xF2, (byte)0xE6, (byte)0xE6, (int)'\u0646', true, true));
            chars.Add(int.Parse("0647", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xF3, (byte)0xF3, (byte)0xE7, (byte)0xF4, (int)'\u0647', true, true));
            chars.Add(int.Parse("0648", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xE8, (byte)0xE8, (byte)0xE8, (byte)0xE8, (int)'\u0648', true, false));
            chars.Add(int.Parse("064A", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xFD, (byte)0xF6, (byte)0xEA, (byte)0xEA, (int)'\u064a', true, true));
            chars.Add(int.Parse("0649", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xE9, (byte)0xF5, (byte)0xE9, (byte)0xF5, (int)'\u0649', true, false));
            chars.Add(int.Parse("0629", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xC9, (byte)0xC9, (byte)0xC9, (byte)0xC9, (int)'\u0629', true, false));
            // U+0600 to U+0602 are the characters handleLamAlef substitutes. Their bytes for both
            // post cases are equal, so their glyph depends only on whether the previous character
            // joins.
            chars.Add(int.Parse("0600", NumberStyles.HexNumber),
                new UnicodeShape((byte)0x9D, (byte)0x9E, (byte)0x9D, (byte)0x9E, (int)'\u0600', true, false));
            chars.Add(int.Parse("0601", NumberStyles.HexNumber),
                new UnicodeShape((byte)0x99, (byte)0x9A, (byte)0x99, (byte)0x9A, (int)'\u0601', true, false));
            chars.Add(int.Parse("0602", NumberStyles.HexNumber),
               new UnicodeShape((byte)0x9D, (byte)0x9E, (byte)0x9D, (byte)0x9E, (int)'\u0602', true, false));
            chars.Add(int.Parse("0643", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xFC, (byte)0xFC, (byte)0xE3, (byte)0xE3, (int)'\u0643', true, true));
            chars.Add(int.Parse("0624", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xC4, (byte)0xC4, (byte)0xC4, (byte)0xC4, (int)'\u0624', true, false));
            chars.Add(int.Parse("0626", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xC6, (byte)0xF5, (byte)0xC6, (byte)0xC6, (int)'\u0626', true, false));
            // Hamza and the Arabic comma have both flags false, so no neighbour changes form
            // because of them. All four bytes are equal, so their own glyph never varies.
            chars.Add(int.Parse("0621", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xC1, (byte)0xC1, (byte)0xC1, (byte)0xC1, 1569, false, false));
            chars.Add(int.Parse("060c", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xAC, (byte)0xAC, (byte)0xAC, (byte)0xAC, 1548, false, false));
            // Punctuation and Arabic-Indic digits repeat one byte four times and always print the
            // same. With pre true, a letter just before one of them still takes its post form.
            chars.Add(int.Parse("0028", NumberStyles.HexNumber),
                new UnicodeShape((byte)0x28, (byte)0x28, (byte)0x28, (byte)0x28, 40, true, false));
            chars.Add(int.Parse("0029", NumberStyles.HexNumber),
                new UnicodeShape((byte)0x29, (byte)0x29, (byte)0x29, (byte)0x29, 41, true, false));
            chars.Add(int.Parse("003A", NumberStyles.HexNumber),
                new UnicodeShape((byte)0x3A, (byte)0x3A, (byte)0x3A, (byte)0x3A, 58, true, false));
            chars.Add(int.Parse("061F", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xBF, (byte)0xBF, (byte)0xBF, (byte)0xBF, 1567, true, false));
            chars.Add(int.Parse("0660", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xB0, (byte)0xB0, (byte)0xB0, (byte)0xB0, 1632, true, false));
            chars.Add(int.Parse("0661", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xB1, (byte)0xB1, (byte)0xB1, (byte)0xB1, 1633, true, false));
            chars.Add(int.Parse("0662", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xB2, (byte)0xB2, (byte)0xB2, (byte)0xB2, 1634, true, false));
            chars.Add(int.Parse("0663", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xB3, (byte)0xB3, (byte)0xB3, (byte)0xB3, 1635, true, false));
            chars.Add(int.Parse("0664", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xB4, (byte)0xB4, (byte)0xB4, (byte)0xB4, 1636, true, false));
            chars.Add(int.Parse("0665", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xB5, (byte)0xB5, (byte)0xB5, (byte)0xB5, 1637, true, false));
            chars.Add(int.Parse("0666", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xB6, (byte)0xB6, (byte)0xB6, (byte)0xB6, 1638, true, false));
            chars.Add(int.Parse("0667", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xB7, (byte)0xB7, (byte)0xB7, (byte)0xB7, 1639, true, false));
            chars.Add(int.Parse("0668", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xB8, (byte)0xB8, (byte)0xB8, (byte)0xB8, 1640, true, false));
            chars.Add(int.Parse("0669", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xB9, (byte)0xB9, (byte)0xB9, (byte)0xB9, 1641, true, false));
            chars.Add(int.Parse("003D", NumberStyles.HexNumber),
                new UnicodeShape((byte)0x3d, (byte)0x3d, (byte)0x3d, (byte)0x3d, 61, true, false));//'='
            chars.Add(int.Parse("061B", NumberStyles.HexNumber),
                new UnicodeShape((byte)0xBB, (byte)0xBB, (byte)0xBB, (byte)0xBB, 1563, true, false));
        }

        /// <summary>
        /// Returns null for a code point with no entry, as the Hashtable indexer does for a missing
        /// key.
        /// </summary>
        private UnicodeShape getShapeByCode(int code)
        {
            return (UnicodeShape)chars[code];
        }

        public String convertTo864(String str)
        {
            // There is one glyph byte per input character, and code page 1256 is single-byte, so
            // the result has the same length as str.
            byte[] glyphCodes = new byte[str.Length];
            ArrayList shapes = new ArrayList();

            for (int i = 0; i < str.Length; i++)
            {
                UnicodeShape uChar = getShapeByCode(str[i]);

                if (uChar == null)
                {
                    // null keeps shapes aligned with str, so index i always refers to character i.
                    shapes.Add(null);
                }
                else
                {
                    ArabicShape s = new ArabicShape(uChar, false, false);
                    shapes.Add(s);
                }
            }

            // The trailing null lets the last character read shapes[i + 1] as a non-joining
            // neighbour instead of running past the list.
            shapes.Add(null);
            for (int i = 0; i < str.Length; i++)
            {
                ArabicShape next = (ArabicShape)shapes[i + 1];
                ArabicShape prev = null;
                if (i > 0)
                    prev = (ArabicShape)shapes[i - 1];
                ArabicShape s = (ArabicShape)shapes[i];
                if (s == null)
                    glyphCodes[i] = (byte)str[i];
                else
                {
                    // post comes from the next character's table pre flag, and pre from the
                    // previous character's table post flag; an unmapped neighbour counts as
                    // non-joining. Example: for two U+0628 in a row, the first gets post only and
                    // byte 0xC8, and the second gets pre only and byte 0xA9.
                    if (next != null && next.uShape.pre)
                        s.post = true;
                    else
                        s.post = false;
                    // This reads the table flag prev.uShape.post, not prev.post set on the
                    // previous iteration, so the outcome does not depend on loop order.
                    if (prev != null && prev.uShape.post)
                        s.pre = true;
                    else
                        s.pre = false;
                    glyphCodes[i] = s.getShapeCode();
                }
            }

            // Decodes the bytes as code page 1256. On .NET Core this code page exists only after
            // CodePagesEncodingProvider is registered; without it GetEncoding throws.
            return System.Text.Encoding.GetEncoding(1256).GetString(glyphCodes);

        }
    }
}
