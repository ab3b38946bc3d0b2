/*
 * Stand-in for the MessagingToolkit barcode library's BarcodeEncoder (the library is not served by NuGet):
 * the properties the barcode dialogs set and Encode(BarcodeFormat, string), which returns the barcode as an
 * image in ForeColor on BackColor. One-dimensional symbols come from LinearSymbols (ZXing.Net's writers or
 * the symbology rules) and are drawn Width x Height with Margin, Alignment and the optional label; PDF417
 * (with Pdf417Compaction), DataMatrix and QR Code come from ZXing.Net, drawn ModuleSize pixels a module
 * with MarginSize pixels around (PDF417 within Width x Height). A text the format cannot hold throws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZXing;
using ZXing.Common;

namespace MessagingToolkit.Barcode
{
    public class BarcodeEncoder
    {
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.White;
        public int Width { get; set; } = 300;
        public int Height { get; set; } = 150;
        public bool IncludeLabel { get; set; }
        /// <summary>Label text drawn instead of the encoded text when not empty.</summary>
        public string CustomLabel { get; set; } = String.Empty;
        /// <summary>Blank pixels around a one-dimensional symbol.</summary>
        public int Margin { get; set; } = 10;
        public AlignmentPositions Alignment { get; set; } = AlignmentPositions.CENTER;
        public LabelPositions LabelPosition { get; set; } = LabelPositions.BOTTOMCENTER;
        public Pdf417.Encoder.Compaction Pdf417Compaction { get; set; } = Pdf417.Encoder.Compaction.AUTO;
        /// <summary>Pixels a module of a two-dimensional symbol.</summary>
        public int ModuleSize { get; set; } = 5;
        /// <summary>Blank pixels around a two-dimensional symbol.</summary>
        public int MarginSize { get; set; } = 10;

        public Image Encode(BarcodeFormat format, string content)
        {
            if (String.IsNullOrEmpty(content))
            {
                throw new ArgumentException("Nothing to encode");
            }
            switch (format)
            {
                case BarcodeFormat.QRCode:
                    return DrawMatrix(QRCode.Codec.QRCodeEncoder.EncodeMatrix(content, QRCode.Codec.QRCodeEncoder.ENCODE_MODE.BYTE,
                        QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.M, 0), ModuleSize, MarginSize, ForeColor, BackColor);
                case BarcodeFormat.DataMatrix:
                    BitMatrix dataMatrix = new ZXing.Datamatrix.DataMatrixWriter().encode(content, ZXing.BarcodeFormat.DATA_MATRIX, 0, 0,
                        new Dictionary<EncodeHintType, object> { { EncodeHintType.DATA_MATRIX_SHAPE, ZXing.Datamatrix.Encoder.SymbolShapeHint.FORCE_SQUARE } });
                    return DrawMatrix(dataMatrix, ModuleSize, MarginSize, ForeColor, BackColor);
                case BarcodeFormat.Pdf417:
                    return DrawMatrix(EncodePdf417(content), 1, 0, ForeColor, BackColor);
                default:
                    return DrawLinear(LinearSymbols.Encode(format, content));
            }
        }

        /// <summary>
        /// Numeric compaction holds digits only and text compaction printable ASCII with tab, CR and LF;
        /// ZXing.Net scales the symbol to the largest whole module that fits Width x Height.
        /// </summary>
        private BitMatrix EncodePdf417(string content)
        {
            ZXing.PDF417.Internal.Compaction compaction = ZXing.PDF417.Internal.Compaction.AUTO;
            if (Pdf417Compaction == Pdf417.Encoder.Compaction.NUMERIC)
            {
                if (content.Any(c => c < '0' || c > '9'))
                {
                    throw new ArgumentException("Numeric compaction holds digits only");
                }
                compaction = ZXing.PDF417.Internal.Compaction.NUMERIC;
            }
            else if (Pdf417Compaction == Pdf417.Encoder.Compaction.TEXT)
            {
                if (content.Any(c => (c < ' ' || c > '~') && c != '\t' && c != '\r' && c != '\n'))
                {
                    throw new ArgumentException("Text compaction holds printable ASCII only");
                }
                compaction = ZXing.PDF417.Internal.Compaction.TEXT;
            }
            else if (Pdf417Compaction == Pdf417.Encoder.Compaction.BYTE)
            {
                compaction = ZXing.PDF417.Internal.Compaction.BYTE;
            }
            Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>
            {
                { EncodeHintType.PDF417_COMPACTION, compaction },
                { EncodeHintType.MARGIN, MarginSize }
            };
            if (content.Any(c => c > 0xFF))
            {
                hints[EncodeHintType.CHARACTER_SET] = "UTF-8";
            }
            return new ZXing.PDF417.PDF417Writer().encode(content, ZXing.BarcodeFormat.PDF_417, Width, Height, hints);
        }

        /// <summary>Each set cell of the matrix becomes a square of moduleSize pixels.</summary>
        internal static Bitmap DrawMatrix(BitMatrix matrix, int moduleSize, int margin, Color foreColor, Color backColor)
        {
            moduleSize = Math.Max(1, moduleSize);
            margin = Math.Max(0, margin);
            Bitmap image = new Bitmap(matrix.Width * moduleSize + 2 * margin, matrix.Height * moduleSize + 2 * margin);
            using (Graphics graphics = Graphics.FromImage(image))
            using (SolidBrush brush = new SolidBrush(foreColor))
            {
                graphics.Clear(backColor);
                for (int y = 0; y < matrix.Height; y++)
                {
                    for (int x = 0; x < matrix.Width; x++)
                    {
                        if (matrix[x, y])
                        {
                            graphics.FillRectangle(brush, margin + x * moduleSize, margin + y * moduleSize, moduleSize, moduleSize);
                        }
                    }
                }
            }
            return image;
        }

        /// <summary>
        /// The modules and their quiet zones get the widest whole pixel width that fits Width less the margins
        /// (at least one pixel, the image then growing to hold them); the label, when included, takes a line
        /// above or below.
        /// </summary>
        private Bitmap DrawLinear(LinearSymbol symbol)
        {
            int margin = Math.Max(0, Margin);
            int count = symbol.Modules.Length;
            int moduleWidth = Math.Max(1, (Width - 2 * margin) / (count + 2 * symbol.QuietZone));
            int quietZone = moduleWidth * symbol.QuietZone;
            int barsWidth = moduleWidth * count;
            int imageWidth = Math.Max(Width, barsWidth + 2 * (margin + quietZone));
            string label = String.IsNullOrEmpty(CustomLabel) ? symbol.Text : CustomLabel;
            using (Font font = new Font(FontFamily.GenericMonospace, Math.Max(8, Math.Min(Height / 8, 24)), GraphicsUnit.Pixel))
            {
                int labelHeight = IncludeLabel ? font.Height : 0;
                int imageHeight = Math.Max(Height, 2 * margin + labelHeight + 10);
                int barsHeight = imageHeight - 2 * margin - labelHeight;
                bool labelOnTop = LabelPosition == LabelPositions.TOPCENTER || LabelPosition == LabelPositions.TOPLEFT || LabelPosition == LabelPositions.TOPRIGHT;
                int barsTop = margin + (labelOnTop ? labelHeight : 0);
                int left = Alignment == AlignmentPositions.LEFT ? margin + quietZone
                    : Alignment == AlignmentPositions.RIGHT ? imageWidth - margin - quietZone - barsWidth : (imageWidth - barsWidth) / 2;

                Bitmap image = new Bitmap(imageWidth, imageHeight);
                using (Graphics graphics = Graphics.FromImage(image))
                using (SolidBrush brush = new SolidBrush(ForeColor))
                {
                    graphics.Clear(BackColor);
                    for (int i = 0; i < count; i++)
                    {
                        if (symbol.Modules[i])
                        {
                            int height = symbol.Heights == null ? barsHeight : (int)Math.Round(barsHeight * symbol.Heights[i]);
                            graphics.FillRectangle(brush, left + i * moduleWidth, barsTop + barsHeight - height, moduleWidth, height);
                        }
                    }
                    if (IncludeLabel)
                    {
                        int textWidth = (int)graphics.MeasureString(label, font).Width;
                        int textLeft = LabelPosition == LabelPositions.BOTTOMLEFT || LabelPosition == LabelPositions.TOPLEFT ? left
                            : LabelPosition == LabelPositions.BOTTOMRIGHT || LabelPosition == LabelPositions.TOPRIGHT ? left + barsWidth - textWidth
                            : left + (barsWidth - textWidth) / 2;
                        graphics.DrawString(label, font, brush, textLeft, labelOnTop ? margin : barsTop + barsHeight);
                    }
                }
                return image;
            }
        }
    }
}
