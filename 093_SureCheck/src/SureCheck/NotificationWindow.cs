using System;
using System.ComponentModel;
using System.Windows;
using Interfaces;

namespace SureCheck
{
    public partial class NotificationWindow : ThemedWindow
    {
        // Button actions for flexible button handling
        private readonly Action<object, RoutedEventArgs> _buttonAction1;
        private readonly Action<object, RoutedEventArgs> _buttonAction2;

        /// <summary>
        /// Initializes a new instance of the <see cref="NotificationWindow"/> class.
        /// </summary>
        /// <param name="localizer"></param>
        /// <param name="subtitle">Resource Key</param>
        /// <param name="textKey1">Resource Key </param>
        /// <param name="textKey2">Resource Key</param>
        /// <param name="textKey3">Resource Key</param>
        /// <param name="textKey4">Resource Key</param>
        /// <param name="buttonKey1">Resource Key</param>
        /// <param name="buttonKey2">Resource Key</param>
        /// <param name="services">IServiceProvider</param>
        /// <param name="buttonAction1">Optional action for Button 1 (defaults to OkClick if not specified)</param>
        /// <param name="buttonAction2">Optional action for Button 2</param>
        /// <param name="windowTitle">Optional custom window title (defaults to SureCheck if not specified)</param>
        public NotificationWindow(ILocalizer localizer, string subtitle, string textKey1, string textKey2, string textKey3, string textKey4, string buttonKey1, string buttonKey2, IServiceProvider services,
            Action<object, RoutedEventArgs> buttonAction1 = null, Action<object, RoutedEventArgs> buttonAction2 = null, string windowTitle = null) : base(services)
        {

            // A null or blank key becomes empty text instead of a lookup, so unused lines show
            // nothing.
            string subtitleText = string.IsNullOrWhiteSpace(subtitle) ? string.Empty : localizer.GetLocalizedString(subtitle);
            string line1Text = string.IsNullOrWhiteSpace(textKey1) ? string.Empty : localizer.GetLocalizedString(textKey1);
            string line2Text = string.IsNullOrWhiteSpace(textKey2) ? string.Empty : localizer.GetLocalizedString(textKey2);
            string line3Text = string.IsNullOrWhiteSpace(textKey3) ? string.Empty : localizer.GetLocalizedString(textKey3);
            string line4Text = string.IsNullOrWhiteSpace(textKey4) ? string.Empty : localizer.GetLocalizedString(textKey4);
            // There is no blank check here, so every caller must supply a key for Button1.
            string button1Text = localizer.GetLocalizedString(buttonKey1);
            string button2Text = string.IsNullOrWhiteSpace(buttonKey2) ? string.Empty : localizer.GetLocalizedString(buttonKey2);
            _buttonAction1 = buttonAction1 ?? OkClick;
            _buttonAction2 = buttonAction2;

            // Texts are resolved in the constructor, but the DataContext is only set on Loaded.
            // Bindings stay empty until the window loads.
            Loaded += (sender, e) => DataContext = new
            {
                Subtitle = subtitleText,
                Description1 = line1Text,
                Description2 = line2Text,
                Description3 = line3Text,
                Description4 = line4Text,
                Button1 = button1Text,
                Button2 = button2Text
            };

            InitializeComponent();
            if (!string.IsNullOrWhiteSpace(windowTitle))
            {
                Title = windowTitle;
            }
            // Wire up button events dynamically
            Button1.Click += OnButton1Click;
            // Button2 is always wired, even without an action. With a null action, clicking it
            // does nothing.
            Button2.Click += OnButton2Click;

            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Keeps the pop-up above other windows, including the main window.
            Topmost = true;
        }

        private void OkClick(object sender, RoutedEventArgs e)
        {
            Hide();
            Close();
        }

        private void OnButton1Click(object sender, RoutedEventArgs e)
        {
            _buttonAction1?.Invoke(sender, e);
        }

        private void OnButton2Click(object sender, RoutedEventArgs e)
        {
            _buttonAction2?.Invoke(sender, e);
        }

        /// <summary>
        /// Where this handles Closing, it cancels the close and hides instead. This keeps the
        /// singleton instance from the service container reusable.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            Hide();
        }
    }
}
