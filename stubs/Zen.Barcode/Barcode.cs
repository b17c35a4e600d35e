// Stands in for Zen.Barcode (Zen.Barcode.Rendering.Framework): the QR code drawer the SureCheck code calls, drawn with QRCoder.
using System.Drawing;
using System.IO;
using QRCoder;

namespace Zen.Barcode
{
    public enum QrErrorCorrection
    {
        Low,
        Medium,
        Quality,
        High,
        Level_L = Low
    }

    public enum QrEncodeMode
    {
        Byte,
        AlphaNumeric,
        Numeric,
        Automatic
    }

    public class BarcodeMetrics
    {
        public int Scale { get; set; } = 1;
    }

    public class BarcodeMetricsQr : BarcodeMetrics
    {
        public QrErrorCorrection ErrorCorrection { get; set; }

        public QrEncodeMode EncodeMode { get; set; }
    }

    public class CodeQrBarcodeDraw
    {
        /// <summary>
        /// Draws the code as a black and white image, Scale pixels per module.
        /// </summary>
        public Image Draw(string text, BarcodeMetrics metrics)
        {
            var level = (metrics as BarcodeMetricsQr)?.ErrorCorrection switch
            {
                QrErrorCorrection.Medium => QRCodeGenerator.ECCLevel.M,
                QrErrorCorrection.Quality => QRCodeGenerator.ECCLevel.Q,
                QrErrorCorrection.High => QRCodeGenerator.ECCLevel.H,
                _ => QRCodeGenerator.ECCLevel.L
            };

            using var generator = new QRCodeGenerator();
            using var data = generator.CreateQrCode(text, level);
            var png = new PngByteQRCode(data).GetGraphic(metrics.Scale);
            return Image.FromStream(new MemoryStream(png));
        }
    }

    public static class BarcodeDrawFactory
    {
        public static CodeQrBarcodeDraw CodeQr { get; } = new CodeQrBarcodeDraw();
    }
}
