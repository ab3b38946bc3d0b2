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
            StringBuilder arSBuilder = new StringBuilder();
            char[] newlinechar = { '\n' };
            char firstChar;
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
            string[] res = str.Split(newlinechar);
            foreach (string value in res)
            {
                string strval = value.ToString();
                StringBuilder arSBuilder2 = new StringBuilder();
                Boolean belongEN = true;
                StringBuilder enSBuilder1 = new StringBuilder();
                Boolean belongNB = false;
 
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

                        if (!belongEN)
                        {
                            arSBuilder2.Insert(0, enSBuilder1.ToString());
                            enSBuilder1.Length = 0;
                            belongEN = true;
                        }
                    }
                    else if (!belongNB && ((strval[i] >= 0x20 && strval[i] < 0x22) || (strval[i] >= 0x3a && strval[i] < 0x3F)))
                    {
                        if (((strval[i - 1] >= 0x80 && strval[i - 1] < 0xB0) || (strval[i - 1] >= 0xba)) || ((strval[i - 1] >= 0x20 && strval[i - 1] < 0x22) || (strval[i - 1] >= 0x3a && strval[i - 1] < 0x3F)))
                        {
                            if (!belongEN)
                            {
                                arSBuilder2.Insert(0, enSBuilder1.ToString());
                                enSBuilder1.Length = 0;
                                belongEN = true;
                            }
                        }
                    }
                    else if (belongNB && (i != 0 && ((strval[i] >= 0x20 && strval[i] < 0x22) || (strval[i] >= 0x3a && strval[i] < 0x3F))))
                    {
                        if (((strval[i - 1] >= 0x80 && strval[i - 1] < 0xB0) || (strval[i - 1] >= 0xba)) || ((strval[i - 1] >= 0x20 && strval[i - 1] < 0x22) || (strval[i - 1] >= 0x3a && strval[i - 1] < 0x3F) || belongNB))
                        {
                            if (!belongEN)
                            {
                                arSBuilder2.Insert(0, enSBuilder1.ToString());
                                enSBuilder1.Length = 0;
                                belongEN = true;
                            }
                        }
                    }
                    else
                    {
                        if (belongEN)
                        {
                            arSBuilder2.Insert(0, reverseSubStringLeftToRight(enSBuilder1.ToString()));
                            enSBuilder1.Length = 0;
                            belongEN = false;
                        }

                    }
                    enSBuilder1.Append(strval[i]);
                }
                if (belongEN)
                    arSBuilder2.Insert(0, reverseSubStringLeftToRight(enSBuilder1.ToString()));
                else
                    arSBuilder2.Insert(0, enSBuilder1.ToString());
                arSBuilder.Append(arSBuilder2);
                arSBuilder.Append("\n");
            }
            return arSBuilder.ToString();
        }
    }
}
