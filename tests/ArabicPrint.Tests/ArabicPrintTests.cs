/*
 * Checks that ArabicPrint turns Unicode Arabic text into one-byte glyph codes and reverses printed
 * lines right to left. Strings pass through code page 1256, a single-byte encoding, so each output
 * char compares as exactly one byte.
 */
using System.Linq;
using ArabicPrint;
using Xunit;

public class ArabicPrintTests
{
    static readonly System.Text.Encoding Cp1256 = System.Text.Encoding.GetEncoding(1256);

    static byte[] Encode(string text) => Cp1256.GetBytes(Encoding.encode(text));

    static byte[] Reverse(byte[] glyphs) => Cp1256.GetBytes(ReverseString.reverseStringLeftToRight(Cp1256.GetString(glyphs)));

    [Fact]
    public void EncodeGivesCodePage864GlyphCodes()
    {
        // Twelve input chars give eleven bytes because lam and alef merge into 0x9D, while the
        // spaces and digits keep their ASCII codes.
        Assert.Equal(new byte[] { 0xE5, 0xD1, 0xCD, 0xC8, 0xA8, 0x20, 0x9D, 0x20, 0x31, 0x32, 0x33 }, Encode("مرحبا لا 123"));
    }

    [Fact]
    public void ReverseWritesTheLineRightToLeft()
    {
        // The Arabic bytes come out reversed but the 123 run keeps its order, and a 0x0A is
        // appended; empty input gets no newline.
        Assert.Equal(new byte[] { 0x31, 0x32, 0x33, 0x20, 0x9D, 0x20, 0xA8, 0xC8, 0xCD, 0xD1, 0xE5, 0x0A }, Reverse(Encode("مرحبا لا 123")));
        Assert.Equal("", ReverseString.reverseStringLeftToRight(""));
    }

    [Fact]
    public void LetterFormFollowsItsNeighbours()
    {
        // ain (U+0639) in UnicodeTable: isolated DF, final C5, initial D9, medial EC
        Assert.Equal(new byte[] { 0xDF }, Encode("ع"));
        // Ain before a beh takes its initial form, after a beh its final form, and between two
        // behs its medial form.
        Assert.Equal(0xD9, Encode("عب")[0]);
        Assert.Equal(0xC5, Encode("بع")[1]);
        Assert.Equal(0xEC, Encode("بعب")[1]);
        // alef joins nothing after it: the ain after it stands as if first
        Assert.Equal(0xD9, Encode("اعب")[1]);
    }

    [Fact]
    public void LamAlefIsOneGlyph()
    {
        Assert.Equal(new byte[] { 0x9D }, Encode("لا"));
        // After a joining beh, lam-alef takes a different code than it has standing alone.
        Assert.Equal(new byte[] { 0xC8, 0x9E }, Encode("بلا"));
        Assert.Equal(new byte[] { 0x99 }, Encode("لأ"));
    }

    [Fact]
    public void TashkeelIsDropped()
    {
        // Fatha and shadda are dropped, leaving the bare letters' bytes.
        Assert.Equal(Encode("بب"), Encode("بَبّ"));
    }

    [Fact]
    public void CharactersOutsideTheTablePassThrough()
    {
        Assert.Equal(new byte[] { 0x41, 0x2D, 0x39 }, Encode("A-9"));
    }

    [Fact]
    public void LongLinesWrapAtFortyCharacters()
    {
        // Twelve four-letter words and eleven spaces make 59 chars, so the text must wrap; only
        // spaces may vanish at the breaks.
        string words = string.Join(" ", Enumerable.Repeat("abcd", 12));
        string[] lines = Cp1256.GetString(Encode(words)).Split('\n');
        Assert.True(lines.Length > 1);
        Assert.All(lines, l => Assert.True(l.Length <= 40, l));
        Assert.Equal(words.Replace(" ", ""), string.Concat(lines).Replace(" ", ""));
        Assert.Equal(new string('x', 40), Cp1256.GetString(Encode(new string('x', 40))));
    }

    [Fact]
    public void ReverseKeepsDigitAndLatinRunsLineByLine()
    {
        byte[] line1 = Encode("مرحبا 123");
        byte[] line2 = Encode("بب AB");
        byte[] both = line1.Concat(new byte[] { 0x0A }).Concat(line2).ToArray();
        string reversed = Cp1256.GetString(Reverse(both));
        string[] lines = reversed.Split('\n');
        // The newline appended after the last line leaves a third, empty piece.
        Assert.Equal(3, lines.Length);
        Assert.StartsWith("123 ", lines[0]);
        Assert.StartsWith("AB ", lines[1]);
        // The rest equals the word's standalone glyph bytes reversed.
        Assert.Equal(Cp1256.GetString(Encode("مرحبا").Reverse().ToArray()), lines[0].Substring(4));
    }
}
