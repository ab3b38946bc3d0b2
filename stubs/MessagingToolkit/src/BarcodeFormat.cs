/*
 * Stand-in for the MessagingToolkit barcode library's format and layout enums (the library is not served by
 * NuGet). Only the values Insert1DBarcodeForm and Insert2DBarcodeForm name.
 */
namespace MessagingToolkit.Barcode
{
    /// <summary>The 27 one-dimensional formats of Insert1DBarcodeForm's list, then the three 2D formats.</summary>
    public enum BarcodeFormat
    {
        Bookland,
        CODABAR,
        CODE11,
        CODE128,
        CODE128_A,
        CODE128_B,
        CODE128_C,
        CODE39,
        CODE39_EXTENDED,
        CODE93,
        EAN13,
        EAN8,
        FIM,
        ITF,
        ITF14,
        LOGMARS,
        MSI2MOD10,
        MSIMOD10,
        MSIMOD11,
        MSIMOD11MOD10,
        Postnet,
        STANDARD2of5,
        TELEPEN,
        UPC_EAN_EXTENSION2,
        UPC_EAN_EXTENSION5,
        UPCA,
        UPCE,
        QRCode,
        Pdf417,
        DataMatrix
    }

    /// <summary>Where the bars sit across the image's width.</summary>
    public enum AlignmentPositions
    {
        CENTER,
        LEFT,
        RIGHT
    }

    /// <summary>Where the human-readable label is drawn.</summary>
    public enum LabelPositions
    {
        BOTTOMCENTER,
        BOTTOMLEFT,
        BOTTOMRIGHT,
        TOPCENTER,
        TOPLEFT,
        TOPRIGHT
    }
}

namespace MessagingToolkit.Barcode.Pdf417.Encoder
{
    /// <summary>PDF417 compaction mode, in the order of Insert2DBarcodeForm's list.</summary>
    public enum Compaction
    {
        AUTO,
        BYTE,
        NUMERIC,
        TEXT
    }
}
