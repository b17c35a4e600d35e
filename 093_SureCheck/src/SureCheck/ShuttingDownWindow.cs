/*
 * Shows a window whose only content is a generated picture: the embedded splash PNG with two
 * caption lines drawn beneath it. The PNG is loaded as a WPF bitmap and re-encoded into a GDI+
 * bitmap. It is drawn onto a taller blue canvas with the text, then converted back to a WPF
 * BitmapSource through a GDI bitmap handle. Any failure on that path leaves the window without the
 * picture rather than failing construction.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Brushes = System.Drawing.Brushes;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Image = System.Windows.Controls.Image;
using StringFormat = System.Drawing.StringFormat;
using Rectangle = System.Drawing.Rectangle;

namespace SureCheck
{
    public partial class ShuttingDownWindow : ThemedWindow
    {
        public ShuttingDownWindow(string text1, string text2, IServiceProvider service) : base(service)
        {
            InitializeComponent();
            var image = GetImageWithText(text1, text2);
            // A null image means some step of the image pipeline threw, and the window is shown
            // empty.
            if (image != null) { AddChild(image); }
        }

        private static Image GetImageWithText(string text1, string text2)
        {
            try
            {
                var splashScreen = new BitmapImage();
                splashScreen.BeginInit();
                splashScreen.UriSource = new Uri(@"pack://application:,,,/FenteLin;component/Resources/SplashImg.png");
                splashScreen.EndInit();
                var bitmap = new System.Drawing.Bitmap(GetImage(text1, text2, splashScreen));
                var bmap = ToBitmapSource(bitmap);

                return new Image { Height = bmap.PixelHeight, Width = bmap.PixelWidth, Source = bmap };
            }
            catch
            {
                // Every exception is swallowed here, for example when the pack resource cannot be
                // found or GDI+ fails.
                return null;
            }
        }

        private static System.Drawing.Image GetImage(string text1, string text2, BitmapImage bitmapImage)
        {
            // The extra 100 pixels form a strip below the splash picture for the captions; a
            // 400x300 splash gives a 400x400 canvas.
            var newImage = new System.Drawing.Bitmap(bitmapImage.PixelWidth, bitmapImage.PixelHeight + 100);
            Font font = System.Drawing.SystemFonts.CaptionFont;
            var brush = new System.Drawing.SolidBrush(Color.White);
            var format = new StringFormat
            {
                Alignment = System.Drawing.StringAlignment.Center,
                LineAlignment = System.Drawing.StringAlignment.Far
            };

            var graphics = System.Drawing.Graphics.FromImage(newImage);
            // Clearing first fills the whole canvas, so the strip below the drawn splash picture
            // keeps this color.
            graphics.Clear(System.Drawing.ColorTranslator.FromHtml("#0096D6"));
            var myBitmap = BitmapImage2Bitmap(bitmapImage);
            graphics.DrawImage(myBitmap, 0, 0);
            // With LineAlignment Far, the given y is the bottom of the text. For a 400x400 canvas,
            // text1 is centred at x=200 and ends at y=300, the bottom edge of the splash picture.
            graphics.DrawString(text1, font, brush, newImage.Width / 2, newImage.Height - 100, format);
            // text2 ends 30 pixels lower, at y=330 in the 400x400 example, so it sits inside the
            // added strip.
            graphics.DrawString(text2, font, brush, newImage.Width / 2, newImage.Height - 70, format); 
            return newImage;
        }

        /// <summary>
        /// Converts the WPF bitmap to GDI+ by encoding it as BMP into memory and decoding that
        /// stream.
        /// </summary>
        private static System.Drawing.Bitmap BitmapImage2Bitmap(BitmapImage bitmapImage)
        {
            using (System.IO.MemoryStream outStream = new System.IO.MemoryStream())
            {
                BmpBitmapEncoder enc = new BmpBitmapEncoder();
                enc.Frames.Add(BitmapFrame.Create(bitmapImage));
                enc.Save(outStream);
                var bitmap = new System.Drawing.Bitmap(outStream);

                // A GDI+ bitmap built from a stream needs that stream for its lifetime, so a copy
                // is returned before the using block disposes the stream.
                return new System.Drawing.Bitmap(bitmap);
            }
        }

        public static BitmapSource ToBitmapSource(System.Drawing.Bitmap bitmap)
        {
            // GetHbitmap creates a new GDI bitmap handle owned by the caller.
            IntPtr bitmapHandle = bitmap.GetHbitmap();

            BitmapSource result = Imaging.CreateBitmapSourceFromHBitmap(
                bitmapHandle,
                IntPtr.Zero,
                Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());

            // Once the pixels are copied into the BitmapSource, the handle is released; skipping
            // this would leak one GDI object per call.
            DeleteObject(bitmapHandle);

            return result;
        }

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(nint hObject);
    }
}
