/*
 * Turns Unicode Arabic text into a string built from glyph bytes. encode runs four string passes
 * in a fixed order, then hands the result to a newly built UnicodeTable. The passes collapse
 * double newlines, turn lam-alef pairs into single characters, break lines near 40 characters and
 * drop combining marks. Ligatures are substituted before wrapping, so each pair counts as one
 * column.
 */
using System;
using System.Text;

namespace ArabicPrint
{
    public class Encoding
    {
        public static String encode(String str)
        {
            UnicodeTable table = new UnicodeTable();
            str = handleTwoSubsequentNewLines(str);
            str=handleLamAlef(str);
            str = handleWrap(str);
            str = removeTashkeel(str);
            return table.convertTo864(str);
        }

        /// <summary>
        /// Each pair of consecutive '\n' keeps one and skips the second, so "a\n\n\nb" becomes
        /// "a\n\nb"; '\r' is left alone.
        /// </summary>
        private static String handleTwoSubsequentNewLines(String str)
        {
            StringBuilder strb=new StringBuilder();
            for (int i = 0; i < str.Length; i++)
            {
                if (str.Length-i>1 && str[i] == '\n' && str[i + 1] == '\n')
                {
                    strb.Append("\n");
                    i++;
                }
                else
                {
                    strb.Append(str[i]);
                }
            }
            return strb.ToString();
        }

        /// <summary>
        /// Lam (U+0644) followed by U+0627, U+0623 or U+0625 becomes U+0600, U+0601 or U+0602,
        /// which are code points UnicodeTable has entries for; any other lam is copied unchanged.
        /// </summary>
        private static String handleLamAlef(String str)
        {
            StringBuilder newStr = new StringBuilder();
            for (int i = 0; i < str.Length; i++)
            {
                if (str.Length - i > 1 && str[i] == '\u0644' && str[i + 1] == '\u0627')
                {
                    newStr.Append('\u0600');
                    i++;
                }
                else if (str.Length - i > 1 && str[i] == '\u0644' && str[i + 1] == '\u0623')
                {
                    newStr.Append('\u0601');
                    i++;
                }
                else if (str.Length - i > 1 && str[i] == '\u0644' && str[i + 1] == '\u0625')
                {
                    newStr.Append('\u0602');
                    i++;
                }
                else
                {
                    newStr.Append(str[i]);
                }
            }
            return newStr.ToString();
        }

        private static String handleWrap(String str)
        {
            int WRAP = 40;
            int wrapCnt = 0;
            int newLineCounter = 0;
            char[] WORD_DELIMITERS = { ' ', ',', '.' };
            int previousSpace = 0;
            StringBuilder newStr = new StringBuilder();
            // Only an input of exactly 40 characters skips the loop; shorter input still goes
            // through it but never reaches the limit.
            if (str.Length == WRAP)
            {
                return str;
            }
            for (int i = 0; i < str.Length; i++)
            {
                wrapCnt++;
                if (str[i] == '\n' || str[i] == '\r')
                {
                    wrapCnt = 0;
                    previousSpace = i;
                }
                for (int j = 0; j < WORD_DELIMITERS.Length; j++)
                {
                    if (str[i] == WORD_DELIMITERS[j])
                    {
                        previousSpace = i;
                        break;
                    }
                }
                if (wrapCnt >= WRAP)
                {
                    // No delimiter falls in the last 40 input characters, so the break goes right
                    // before the current character.
                    if (i - previousSpace >= WRAP)
                    {
                        newStr.Append('\n');
                        newLineCounter++;
                        wrapCnt = 0;
                    }
                    else
                    {
                        // Input index previousSpace sits at output index previousSpace +
                        // newLineCounter, one place further for each earlier break, so '\n' lands
                        // just before the delimiter. Example: with no earlier breaks, a space at
                        // index 30 and i = 39, '\n' is inserted at 30 and wrapCnt becomes 9, the
                        // number of characters already on the new line. A delimiter at i itself is
                        // not in newStr yet, so the break is appended.
                        if (previousSpace + newLineCounter < newStr.Length)
                            newStr.Insert(previousSpace + newLineCounter, '\n');
                        else
                            newStr.Append('\n');
                        newLineCounter++;
                        wrapCnt = i - previousSpace;
                    }
                }

                newStr.Append(str[i]);
            }
            return newStr.ToString();
        }

        /// <summary>
        /// Code points 1611 to 1630 (U+064B to U+065E, the Arabic combining marks) are skipped.
        /// </summary>
        private static String removeTashkeel(String str)
        {
            StringBuilder strb = new StringBuilder();
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] > 1610 && str[i] < 1631)
                {
                    continue;
                }
                strb.Append(str[i]);
            }
            return strb.ToString();
        }
    }
}
