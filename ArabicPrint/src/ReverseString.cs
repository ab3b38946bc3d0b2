/*
 * Reorders text for left-to-right output, one line at a time. Each line is split into runs.
 * Characters 0x80–0xAF or 0xBA and above form Arabic runs, which are reversed character by
 * character; other runs keep their order. Every finished run is inserted at the front of the line,
 * so the order of runs is reversed as well. Example: "ab " followed by two Arabic-range characters
 * C and D yields "DCab ".
 */
using System;
using System.Text;


namespace ArabicPrint
{
    public class ReverseString

    {
        public static string reverseSubStringLeftToRight(string originalString)
        {
            StringBuilder reverse = new StringBuilder(originalString.Length);
            for (int i = originalString.Length - 1; i >= 0; i--)
                reverse.Append(originalString[i]);
            return reverse.ToString();
        }

        public static string reverseStringLeftToRight(string str)
        {
            StringBuilder textBuilder = new StringBuilder();
            char[] newlinechar = { '\n' };
            char firstChar;
            // An empty input comes back unchanged. Otherwise one leading '\n' is cut, or two
            // leading characters when the first is '\r'.
            if (str.Length == 0)
                return str;
            firstChar = str[0];
            if (firstChar == '\n')
            {
                str = str.Substring(1);
            }
            else if (firstChar == '\r')
            {
                str = str.Substring(2);
            }
            // The split is only on '\n'. Every line, including the empty one after a trailing
            // newline, gets a '\n' after it in the result.
            string[] lines = str.Split(newlinechar);
            foreach (string strval in lines)
            {
                StringBuilder lineBuilder = new StringBuilder();
                Boolean belongAR = true;
                StringBuilder runBuilder = new StringBuilder();
                Boolean belongNB = false;
 
                // belongNB marks lines that start with a space, '!' or one of ':' to '>'. That
                // first character opens a non-Arabic run, and every later character from the same
                // set joins the Arabic run. In other lines such a character joins only after an
                // Arabic or neutral character, and otherwise stays in the current run.
                if (strval.Length > 0 && ((strval[0] >= 0x20 && strval[0] < 0x22) || (strval[0] >= 0x3a && strval[0] < 0x3F)))
                {
                    belongNB = true;
                }
                else
                {
                    belongNB = false;
                }
                for (int i = 0; i < strval.Length; i++)
                {
                    if ((strval[i] >= 0x80 && strval[i] < 0xB0) || (strval[i] >= 0xba))
                    {

                        if (!belongAR)
                        {
                            lineBuilder.Insert(0, runBuilder.ToString());
                            runBuilder.Length = 0;
                            belongAR = true;
                        }
                    }
                    else if (!belongNB && ((strval[i] >= 0x20 && strval[i] < 0x22) || (strval[i] >= 0x3a && strval[i] < 0x3F)))
                    {
                        // Reading strval[i - 1] cannot fall before the line: when belongNB is
                        // false the first character is not in the neutral set, so this branch
                        // never runs at i = 0.
                        if (((strval[i - 1] >= 0x80 && strval[i - 1] < 0xB0) || (strval[i - 1] >= 0xba)) || ((strval[i - 1] >= 0x20 && strval[i - 1] < 0x22) || (strval[i - 1] >= 0x3a && strval[i - 1] < 0x3F)))
                        {
                            if (!belongAR)
                            {
                                lineBuilder.Insert(0, runBuilder.ToString());
                                runBuilder.Length = 0;
                                belongAR = true;
                            }
                        }
                    }
                    else if (belongNB && (i != 0 && ((strval[i] >= 0x20 && strval[i] < 0x22) || (strval[i] >= 0x3a && strval[i] < 0x3F))))
                    {
                        if (((strval[i - 1] >= 0x80 && strval[i - 1] < 0xB0) || (strval[i - 1] >= 0xba)) || ((strval[i - 1] >= 0x20 && strval[i - 1] < 0x22) || (strval[i - 1] >= 0x3a && strval[i - 1] < 0x3F) || belongNB))
                        {
                            if (!belongAR)
                            {
                                lineBuilder.Insert(0, runBuilder.ToString());
                                runBuilder.Length = 0;
                                belongAR = true;
                            }
                        }
                    }
                    else
                    {
                        // Any other character, Latin letters and ASCII digits included, ends an
                        // Arabic run; that run is reversed and put in front before a left-to-right
                        // run starts.
                        if (belongAR)
                        {
                            lineBuilder.Insert(0, reverseSubStringLeftToRight(runBuilder.ToString()));
                            runBuilder.Length = 0;
                            belongAR = false;
                        }

                    }
                    runBuilder.Append(strval[i]);
                }
                // The last run is flushed the same way as inside the loop.
                if (belongAR)
                    lineBuilder.Insert(0, reverseSubStringLeftToRight(runBuilder.ToString()));
                else
                    lineBuilder.Insert(0, runBuilder.ToString());
                textBuilder.Append(lineBuilder);
                textBuilder.Append("\n");
            }
            return textBuilder.ToString();
        }
    }
}
