/*
 * Shows a live preview from one webcam so the user can confirm it works, and stores the answer in
 * TestPassed. On load it first tries AForge DirectShow capture. If opening fails, or a watchdog
 * sees no frame within three seconds, it releases AForge and switches to Windows.Media.Capture,
 * finding the same camera by matching WMI and WinRT identifiers. Both backends count frames in
 * frameCount and post bitmaps to Pic through the dispatcher, honouring the FlipImage toggle.
 * Closing becomes Cleanup plus Hide, and captureReleased makes an MF setup still in flight release
 * the device when it finishes.
 */
using System;
using System.IO;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

using AForge.Imaging.Filters;
using AForge.Video;
using AForge.Video.DirectShow;

using ToolFrameworkPackage;
using WinRT;
using Windows.Media.Capture;
using Windows.Media.Capture.Frames;
using Windows.Devices.Enumeration;
using Windows.Graphics.Imaging;
using Windows.Storage.Streams;

namespace WelroLia;

public partial class WebcamTestWindow {
    /// <summary>
    /// Position in the DirectShow video-input list; an out-of-range value makes
    /// InitializeAForgeCapture return false, which sends loading straight to MF.
    /// </summary>
    private readonly int DeviceIndex;
    /// <summary>
    /// Backslash-separated device path used by ResolveCameraIdAsync; null or empty skips strategies
    /// 1 and 4, and strategy 3 treats it as empty.
    /// </summary>
    private readonly string WmiDeviceId;
    private readonly WebcamTest Localizer;
    private VideoCaptureDevice? videoSource;
    private readonly DispatcherTimer timer;
// Windows.Media.Capture (MediaFoundation) backend for cameras incompatible
// with DirectShow / AForge.
        private MediaCapture? mediaCapture;
        private MediaFrameReader? frameReader;
        private bool useMediaFoundation = false;
        private DispatcherTimer? aforgeWatchdogTimer;
        private string windowTitle = ""; // cached title; needed by the late MF fallback to re-resolve the device
        private int frameCount = 0;       // counts delivered frames; 0 triggers MF fallback
        private bool captureReleased = false; // set once Cleanup has run; late MF setup must not keep the device
    public bool TestPassed { get; private set; }
    public bool FlipImage { get; private set; } = false;

    /// <summary>
    /// Sets the localized UI text, then starts capture: MF at once if AForge cannot open the
    /// device, otherwise a one-shot watchdog decides later.
    /// </summary>
    private async void WebcamTestWindow_Loaded(object sender, RoutedEventArgs e) {
        Title = windowTitle;
        DataContext = new
        {
            FlipImageText = Localizer.GetLocalizedString("Flip Image"),
            IsCameraWorkingText = Localizer.GetLocalizedString("Is Camera Working?"),
            YesButtonText = Localizer.GetLocalizedString("Yes"),
            NoButtonText = Localizer.GetLocalizedString("No"),
            FlipButtonText = Localizer.GetLocalizedString("Flip")
        };

        if (!InitializeAForgeCapture())
        {
            // AForge failed to open the device synchronously — go straight to MF.
            await InitializeMediaFoundationAsync(windowTitle);
        }
        else
        {
            // Watchdog: if AForge delivers no frames within 3 s, fall back to MF.
            aforgeWatchdogTimer = new DispatcherTimer
            {
                Interval = TimeSpan.FromSeconds(3)
            };
            aforgeWatchdogTimer.Tick += AforgeWatchdogTimer_Tick;
            aforgeWatchdogTimer.Start();
        }
    }

    /// <summary>
    /// Stops and drops itself first, so it acts only once. Any counted frame keeps AForge;
    /// otherwise AForge is stopped before MF opens the same camera.
    /// </summary>
    private async void AforgeWatchdogTimer_Tick(object? sender, EventArgs e)
    {
        aforgeWatchdogTimer.Stop();
        aforgeWatchdogTimer = null;
        if (frameCount > 0) return;
        ReleaseAForgeCapture();
        await InitializeMediaFoundationAsync(windowTitle);
    }

    /// <summary>
    /// True only when the device opened and reports running; a bad index or any exception gives
    /// false. True does not prove frames arrive, which is what the watchdog checks.
    /// </summary>
    private bool InitializeAForgeCapture()
    {
        try
        {
            FilterInfoCollection devices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            if (DeviceIndex < 0 || DeviceIndex >= devices.Count) return false;
            videoSource = new VideoCaptureDevice(devices[DeviceIndex].MonikerString);
            videoSource.NewFrame += new NewFrameEventHandler(this.VideoSource_NewFrame);
            videoSource.Start();
            return videoSource.IsRunning;
        }
        catch { return false; }
    }

