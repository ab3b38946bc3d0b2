/*
 * Stand-in for the MessagingToolkit barcode library's BarcodeEncoder (the library is not served by NuGet):
 * the properties the barcode dialogs set and Encode(BarcodeFormat, string), which returns the barcode image.
 */
using System;
using System.Drawing;

namespace MessagingToolkit.Barcode
{
    public class BarcodeEncoder
    {
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.White;
        public int Width { get; set; } = 300;
        public int Height { get; set; } = 150;
        public bool IncludeLabel { get; set; }
        public string CustomLabel { get; set; } = String.Empty;
        public int Margin { get; set; } = 10;
        public AlignmentPositions Alignment { get; set; } = AlignmentPositions.CENTER;
        public LabelPositions LabelPosition { get; set; } = LabelPositions.BOTTOMCENTER;
        public Pdf417.Encoder.Compaction Pdf417Compaction { get; set; } = Pdf417.Encoder.Compaction.AUTO;
        public int ModuleSize { get; set; } = 5;
        public int MarginSize { get; set; } = 10;

        public Image Encode(BarcodeFormat format, string content)
        {
            throw new NotImplementedException();
        }
    }
}
