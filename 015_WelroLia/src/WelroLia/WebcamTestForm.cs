/*
 * Shows a live preview from one DirectShow video input device, chosen by its position in the
 * system's device list, and asks the user whether the camera works. The constructor localizes the
 * texts through WebcamTest and starts a one-minute timer that stops the camera and closes the
 * form. Load opens the device and subscribes to frames. Each frame is copied on the capture thread
 * and swapped into the picture box on the UI thread. Yes and No set TestPassed, and every close
 * path stops the camera through the FormClosing handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;

namespace WelroLia
{
    public class WebcamTestForm : Form
    {
        private readonly int DeviceIndex;
        /// <summary>
        /// Starts true, so only No sets false; Cancel, the timer or closing the window leave it
        /// true.
        /// </summary>
        public bool TestPassed { get; private set; } = true;
        private VideoCaptureDevice videoSource;
        private System.Windows.Forms.Timer timer;
        private IContainer components;
        private Button ButtonYes;
        private PictureBox pic;
        private Label Question1;
        private Button ButtonNo;
        private Button ButtonCancel;

        public WebcamTestForm(WebcamTest webcamTest, bool languageIsRightToLeft, string deviceName, int deviceIndex)
        {
            if (languageIsRightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
            }
            InitializeComponent();
            DeviceIndex = deviceIndex;
            Text = deviceName;
            ButtonYes.Text = webcamTest.GetLocalizedString("Yes");
            ButtonNo.Text = webcamTest.GetLocalizedString("No");
            ButtonCancel.Text = webcamTest.GetLocalizedString("Cancel");
            Question1.Text = webcamTest.GetLocalizedString("IsCameraWorking");
            timer = new System.Windows.Forms.Timer();
            timer.Tick += (e, p) =>
            {
                // Close raises FormClosing, which calls StopCamera again; that second call returns
                // early because the source is no longer running.
                StopCamera();
                Close();
            };
            // One minute, which is 60000 milliseconds.
            timer.Interval = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
            timer.Start();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            FilterInfoCollection videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            // An index past the device list shows no preview and leaves videoSource null, which
            // StopCamera checks for.
            if (this.DeviceIndex >= videoDevices.Count)
                return;

            videoSource = new VideoCaptureDevice(videoDevices[this.DeviceIndex].MonikerString);
            videoSource.NewFrame += new NewFrameEventHandler(VideoSource_NewFrame);
            videoSource.Start();
        }

        private void ButtonYes_Click(object sender, EventArgs e)
        {
            TestPassed = true;
            Close();
        }

        private void ButtonNo_Click(object sender, EventArgs e)
        {
            TestPassed = false;
            Close();
        }

        private void StopCamera()
        {
            if (videoSource == null)
                return;

            if (!videoSource.IsRunning)
                return;

            videoSource.Stop();
            pic.Image = null;
            pic.Invalidate();
        }

        private void VideoSource_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            // The event's frame is only valid during the handler, so a copy is handed to the UI
            // thread.
            Bitmap frame = (Bitmap)eventArgs.Frame.Clone();
            BeginInvoke(new Action(() =>
            {
                Image previous = pic.Image;
                pic.Image = frame;
                // The old image is disposed only after the new one is assigned, so the picture box
                // never holds a disposed bitmap.
                previous?.Dispose();
            }));
        }

        private void OnWindowClosing(object sender, FormClosingEventArgs e)
        {
            StopCamera();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ButtonYes = new Button();
            pic = new PictureBox();
            Question1 = new Label();
            ButtonNo = new Button();
            ButtonCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)pic).BeginInit();
            SuspendLayout();
            // 
            // ButtonYes
            // 
            ButtonYes.BackColor = Color.Red;
            ButtonYes.FlatAppearance.BorderSize = 0;
            ButtonYes.FlatStyle = FlatStyle.Flat;
            ButtonYes.Font = new Font("HP Simplified", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            ButtonYes.ForeColor = SystemColors.HighlightText;
            ButtonYes.Location = new Point(263, 486);
            ButtonYes.Margin = new Padding(0);
            ButtonYes.Name = "ButtonYes";
            ButtonYes.Size = new Size(100, 38);
            ButtonYes.TabIndex = 2;
            ButtonYes.Text = "Yes";
            ButtonYes.UseVisualStyleBackColor = false;
            ButtonYes.Click += new EventHandler(ButtonYes_Click);
            // 
            // pic
            // 
            pic.BorderStyle = BorderStyle.FixedSingle;
            pic.Location = new Point(11, 11);
            pic.Margin = new Padding(2);
            pic.Name = "pic";
            pic.Size = new Size(602, 448);
            pic.TabIndex = 3;
            pic.TabStop = false;
            // 
            // Question1
            // 
            Question1.AutoSize = true;
            Question1.Font = new Font("HP Simplified", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Question1.Location = new Point(12, 496);
            Question1.Name = "Question1";
            Question1.Size = new Size(192, 23);
            Question1.TabIndex = 4;
            Question1.Text = "Is this camera working?";
            // 
            // ButtonNo
            // 
            ButtonNo.BackColor = SystemColors.Highlight;
            ButtonNo.FlatAppearance.BorderSize = 0;
            ButtonNo.FlatStyle = FlatStyle.Flat;
            ButtonNo.Font = new Font("HP Simplified", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            ButtonNo.ForeColor = SystemColors.HighlightText;
            ButtonNo.Location = new Point(389, 486);
            ButtonNo.Margin = new Padding(0);
            ButtonNo.Name = "ButtonNo";
            ButtonNo.Size = new Size(100, 38);
            ButtonNo.TabIndex = 5;
            ButtonNo.Text = "No";
            ButtonNo.UseVisualStyleBackColor = false;
            ButtonNo.Click += new EventHandler(ButtonNo_Click);
            // 
            // ButtonCancel
            // 
            ButtonCancel.BackColor = SystemColors.Highlight;
            ButtonCancel.FlatAppearance.BorderSize = 0;
            ButtonCancel.FlatStyle = FlatStyle.Flat;
            ButtonCancel.Font = new Font("HP Simplified", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            ButtonCancel.ForeColor = SystemColors.HighlightText;
            ButtonCancel.Location = new Point(513, 486);
            ButtonCancel.Margin = new Padding(0);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new Size(100, 38);
            ButtonCancel.TabIndex = 6;
            ButtonCancel.Text = "Cancel";
            ButtonCancel.UseVisualStyleBackColor = false;
            ButtonCancel.Click += new EventHandler(ButtonCancel_Click);
            // 
            // WebcamTestForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(626, 545);
            Controls.Add(ButtonCancel);
            Controls.Add(ButtonNo);
            Controls.Add(Question1);
            Controls.Add(pic);
            Controls.Add(ButtonYes);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WebcamTestForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Webcam Test";
            TopMost = true;
            FormClosing += new FormClosingEventHandler(OnWindowClosing);
            Load += new EventHandler(Form1_Load);
            ((System.ComponentModel.ISupportInitialize)pic).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