        // Resolves the webcam's DeviceInformation.Id via cascading strategies.
    private async Task<string?> ResolveCameraIdAsync(string cameraTitle)
    {
        // Strategies below run in order and the first hit wins; null means no strategy matched and
        // MF setup stops.
        var allCams = await DeviceInformation.FindAllAsync(DeviceClass.VideoCapture);

        // Strategy 1: match the WMI device id against the WinRT device id.
        //   Normalised comparison handles the WMI-vs-WinRT "#" vs "\" separator.
        if (!string.IsNullOrEmpty(WmiDeviceId))
        {
            // Example: "USB\VID_1234&PID_5678\0001" becomes "USB#VID_1234&PID_5678#0001", which
            // can then appear inside an upper-cased WinRT id using '#'.
            string normalizedWmi = WmiDeviceId.ToUpperInvariant().Replace('\\', '#');
            var wmiMatch = allCams.FirstOrDefault(d =>
                d.Id.ToUpperInvariant().Replace('\\', '#').Contains(normalizedWmi));
            if (wmiMatch != null) return wmiMatch.Id;
        }

        // Strategy 2: the camera title contains the device's friendly name.
        var direct = allCams.FirstOrDefault(d =>
            cameraTitle.IndexOf(d.Name, StringComparison.OrdinalIgnoreCase) >= 0);
        if (direct != null) return direct.Id;

        // Strategy 3: for a known keyword in the title or WMI id, scan every
        // device's Name AND Id for the same keyword.
        var keywords = new[] { "Integrated Camera", "IPU7_CSI", "IntegratedCamera", "IPU7-CSI" };
        foreach (var keyword in keywords)
        {
            // A keyword is tried only if the title or WMI id contains it; the device may then
            // match on either its Name or its Id, so a keyword seen only in the WMI id can still
            // find a device by Name.
            if (cameraTitle.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) < 0
                && (WmiDeviceId ?? "").IndexOf(keyword, StringComparison.OrdinalIgnoreCase) < 0)
                continue;
            var match = allCams.FirstOrDefault(d =>
                d.Name.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0
                || d.Id.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0);
            if (match != null) return match.Id;
        }

        // Strategy 4: split the WMI string on '\' and look for its middle segment
        // (the PnP hardware id, e.g. VID_0AC8&PID_3455) anywhere in the WinRT id.
        if (!string.IsNullOrEmpty(WmiDeviceId))
        {
            var parts = WmiDeviceId.Split('\\');
            if (parts.Length >= 2)
            {
                // For "USB\VID_1234&PID_5678\0001" this is "VID_1234&PID_5678", which can match
                // even when the rest of the path differs from the WinRT id.
                string hardwareId = parts[1].ToUpperInvariant();
                var match = allCams.FirstOrDefault(d =>
                    d.Id.ToUpperInvariant().Contains(hardwareId));
                if (match != null) return match.Id;
            }
        }

