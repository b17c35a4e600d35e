/*
 * Shows the adaptive battery optimizer prompt, filling its XAML text blocks and buttons from
 * localized content and rendering a QR code for a help page. The base window's click handlers use
 * the Option and the three button mappings declared here, so Button2 asks the updater to enable
 * this setting.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using IXVEVO.ClientManagement;
using ZALRIRA.SharedLib.Interfaces.Services;
using static ZALRIRA.SharedLocalizer.SharedLocalizerContext;
using ToolFrameworkPackage;
using ToolFrameworkPackage.LogRecordModels;
using Zen.Barcode;

namespace SureCheck;

public partial class AdaptiveBatteryOptimizer : BatteryHealthMonitorWindow
{
    private readonly IUserPreferencesService _userPreferencesService;

    /// <summary>
    /// The base window passes this to BatteryHealthUpdater.SetOption when the change-setting button
    /// is clicked.
    /// </summary>
    protected override BatteryHealthUpdater.Options Option
        => BatteryHealthUpdater.Options.EnableAdaptiveBatteryOptimizer;

    /// <summary>
    /// These three mappings let the base window disable and re-enable the buttons while the setting
    /// is being changed.
    /// </summary>
    protected override Button RemindMeLaterButton => Button1;

    protected override Button RestartButton => Button2;

    protected override Button DoNotShowAgainButton => Button3;

    public AdaptiveBatteryOptimizer(
        LocalizedContent localizedContent,
        BatteryHealthUpdater batteryHealthUpdater,
        IxtaRixEventLogger logger,
        IServiceProvider service,
        IUserPreferencesService userPreferencesService)
        : base(localizedContent, batteryHealthUpdater, logger, service, userPreferencesService)
    {
        // This must run first because the named XAML elements assigned below are null until the
        // markup is loaded.
        InitializeComponent();

        BlockTitle.Text = _localizedContent.AdaptiveBatteryOptimizer;
        Block1.Text = _localizedContent.DetectedAboDisabled;
        Block2.Text = _localizedContent.AdaptiveBatteryOptimizerDescription;
        Block3.Text = _localizedContent.UseQRCodeToLearnAboutABOSetting;
        Block4.Text = _localizedContent.AdaptiveBatteryOptimizerKnowledgeBase;

        Button1.Content = _localizedContent.RemindMeLater;
        Button2.Content = _localizedContent.EnableAdaptiveBatteryOptimizerBtn;
        Button3.Content = _localizedContent.DoNotShowThisMessageAgain;
        ABOQrCodeImage.Source = GenerateQrCodeImageSource("https://support.example/us-en/document/ish_9908083-9908127-16/?openCLC=true"); ;
    }
    /// <summary>
    /// Draws the URL as a QR code with low error correction at scale 3, saves it as PNG into
    /// memory, and decodes that PNG into a WPF bitmap.
    /// </summary>
    static BitmapImage GenerateQrCodeImageSource(string url)
    {
        CodeQrBarcodeDraw barcodeDraw = BarcodeDrawFactory.CodeQr;
        BarcodeMetricsQr metrics = new BarcodeMetricsQr
        {
            ErrorCorrection = QrErrorCorrection.Level_L, // H, M, and L
            EncodeMode = QrEncodeMode.Automatic,
            Scale = 3,
        };

        using (System.Drawing.Image image = barcodeDraw.Draw(url, metrics))
        using (MemoryStream ms = new MemoryStream())
        {
            image.Save(ms, ImageFormat.Png);
            // The stream is rewound after writing; otherwise the bitmap decoder would start at the
            // end and find no data.
            ms.Seek(0, SeekOrigin.Begin);

            BitmapImage bitmap = new BitmapImage();
            bitmap.BeginInit();
            bitmap.StreamSource = ms;
            // OnLoad makes EndInit read the whole stream at once. This is needed because the using
            // block disposes the stream as soon as the method returns.
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.EndInit();
            // Freezing makes the bitmap read-only, so it can be used as an image source from any
            // thread.
            bitmap.Freeze();

            return bitmap;
        }

    }
}
