/*
 * Shows a localized WPF dialog with a single exit button that shuts down the application. The
 * ieCheck flag selects an error text set instead of the admin-check text set. The constructor
 * registers a Loaded handler that sets this text, then stores the instance in a static field so
 * SetFlowDirection can update a window that is already open. Each resize of the main grid
 * recomputes a ratio from the primary screen width, which sets the window size and ScaleValue,
 * clamped by the coerce callback.
 */
using Interfaces;
using System;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;

namespace WelroLia
{
    /// <summary>
    /// Interaction logic for AdminCheck.xaml
    /// </summary>
    public partial class AdminCheck : Window
    {
        /// <summary>
        /// Static, so a direction set before any window exists still applies to windows constructed
        /// later.
        /// </summary>
        private static FlowDirection TextFlowDirection { get; set; } = FlowDirection.LeftToRight;

        private const double BASE_WINDOW_WIDTH = 350;
        private const double BASE_WINDOW_HEIGHT = 180;
        /// <summary>
        /// Holds the most recently constructed instance, which is the only one SetFlowDirection
        /// updates.
        /// </summary>
        private static Window window = null;

        public static void SetFlowDirection(FlowDirection direction)
        {
            TextFlowDirection = direction;
            if (window != null)
            {
                window.FlowDirection = TextFlowDirection;
            }
        }

        public AdminCheck(ILocalizer localizer, bool ieCheck = false)
        {
            this.Loaded += (sender, e) =>
            {
                // Both anonymous objects expose Title, Message and ExitText, so the same XAML
                // bindings work for either text set.
                this.DataContext = ieCheck == true ? new
                {
                    Title = localizer.GetLocalizedString("ErrorMsg"),
                    Message = localizer.GetLocalizedString("IEVerCheckDesc"),
                    ExitText = localizer.GetLocalizedString("Exit")
                } : new
                {
                    Title = localizer.GetLocalizedString("AdminCheckTitle"),
                    Message = localizer.GetLocalizedString("AdminCheckDesc"),
                    ExitText = localizer.GetLocalizedString("Exit")
                };
            };

            this.InitializeComponent();
            // Stored after InitializeComponent, so later SetFlowDirection calls reach this
            // instance.
            window = this;
            this.FlowDirection = TextFlowDirection;
        }

        /// <summary>
        /// Defaults to 1.0, and every assigned value passes through OnCoerceScaleValue before
        /// OnScaleValueChanged runs.
        /// </summary>
        public static readonly DependencyProperty ScaleValueProperty = DependencyProperty.Register("ScaleValue", typeof(double), typeof(AdminCheck), new UIPropertyMetadata(1.0, new PropertyChangedCallback(OnScaleValueChanged), new CoerceValueCallback(OnCoerceScaleValue)));

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Ends the whole application, not just this dialog.
            Application.Current.Shutdown();
        }

        private static object OnCoerceScaleValue(DependencyObject o, object value)
        {
            AdminCheck param = o as AdminCheck;

            if (param != null)
                return param.OnCoerceScaleValue((double)value);

            return value;
        }

        /// Called when the ScaleValue property has changed value.
        private static void OnScaleValueChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            AdminCheck param = o as AdminCheck;

            if (param != null)
                param.OnScaleValueChanged((double)e.OldValue, (double)e.NewValue);
        }

        protected virtual double OnCoerceScaleValue(double value)
        {
            // NaN is replaced by 1.0 rather than being clamped.
            if (double.IsNaN(value))
                return 1.0f;

            // Enforces a lower bound, so for example 0 or a negative value becomes 0.1.
            value = Math.Max(0.1, value);
            return value;
        }

        /// <summary>
        /// Empty hook that derived classes can override to react to scale changes.
        /// </summary>
        protected virtual void OnScaleValueChanged(double oldValue, double newValue)
        {
        }

        public double ScaleValue
        {
            get
            {
                return (double)GetValue(ScaleValueProperty);
            }
            set
            {
                SetValue(ScaleValueProperty, value);
            }
        }

        private void MainGrid_SizeChanged(object sender, EventArgs e)
        {
            CalculateScale();
        }

        private void CalculateScale()
        {
            var screenHeight = SystemParameters.PrimaryScreenHeight;
            var screenWidth = SystemParameters.PrimaryScreenWidth;

            var ratio = 1.0;
            // The upper bounds are exclusive, so for example a width of 3440 gives ratio 3, a 1050
            // by 540 window and ScaleValue 3. Widths below 2560 keep ratio 1.
            if (screenWidth >= 2560 && screenWidth < 3440)
            {
                ratio = 2;
            }
            else if (screenWidth >= 3440 && screenWidth < 4096)
            {
                ratio = 3;
            }
            else if (screenWidth >= 4096)
            {
                ratio = 4;
            }

            Height = BASE_WINDOW_HEIGHT * ratio;
            Width = BASE_WINDOW_WIDTH * ratio;
            // The ratio is at least 1, so coercion leaves it unchanged; SetValue also coerces it
            // again through the registered callback.
            ScaleValue = (double)OnCoerceScaleValue(this, ratio);
        }
    }
}