        return null;
    }

    private async Task InitializeMediaFoundationAsync(string cameraTitle)
    {
        try
        {
            string? cameraId = await ResolveCameraIdAsync(cameraTitle);
            // Cleanup may have run while the lookup was awaited; returning here keeps the device
            // unopened. An unresolved id leaves no preview at all.
            if (cameraId == null || captureReleased) return;

            useMediaFoundation = true;
            mediaCapture = new MediaCapture();
            // Video-only capture with frames kept in CPU memory.
            var settings = new MediaCaptureInitializationSettings
            {
                VideoDeviceId        = cameraId,
                StreamingCaptureMode = StreamingCaptureMode.Video,
                MemoryPreference     = MediaCaptureMemoryPreference.Cpu
            };
            await mediaCapture.InitializeAsync(settings);

            // Prefers a preview or record stream, then an infrared source, then whatever source
            // exists.
            var source = mediaCapture.FrameSources.Values.FirstOrDefault(
                s => s.Info.MediaStreamType == MediaStreamType.VideoPreview
                    || s.Info.MediaStreamType == MediaStreamType.VideoRecord)
                ?? mediaCapture.FrameSources.Values.FirstOrDefault(
                    s => s.Info.SourceKind == MediaFrameSourceKind.Infrared)
                ?? mediaCapture.FrameSources.Values.FirstOrDefault();

            if (source == null) {
                useMediaFoundation = false;
                return;
            }

            // Pick the widest frame format no wider than 1280 pixels, if any.
            try
            {
                // Example: widths 640, 1280 and 1920 are offered; 1920 is filtered out and 1280 is
                // chosen. No qualifying format keeps the default.
                var preferred = source.SupportedFormats
                    .Where(f => f.VideoFormat != null && f.VideoFormat.Width <= 1280)
                    .OrderByDescending(f => f.VideoFormat.Width)
                    .FirstOrDefault();
                if (preferred != null) await source.SetFormatAsync(preferred);
            }
            catch { /* keep the source's default format - this is a nicety, not required */ }

            frameReader = await mediaCapture.CreateFrameReaderAsync(source);
            frameReader.FrameArrived += FrameArrivedHandler;
            // A failed start is reported as a status, handled apart from the exceptions caught
            // below.
            var status = await frameReader.StartAsync();
            if (status != MediaFrameReaderStartStatus.Success) {
                useMediaFoundation = false;
            }
        }
        catch
        {
            useMediaFoundation = false;
        }
        finally
        {
            // Runs on every exit path: objects created after Cleanup's own release pass would
            // otherwise stay open, so they are released here.
            if (captureReleased) ReleaseMediaFoundationCapture();
        }
    }

    /// <summary>
    /// Raised off the UI thread; it only reads pixels here and hands rendering to the dispatcher.
    /// </summary>
    private void FrameArrivedHandler(MediaFrameReader sender, MediaFrameArrivedEventArgs args)
    {
        try
        {
            // Takes only the newest frame; a missing frame or bitmap is skipped and not counted.
            using var frameRef = sender.TryAcquireLatestFrame();
            var softwareBitmap = frameRef?.VideoMediaFrame?.SoftwareBitmap;
            if (softwareBitmap == null) return;
            frameCount++;

            // Normalises any camera pixel format to 8-bit BGRA, matching the WPF Bgra32 layout
            // built below.
            using var converted = SoftwareBitmap.Convert(softwareBitmap,
                Windows.Graphics.Imaging.BitmapPixelFormat.Bgra8,
                Windows.Graphics.Imaging.BitmapAlphaMode.Premultiplied);

            // Copy the raw BGRA bytes into a managed array, then build a
            // WriteableBitmap from that array on the UI thread.
            int width = converted.PixelWidth;
            int height = converted.PixelHeight;
            // Assumes tightly packed rows of width*4 bytes; example 640x480 gives 1,228,800 bytes.
            int bufferSize = width * height * 4;
            var ibuf = new Windows.Storage.Streams.Buffer((uint)bufferSize);
            converted.CopyToBuffer(ibuf);
            byte[] pixelBuffer = new byte[bufferSize];
            ibuf.AsStream().Read(pixelBuffer, 0, bufferSize);

            // Snapshot so the frame renders with the flip state at capture time, even if Flip is
            // clicked before the dispatcher runs.
            bool flipCopy = FlipImage;
            Dispatcher.BeginInvoke(() =>
            {
                try
                {
                    var wb = new System.Windows.Media.Imaging.WriteableBitmap(
                        width, height, 96, 96,
                        System.Windows.Media.PixelFormats.Bgra32, null);
                    wb.Lock();
                    if (flipCopy)
                    {
                        int stride = wb.BackBufferStride;
                        for (int row = 0; row < height; row++)
                        {
                            for (int col = 0; col < width; col++)
                            {
                                // Reverses pixel order within each row. Example at width 640: row
                                // 0 col 0 reads offset 0 and writes offset 2556 (639*4); rows use
                                // the back-buffer stride.
                                int srcOff = (row * width + col) * 4;
                                int dstOff = row * stride + (width - 1 - col) * 4;
                                Marshal.WriteInt32(wb.BackBuffer + dstOff,
                                    BitConverter.ToInt32(pixelBuffer, srcOff));
                            }
                        }
                    }
                    else
                    {
                        // Copies all rows in one block, treating the back buffer as width*4 bytes
                        // per row, the same layout pixelBuffer has.
                        Marshal.Copy(pixelBuffer, 0, wb.BackBuffer, bufferSize);
                    }
                    // Marks the whole frame dirty so WPF redraws it all; Unlock then publishes the
                    // back buffer.
                    wb.AddDirtyRect(new Int32Rect(0, 0, width, height));
                    wb.Unlock();
                    Pic.Source = wb;
                }
                catch { /* ignore transient errors while rendering a frame */ }
            });
        }
        catch { /* Ignore transient errors during first decode */ }
    }

    /// <summary>
    /// Closing is cancelled: capture is released and the window only hides, so the object and its
    /// TestPassed and FlipImage stay readable.
    /// </summary>
    private void WebcamTestWindow_Closing(object? sender, System.ComponentModel.CancelEventArgs e) {
        e.Cancel = true;
        Cleanup();
        Hide();
    }

    /// <summary>
    /// Runs on AForge's capture thread; the frame is cloned so the mirror filter works on a private
    /// copy rather than the event's bitmap.
    /// </summary>
    private void VideoSource_NewFrame(object sender, NewFrameEventArgs eventArgs) {
        try
        {
            frameCount++;
            BitmapImage bi;
            using (System.Drawing.Bitmap img = (System.Drawing.Bitmap)eventArgs.Frame.Clone())
            {
                bi = new BitmapImage();
                bi.BeginInit();
                //Mirror for natural flipping
                AForge.Imaging.Filters.Mirror WebcamMirrorFilter = new AForge.Imaging.Filters.Mirror(false, FlipImage);
                WebcamMirrorFilter.ApplyInPlace(img);

                MemoryStream ms = new MemoryStream();
                img.Save(ms, ImageFormat.Bmp);

                bi.StreamSource = ms;
                // OnLoad decodes the stream fully at EndInit; Freeze then lets the UI thread use
                // an image built on this thread.
                bi.CacheOption = BitmapCacheOption.OnLoad;
                bi.EndInit();
            }
            bi.Freeze();
            Dispatcher.BeginInvoke(new ThreadStart(delegate { Pic.Source = bi; }));
        }
        catch { }
    }

    // Stops AForge capture without touching MF state. Used by the late fallback
    // to release the device before MF grabs it.
    private void ReleaseAForgeCapture()
    {
        // Signals only a running source, but always clears videoSource, so repeat calls do
        // nothing.
        if (videoSource != null && videoSource.IsRunning)
        {
            try
            {
                videoSource.SignalToStop();
                videoSource.WaitForStop();
            }
            catch { }
        }
        videoSource = null;
    }

    private void ReleaseMediaFoundationCapture()
    {
        try
        {
            if (frameReader != null)
            {
                frameReader.FrameArrived -= FrameArrivedHandler;
                // Handler is removed first so no frames are posted during teardown; the stop is
                // waited on synchronously for at most 2 seconds, blocking the caller.
                frameReader.StopAsync().AsTask().Wait(TimeSpan.FromSeconds(2));
                frameReader.Dispose();
                frameReader = null;
            }
            if (mediaCapture != null)
            {
                mediaCapture.Dispose();
                mediaCapture = null;
            }
        }
        catch { }
    }

    /// <summary>
    /// captureReleased is set before releasing so an MF setup awaiting in the background sees it
    /// and frees what it opens.
    /// </summary>
    private void Cleanup()
    {
        captureReleased = true;
        // Stop the watchdog so it can't fire on a closed window.
        if (aforgeWatchdogTimer != null)
        {
            aforgeWatchdogTimer.Stop();
            aforgeWatchdogTimer = null;
        }
        ReleaseAForgeCapture();
        ReleaseMediaFoundationCapture();
    }

    /// <summary>
    /// Close raises Closing, which cancels and runs Cleanup, so the window ends hidden with capture
    /// stopped.
    /// </summary>
    public void YesButton_Click(object sender, RoutedEventArgs e) {
        TestPassed = true;
        Hide();
        Close();
    }
    /// <summary>
    /// Same hide-and-close path as Yes, recording a failed test.
    /// </summary>
    private void NoButton_Click(object sender, RoutedEventArgs e) {
        TestPassed = false;
        Hide();
        Close();
    }
    /// <summary>
    /// Same hide-and-close sequence, run from a Closed event.
    /// </summary>
    private void MyMainWindow_Closed(object? sender, EventArgs e) {
        Hide();
        Close();
    }
    /// <summary>
    /// Takes effect on the next frame: AForge reads FlipImage in its mirror filter, MF snapshots it
    /// per frame.
    /// </summary>
    private void FlipButton_Click(object sender, RoutedEventArgs e) {
        FlipImage = !FlipImage;
    }
}
