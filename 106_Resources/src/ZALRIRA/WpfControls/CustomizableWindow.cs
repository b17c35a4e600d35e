/*
 * Replaces a WPF window's normal content with a bordered grid. Row 0 of the grid can hold a title
 * bar the window draws itself, with icon, title and caption buttons, and row 1 holds whatever the
 * caller assigns as Content. When the template is applied, the window first asks the desktop
 * window manager to colour the native caption, and only if that fails does it install WindowChrome
 * and build its own title row. OnContentChanged catches content set by the caller and runs
 * OnApplyTemplate again so that content moves into the grid. The colour and text properties feed
 * bindings and shared resource dictionaries, state changes are tracked for full-screen toggling,
 * and an event is raised when the OS light/dark setting changes.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Shell;
using Microsoft.Win32;

namespace ZALRIRA.WpfControls;

/// <summary>
/// Window that shows its own border and grid as Content and moves the caller's content into the
/// grid's second row.
/// </summary>
public class CustomizableWindow : Window
{
    /// <summary>
    /// Static, so every instance of the window shares the same value.
    /// </summary>
    private static readonly string _mainBorderUid = Guid.NewGuid().ToString(); // GUID best way to find main border for replacement of old content with new
    /// <summary>
    /// Outer frame that becomes the window's Content; its thickness is switched between 1, 8 and 0
    /// by state changes and full-screen mode, and its brush follows ChromeBorderBrush.
    /// </summary>
    private readonly Border _border;
    /// <summary>
    /// Two-row grid inside the border: row 0 is the title row when one is built, row 1 holds the
    /// caller's content.
    /// </summary>
    protected readonly Grid _mainContentGrid;
    /// <summary>
    /// Created once in the constructor; OnStateChanged shows restore while maximized and maximize
    /// otherwise.
    /// </summary>
    private readonly Button _restoreButton;
    private readonly Button _maximizeButton;
    /// <summary>
    /// Stays null when the native caption is coloured or WindowStyle is None, so code touching it
    /// checks for null first.
    /// </summary>
    protected Grid _titleBarRowContent;
    /// <summary>
    /// Set at the end of the first build; later OnApplyTemplate calls only swap the content row.
    /// </summary>
    protected bool _templateInitialized;
    /// <summary>
    /// Last UIElement the caller assigned as Content, captured by OnContentChanged.
    /// </summary>
    private UIElement _childContent;
    /// <summary>
    /// State to return to from full screen, recorded by the StateChanged handler and by FullScreen
    /// before it changes anything.
    /// </summary>
    protected WindowState _recentWindowState;
    /// <summary>
    /// Last non-minimized state seen, also set when the window loads.
    /// </summary>
    protected WindowState _previousWindowState;
    /// <summary>
    /// Border thickness saved by FullScreen and put back by RestoreDown; first taken in
    /// OnApplyTemplate so RestoreDown has a value even without FullScreen.
    /// </summary>
    private Thickness _recentBorderThickness;
    /// <summary>
    /// Cached OS dark-mode flag, so UserPreferenceChanged raises the event only when the setting
    /// actually differs.
    /// </summary>
    private bool _prevWindowsDarkMode;
    /// <summary>
    /// When false, the next StateChanged is not recorded; the handler sets it back to true after
    /// one event.
    /// </summary>
    private bool _isWindowStateUserInteracted;
    /// <summary>
    /// Palette chosen through SetDarkMode; starts false, so the first ToggleDarkMode switches to
    /// dark.
    /// </summary>
    private bool _darkOn;

    /// <summary>
    /// Desktop window manager call used by ApplyNonClientColor; a return of zero is treated as
    /// success and anything else as failure.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("DwmApi")]
    private static extern int DwmSetWindowAttribute(nint hwnd, int attr, int[] attrValue, int attrSize);

    /// <summary>
    /// Opened read-only on each access; null when the key does not exist.
    /// </summary>
    private static RegistryKey PersonalizationKey => Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Themes\\Personalize", false);

    /// <summary>
    /// True only when the key exists and has a SystemUsesLightTheme value, whatever that value is.
    /// </summary>
    public static bool OsColorThemeDetected => PersonalizationKey?.GetValue("SystemUsesLightTheme") != null;

    /// <summary>
    /// A missing key or value falls back to 1, giving false; 0 gives true, and any other value,
    /// including one that is not an int, gives false.
    /// </summary>
    public static bool IsOsDarkModeEnabled => (PersonalizationKey?.GetValue("SystemUsesLightTheme") ?? (object)1) switch
    {
        0 => true,
        1 => false,
        _ => false,
    };

    /// <summary>
    /// Set from the result of ApplyNonClientColor each time the template is applied: true means the
    /// window draws its own title bar.
    /// </summary>
    public bool UsingWindowChrome { get; internal set; }

    /// <summary>
    /// Raised with the new dark-mode flag; the Task the handlers return is not awaited by the code
    /// that raises it.
    /// </summary>
    public event Func<bool, Task> OnOsDarkModeChanged;

    /// <summary>
    /// Runs both when WPF applies the template and when OnContentChanged calls it after the content
    /// changes, so every step here must tolerate repeated calls.
    /// </summary>
    public override void OnApplyTemplate()
    {
        // Removing the handler before adding it keeps exactly one subscription, however many times
        // this runs.
        SystemEvents.UserPreferenceChanged -= OnSystemEventsOnUserPreferenceChanged;
        SystemEvents.UserPreferenceChanged += OnSystemEventsOnUserPreferenceChanged;

        // If the native colour call succeeds, the OS caption stays, so neither WindowChrome nor a
        // custom title row is set up.
        UsingWindowChrome = !ApplyNonClientColor();
        _prevWindowsDarkMode = IsOsDarkModeEnabled;

        // A window that cannot be resized gets no minimize or maximize buttons in the custom title
        // bar; these setters also write the shared resources.
        if (UsingWindowChrome && ResizeMode == ResizeMode.NoResize)
        {
            ShowMinimizeButton = false;
            ShowMaximizeButton = false;
        }

        // Replacement path: content changed after the first build, and the new element is not yet
        // in the grid.
        if (_templateInitialized && _childContent != null && !_mainContentGrid.Children.Contains(_childContent))
        {
            // The title row is never swapped out. With only the title row or an empty grid the
            // new content is simply added.
            if (_mainContentGrid.Children.Count > 0 && _mainContentGrid.Children[_mainContentGrid.Children.Count - 1] != _titleBarRowContent)
                _mainContentGrid.Children.RemoveAt(_mainContentGrid.Children.Count - 1);
            // Clearing Content first and assigning the border again afterwards leaves the window's
            // Content as the border rather than the caller's element; both assignments reach the
            // base class through OnContentChanged.
            Content = null;
            _mainContentGrid.Children.Add(_childContent);
            Grid.SetRow(_childContent, 1);
            Content = _border;
        }
        else if (!_templateInitialized)
        {
            // WindowChrome is installed only when the window draws its own caption and has a style
            // that shows one.
            if (UsingWindowChrome && WindowStyle != WindowStyle.None)
            {
                // The 34-unit caption area drags the window, and a 2-unit strip at the edges stays
                // resizable.
                var chrome = new WindowChrome { CaptionHeight = 34, ResizeBorderThickness = new Thickness(2) };
                SetValue(WindowChrome.WindowChromeProperty, chrome);
                // The caption buttons raise the standard system commands, and these bindings carry
                // them out on this window; all four use the same CanExecute handler, which always
                // returns true.
                var commandBindings = new[]
                {
                    new CommandBinding(SystemCommands.CloseWindowCommand, OnWindowCloseButtonClick, OnCloseCommandCanExecuted),
                    new CommandBinding(SystemCommands.MaximizeWindowCommand, OnWindowMaximizeButtonClick, OnCloseCommandCanExecuted),
                    new CommandBinding(SystemCommands.MinimizeWindowCommand, OnWindowMinimizeButtonClick, OnCloseCommandCanExecuted),
                    new CommandBinding(SystemCommands.RestoreWindowCommand, OnWindowRestoreButtonClick, OnCloseCommandCanExecuted),
                };
                CommandBindings.AddRange(commandBindings);
            }

            // Bindings with Source = this make later brush changes, including those from
            // SetDarkMode, update the frame live.
            _border.SetBinding(Border.BorderBrushProperty, new System.Windows.Data.Binding(ChromeBorderBrushProperty.Name) { Source = this });
            _recentBorderThickness = _border.BorderThickness;
            _mainContentGrid.SetBinding(Border.BackgroundProperty, new System.Windows.Data.Binding(ContentContainerBackgroundBrushProperty.Name) { Source = this });

            // Row 0 is sized to the title bar and row 1 takes the remaining height for the
            // content.
            var rowDefinition = new RowDefinition() { Height = GridLength.Auto };
            var rowStarDefinition = new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) };
            var colStarDefinition = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) };
            _mainContentGrid.RowDefinitions.Add(rowDefinition);
            _mainContentGrid.RowDefinitions.Add(rowStarDefinition);
            _mainContentGrid.ColumnDefinitions.Add(colStarDefinition);

            if (UsingWindowChrome && WindowStyle != WindowStyle.None)
            {
                // Fixed 30-unit title row in grid row 0; the icon stack and the button stack share
                // its single cell, aligned left and right.
                _titleBarRowContent = new Grid() { Height = 30 };
                Grid.SetRow(_titleBarRowContent, 0);
                _titleBarRowContent.SetBinding(Border.BorderBrushProperty, new System.Windows.Data.Binding(TitleBarBackgroundBrushProperty.Name) { Source = this });
                _titleBarRowContent.SetBinding(Border.BackgroundProperty, new System.Windows.Data.Binding(TitleBarBackgroundBrushProperty.Name) { Source = this });

                var iconAndTitleContainer = new StackPanel() { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Center };
                // No image is created when Icon is unset at build time.
                if (Icon != null)
                {
                    var icon = new Image { Source = Icon, Width = 18, Margin = new Thickness(6, 0, 4, 0), VerticalAlignment = VerticalAlignment.Center };
                    // Both mouse buttons open the system menu; hit testing has to be enabled
                    // because WindowChrome otherwise treats the caption area as a drag surface.
                    icon.AddHandler(MouseLeftButtonDownEvent, new RoutedEventHandler(OnWindowIconClick));
                    icon.AddHandler(MouseRightButtonDownEvent, new RoutedEventHandler(OnWindowIconClick));
                    WindowChrome.SetIsHitTestVisibleInChrome(icon, true);
                    iconAndTitleContainer.Children.Add(icon);
                }

                // The text block is created only if Title is non-blank at build time; after that
                // it tracks Title through the binding.
                if (!string.IsNullOrWhiteSpace(Title))
                {
                    var titleBarText = new TextBlock() { Margin = new Thickness(4, 3, 0, 0), VerticalAlignment = VerticalAlignment.Center };
                    titleBarText.SetBinding(TextBlock.TextProperty, new System.Windows.Data.Binding(TitleProperty.Name) { Source = this });
                    titleBarText.SetBinding(TextBlock.ForegroundProperty, new System.Windows.Data.Binding(TitleBarForegroundBrushProperty.Name) { Source = this });
                    iconAndTitleContainer.Children.Add(titleBarText);
                }

                _titleBarRowContent.Children.Add(iconAndTitleContainer);

                // Buttons are added from left to right: minimize, restore, maximize, close.
                var windowControls = new StackPanel() { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Center };
                if (ShowMinimizeButton)
                {
                    var minimizeButton = new Button { Command = SystemCommands.MinimizeWindowCommand };
                    minimizeButton.SetBinding(AutomationProperties.HelpTextProperty, new System.Windows.Data.Binding(MinimizeButtonTextProperty.Name) { Source = this });
                    // Styles are looked up in resources by key; if the key is missing, the button
                    // keeps its default style.
                    minimizeButton.SetResourceReference(StyleProperty, "RightToLeftCustomizableButton");
                    WindowChrome.SetIsHitTestVisibleInChrome(minimizeButton, true);
                    windowControls.Children.Add(minimizeButton);
                }

                // Hiding maximize also hides restore; with CanMinimize both stay visible but
                // disabled.
                if (!ShowMaximizeButton)
                    _restoreButton.Visibility = Visibility.Collapsed;
                else
                    if (ResizeMode == ResizeMode.CanMinimize)
                        _restoreButton.IsEnabled = false;

                // Restore and maximize are added to the row even when collapsed, so OnStateChanged
                // can toggle their visibility later.
                _restoreButton.SetBinding(AutomationProperties.HelpTextProperty, new System.Windows.Data.Binding(RestoreButtonTextProperty.Name) { Source = this });
                _restoreButton.SetResourceReference(StyleProperty, "NavigationRestoreCustomizableButton");
                WindowChrome.SetIsHitTestVisibleInChrome(_restoreButton, true);
                windowControls.Children.Add(_restoreButton);

                if (!ShowMaximizeButton)
                    _maximizeButton.Visibility = Visibility.Collapsed;
                else
                    if (ResizeMode == ResizeMode.CanMinimize)
                        _maximizeButton.IsEnabled = false;

                _maximizeButton.SetBinding(AutomationProperties.HelpTextProperty, new System.Windows.Data.Binding(MaximizeButtonTextProperty.Name) { Source = this });
                _maximizeButton.SetResourceReference(StyleProperty, "NavigationMaximizeCustomizableButton");
                WindowChrome.SetIsHitTestVisibleInChrome(_maximizeButton, true);
                windowControls.Children.Add(_maximizeButton);

                // Close is added in every case and is never hidden.
                var closeButton = new Button { Visibility = Visibility.Visible, Command = SystemCommands.CloseWindowCommand };
                closeButton.SetBinding(AutomationProperties.HelpTextProperty, new System.Windows.Data.Binding(CloseButtonTextProperty.Name) { Source = this });
                closeButton.SetResourceReference(StyleProperty, "NavigationCloseCustomizableButton");
                WindowChrome.SetIsHitTestVisibleInChrome(closeButton, true);
                windowControls.Children.Add(closeButton);
                _titleBarRowContent.Children.Add(windowControls);
                _mainContentGrid.Children.Add(_titleBarRowContent);
            }

            // First build: content assigned before the template was applied is placed into row 1
            // now.
            if (_childContent != null)
            {
                Content = null;
                _mainContentGrid.Children.Add(_childContent);
                Grid.SetRow(_childContent, 1);
                Grid.SetColumn(_childContent, 0);
            }

            // Border.Child is set only here; the replacement path changes only the grid's
            // children.
            _border.Child = _mainContentGrid;
            Content = _border;
            _templateInitialized = true;
        }

        // Hook for subclasses, called after every run whether or not anything was rebuilt.
        AfterTemplateApplied();
    }

    protected virtual void AfterTemplateApplied() { }

    /// <summary>
    /// SystemEvents holds its handlers statically, so unsubscribing on close lets the window be
    /// collected.
    /// </summary>
    protected override void OnClosed(EventArgs e)
    {
        SystemEvents.UserPreferenceChanged -= OnSystemEventsOnUserPreferenceChanged;
        base.OnClosed(e);
    }

    /// <summary>
    /// Only General-category changes are checked; the registry is read twice, once to compare and
    /// once to store.
    /// </summary>
    private void OnSystemEventsOnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
    {
        if (e.Category == UserPreferenceCategory.General && _prevWindowsDarkMode != IsOsDarkModeEnabled)
        {
            _prevWindowsDarkMode = IsOsDarkModeEnabled;
            OnOsDarkModeChanged?.Invoke(_prevWindowsDarkMode);
        }
    }

    /// <summary>
    /// Caller content is kept aside and base handling is skipped. The window's own border (matched
    /// by Uid), null, and content that is not a UIElement go to the base class.
    /// </summary>
    protected override void OnContentChanged(object oldContent, object newContent)
    {
        if (newContent is UIElement content && content.Uid != _mainBorderUid)
        {
            _childContent = content;
            // On the first assignment, the normal template application places the element; later
            // assignments rebuild immediately. After Content has been null, a new element is
            // placed only at the next template application.
            if (oldContent != null)
            {
                OnApplyTemplate();
            }
            return;
        }

        base.OnContentChanged(oldContent, newContent);
    }

    /// <summary>
    /// Used as CanExecute for all four caption commands, not only close.
    /// </summary>
    private void OnCloseCommandCanExecuted(object sender, CanExecuteRoutedEventArgs e)
    {
        e.CanExecute = true;
    }

    private void OnWindowMinimizeButtonClick(object sender, ExecutedRoutedEventArgs e)
    {
        SystemCommands.MinimizeWindow(this);
    }

    private void OnWindowMaximizeButtonClick(object sender, ExecutedRoutedEventArgs e)
    {
        SystemCommands.MaximizeWindow(this);
    }

    private void OnWindowRestoreButtonClick(object sender, ExecutedRoutedEventArgs e)
    {
        SystemCommands.RestoreWindow(this);
    }

    private void OnWindowCloseButtonClick(object sender, ExecutedRoutedEventArgs e)
    {
        SystemCommands.CloseWindow(this);
    }

    /// <summary>
    /// Opens the system menu at window point (8, 30), just below the left end of the title row,
    /// converted to screen coordinates.
    /// </summary>
    private void OnWindowIconClick(object sender, RoutedEventArgs e)
    {
        var position = PointToScreen(new Point(8, 30)); // height 30 - length 8)
        SystemCommands.ShowSystemMenu(this, position);
    }

    private void OnWindowLoaded(object sender, RoutedEventArgs e)
    {
        _previousWindowState = WindowState;
    }

    /// <summary>
    /// Swaps restore and maximize and sets the frame width; when the maximize button is hidden
    /// nothing changes here, so the border keeps its thickness.
    /// </summary>
    protected override void OnStateChanged(EventArgs e)
    {
        base.OnStateChanged(e);

        if (!ShowMaximizeButton)
            return;

        if (WindowState == WindowState.Maximized)
        {
            // The frame widens to 8 when maximized and returns to 1 otherwise; FullScreen and
            // RestoreDown set their own thickness after the state change, so theirs wins.
            _border.BorderThickness = new Thickness(8);
            _restoreButton.Visibility = Visibility.Visible;
            _maximizeButton.Visibility = Visibility.Collapsed;
            return;
        }

        _border.BorderThickness = new Thickness(1);
        _restoreButton.Visibility = Visibility.Collapsed;
        _maximizeButton.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// The border and buttons exist from construction, so properties and state handlers can use
    /// them before the template is applied.
    /// </summary>
    public CustomizableWindow()
    {
        _border = new Border { Uid = _mainBorderUid, Background = Brushes.Transparent, BorderThickness = new Thickness(1) };
        _mainContentGrid = new Grid { Name = "main_grid" };

        _restoreButton = new Button { Name = "RestoreWindowButton", Visibility = Visibility.Collapsed, Command = SystemCommands.RestoreWindowCommand };
        _maximizeButton = new Button { Name = "MaximizeWindowButton", Visibility = Visibility.Visible, Command = SystemCommands.MaximizeWindowCommand };

        // Starts true so the first state change is recorded.
        _isWindowStateUserInteracted = true;
        // Subscribes in addition to the OnStateChanged override: the override adjusts buttons and
        // border, and this handler records states.
        StateChanged += OnStateChanged;
        Loaded += OnWindowLoaded;
    }

    /// <summary>
    /// Minimized is never recorded, so leaving full screen cannot return to a minimized window.
    /// When the flag was cleared, this change is skipped and the flag is set back to true.
    /// </summary>
    private void OnStateChanged(object sender, EventArgs e)
    {
        if (WindowState != WindowState.Minimized && _isWindowStateUserInteracted)
        {
            _previousWindowState = WindowState;
            _recentWindowState = WindowState;
        }

        if (!_isWindowStateUserInteracted)
            _isWindowStateUserInteracted = true;
    }

    /// <summary>
    /// Hides the title row, removes the OS frame and maximizes with no border; RestoreDown reverses
    /// this using the saved state and thickness.
    /// </summary>
    public void FullScreen()
    {
        // skip onstatechange change from fullscreen to maximize
        _isWindowStateUserInteracted = false;
        _recentWindowState = WindowState;
        _recentBorderThickness = _border.BorderThickness;

        if (_titleBarRowContent != null)
            _titleBarRowContent.Visibility = Visibility.Collapsed;
        // A state assignment that changes the state raises StateChanged once, and that sets the
        // flag back to true, so the flag is cleared again before the maximize. Example: from
        // Maximized, the change to Normal is skipped and the flag reset, then the change to
        // Maximized is skipped too, so the saved state stays Maximized.
        WindowState = WindowState.Normal;
        WindowStyle = WindowStyle.None;
        ResizeMode = ResizeMode.NoResize;
        _isWindowStateUserInteracted = false;
        WindowState = WindowState.Maximized;
        // Set last because the OnStateChanged override leaves 8 after maximizing.
        _border.BorderThickness = new Thickness(0);
    }

    /// <summary>
    /// Always returns to SingleBorderWindow with CanResizeWithGrip, whatever style and resize mode
    /// the window had before FullScreen.
    /// </summary>
    public void RestoreDown()
    {
        // If the saved state equals the current one, the assignment below raises no StateChanged,
        // so the flag stays true; otherwise it is cleared to skip recording that one change.
        // Example: saved Maximized with current Maximized gives true and no event; saved Normal
        // gives false, one event, then true again.
        _isWindowStateUserInteracted = WindowState == _recentWindowState;
        if (_titleBarRowContent != null)
            _titleBarRowContent.Visibility = Visibility.Visible;
        WindowStyle = WindowStyle.SingleBorderWindow;
        ResizeMode = ResizeMode.CanResizeWithGrip;
        WindowState = _recentWindowState;
        // Put back after the state change for the same reason FullScreen sets 0 last.
        _border.BorderThickness = _recentBorderThickness;
    }

    /// <summary>
    /// The default texts are English. Only assignments through the CLR setters also copy the value
    /// into the window's Resources and the shared style dictionary; values set by XAML, bindings or
    /// SetValue go straight to the dependency property.
    /// </summary>
    public static readonly DependencyProperty MinimizeButtonTextProperty = DependencyProperty.Register("MinimizeButtonText", typeof(string), typeof(CustomizableWindow), new PropertyMetadata("Minimize"));
    public string MinimizeButtonText
    {
        get => (string)GetValue(MinimizeButtonTextProperty);
        set
        {
            SetValue(MinimizeButtonTextProperty, value);
            // Window-level resource under the property's own name, for styles that look it up by
            // key.
            Resources["MinimizeButtonText"] = value;
            SetWindowsChromeResource("MinimizeButtonText", value);
        }
    }

    public static readonly DependencyProperty MaximizeButtonTextProperty = DependencyProperty.Register("MaximizeButtonText", typeof(string), typeof(CustomizableWindow), new PropertyMetadata("Maximize"));
    public string MaximizeButtonText
    {
        get => (string)GetValue(MaximizeButtonTextProperty);
        set
        {
            SetValue(MaximizeButtonTextProperty, value);
            Resources["MaximizeButtonText"] = value;
            SetWindowsChromeResource("MaximizeButtonText", value);
        }
    }

    public static readonly DependencyProperty RestoreButtonTextProperty = DependencyProperty.Register("RestoreButtonText", typeof(string), typeof(CustomizableWindow), new PropertyMetadata("Restore"));
    public string RestoreButtonText
    {
        get => (string)GetValue(RestoreButtonTextProperty);
        set
        {
            SetValue(RestoreButtonTextProperty, value);
            Resources["RestoreButtonText"] = value;
            SetWindowsChromeResource("RestoreButtonText", value);
        }
    }

    public static readonly DependencyProperty CloseButtonTextProperty = DependencyProperty.Register("CloseButtonText", typeof(string), typeof(CustomizableWindow), new PropertyMetadata("Close"));
    public string CloseButtonText
    {
        get => (string)GetValue(CloseButtonTextProperty);
        set
        {
            SetValue(CloseButtonTextProperty, value);
            Resources["CloseButtonText"] = value;
            SetWindowsChromeResource("CloseButtonText", value);
        }
    }

    /// <summary>
    /// The control button brushes all default to the same light grey at alpha 122 of 255;
    /// SetDarkMode replaces them.
    /// </summary>
    public static readonly DependencyProperty ControlButtonBackgroundBrushProperty = DependencyProperty.Register("ControlButtonBackgroundBrush", typeof(Brush), typeof(CustomizableWindow), new PropertyMetadata(new SolidColorBrush() { Color = Color.FromArgb(122, 233, 233, 233) }));
    public Brush ControlButtonBackgroundBrush
    {
        get => (Brush)GetValue(ControlButtonBackgroundBrushProperty);
        set
        {
            SetValue(ControlButtonBackgroundBrushProperty, value);
            Resources["ControlButtonBackgroundBrush"] = value;
            SetWindowsChromeResource("ControlButtonBackgroundBrush", value);
        }
    }

    public static readonly DependencyProperty ControlButtonForegroundBrushProperty = DependencyProperty.Register("ControlButtonForegroundBrush", typeof(Brush), typeof(CustomizableWindow), new PropertyMetadata(new SolidColorBrush() { Color = Color.FromArgb(122, 233, 233, 233) }));
    public Brush ControlButtonForegroundBrush
    {
        get => (Brush)GetValue(ControlButtonForegroundBrushProperty);
        set
        {
            SetValue(ControlButtonForegroundBrushProperty, value);
            Resources["ControlButtonForegroundBrush"] = value;
            SetWindowsChromeResource("ControlButtonForegroundBrush", value);
        }
    }

    public static readonly DependencyProperty ControlButtonBackgroundHoverBrushProperty = DependencyProperty.Register("ControlButtonBackgroundHoverBrush", typeof(Brush), typeof(CustomizableWindow), new PropertyMetadata(new SolidColorBrush() { Color = Color.FromArgb(122, 233, 233, 233) }));
    public Brush ControlButtonBackgroundHoverBrush
    {
        get => (Brush)GetValue(ControlButtonBackgroundHoverBrushProperty);
        set
        {
            SetValue(ControlButtonBackgroundHoverBrushProperty, value);
            Resources["ControlButtonBackgroundHoverBrush"] = value;
            SetWindowsChromeResource("ControlButtonBackgroundHoverBrush", value);
        }
    }

    public static readonly DependencyProperty ControlButtonForegroundHoverBrushProperty = DependencyProperty.Register("ControlButtonForegroundHoverBrush", typeof(Brush), typeof(CustomizableWindow), new PropertyMetadata(new SolidColorBrush() { Color = Color.FromArgb(122, 233, 233, 233) }));
    public Brush ControlButtonForegroundHoverBrush
    {
        get => (Brush)GetValue(ControlButtonForegroundHoverBrushProperty);
        set
        {
            SetValue(ControlButtonForegroundHoverBrushProperty, value);
            Resources["ControlButtonForegroundHoverBrush"] = value;
            SetWindowsChromeResource("ControlButtonForegroundHoverBrush", value);
        }
    }

    public static readonly DependencyProperty ControlCloseButtonBackgroundHoverBrushProperty = DependencyProperty.Register("ControlCloseButtonBackgroundHoverBrush", typeof(Brush), typeof(CustomizableWindow), new PropertyMetadata(new SolidColorBrush() { Color = Color.FromArgb(122, 233, 233, 233) }));
    public Brush ControlCloseButtonBackgroundHoverBrush
    {
        get => (Brush)GetValue(ControlCloseButtonBackgroundHoverBrushProperty);
        set
        {
            SetValue(ControlCloseButtonBackgroundHoverBrushProperty, value);
            Resources["ControlCloseButtonBackgroundHoverBrush"] = value;
            SetWindowsChromeResource("ControlCloseButtonBackgroundHoverBrush", value);
        }
    }

    public static readonly DependencyProperty ControlCloseButtonForegroundHoverBrushProperty = DependencyProperty.Register("ControlCloseButtonForegroundHoverBrush", typeof(Brush), typeof(CustomizableWindow), new PropertyMetadata(new SolidColorBrush() { Color = Color.FromArgb(122, 233, 233, 233) }));
    public Brush ControlCloseButtonForegroundHoverBrush
    {
        get => (Brush)GetValue(ControlCloseButtonForegroundHoverBrushProperty);
        set
        {
            SetValue(ControlCloseButtonForegroundHoverBrushProperty, value);
            Resources["ControlCloseButtonForegroundHoverBrush"] = value;
            SetWindowsChromeResource("ControlCloseButtonForegroundHoverBrush", value);
        }
    }

    /// <summary>
    /// The frame and content brushes default to the same grey at alpha 210.
    /// </summary>
    public static readonly DependencyProperty ChromeBorderBrushProperty = DependencyProperty.Register("ChromeBorderBrush", typeof(Brush), typeof(CustomizableWindow), new PropertyMetadata(new SolidColorBrush() { Color = Color.FromArgb(210, 233, 233, 233) }));
    public Brush ChromeBorderBrush
    {
        get => (Brush)GetValue(ChromeBorderBrushProperty);
        set
        {
            SetValue(ChromeBorderBrushProperty, value);
            Resources["ChromeBorderBrush"] = value;
            SetWindowsChromeResource("ChromeBorderBrush", value);
        }
    }

    public static readonly DependencyProperty ContentContainerBackgroundBrushProperty = DependencyProperty.Register("ContentContainerBackgroundBrush", typeof(Brush), typeof(CustomizableWindow), new PropertyMetadata(new SolidColorBrush() { Color = Color.FromArgb(210, 233, 233, 233) }));
    public Brush ContentContainerBackgroundBrush
    {
        get => (Brush)GetValue(ContentContainerBackgroundBrushProperty);
        set
        {
            SetValue(ContentContainerBackgroundBrushProperty, value);
            Resources["ContentContainerBackgroundBrush"] = value;
            SetWindowsChromeResource("ContentContainerBackgroundBrush", value);
        }
    }

    public static readonly DependencyProperty ContentTextForegroundBrushProperty = DependencyProperty.Register("ContentTextForegroundBrush", typeof(Brush), typeof(CustomizableWindow), new PropertyMetadata(new SolidColorBrush() { Color = Color.FromArgb(210, 233, 233, 233) }));
    public Brush ContentTextForegroundBrush
    {
        get => (Brush)GetValue(ContentTextForegroundBrushProperty);
        set
        {
            SetValue(ContentTextForegroundBrushProperty, value);
            Resources["ContentTextForegroundBrush"] = value;
            SetWindowsChromeResource("ContentTextForegroundBrush", value);
        }
    }

    /// <summary>
    /// The accent brushes are written only to the window's Resources, not to the shared style
    /// dictionary.
    /// </summary>
    public static readonly DependencyProperty AccentButtonBrushProperty = DependencyProperty.Register("AccentButtonBrush", typeof(Brush), typeof(CustomizableWindow), new PropertyMetadata(new SolidColorBrush() { Color = Color.FromArgb(255, 2, 74, 216) }));
    public Brush AccentButtonBrush
    {
        get => (Brush)GetValue(AccentButtonBrushProperty);
        set
        {
            SetValue(AccentButtonBrushProperty, value);
            Resources["AccentButtonBrush"] = value;
        }
    }

    public static readonly DependencyProperty AccentButtonHoverBrushProperty = DependencyProperty.Register("AccentButtonHoverBrush", typeof(Brush), typeof(CustomizableWindow), new PropertyMetadata(new SolidColorBrush() { Color = Color.FromArgb(255, 2, 74, 216) }));
    public Brush AccentButtonHoverBrush
    {
        get => (Brush)GetValue(AccentButtonHoverBrushProperty);
        set
        {
            SetValue(AccentButtonHoverBrushProperty, value);
            Resources["AccentButtonHoverBrush"] = value;
        }
    }

    /// <summary>
    /// The white and black defaults are what ApplyNonClientColor first sends to the native caption
    /// when no palette has been set.
    /// </summary>
    public static readonly DependencyProperty TitleBarBackgroundBrushProperty = DependencyProperty.Register("TitleBarBackgroundBrush", typeof(Brush), typeof(CustomizableWindow), new PropertyMetadata(Brushes.White));
    public Brush TitleBarBackgroundBrush
    {
        get => (Brush)GetValue(TitleBarBackgroundBrushProperty);
        set
        {
            SetValue(TitleBarBackgroundBrushProperty, value);
            Resources["TitleBarBackgroundBrush"] = value;
            SetWindowsChromeResource("TitleBarBackgroundBrush", value);
        }
    }

    public static readonly DependencyProperty TitleBarForegroundBrushProperty = DependencyProperty.Register("TitleBarForegroundBrush", typeof(Brush), typeof(CustomizableWindow), new PropertyMetadata(Brushes.Black));
    public Brush TitleBarForegroundBrush
    {
        get => (Brush)GetValue(TitleBarForegroundBrushProperty);
        set
        {
            SetValue(TitleBarForegroundBrushProperty, value);
            Resources["TitleBarForegroundBrush"] = value;
            SetWindowsChromeResource("TitleBarForegroundBrush", value);
        }
    }

    /// <summary>
    /// Read only while building the title row; changing it afterwards does not add or remove the
    /// minimize button.
    /// </summary>
    public static readonly DependencyProperty ShowMinimizeButtonProperty = DependencyProperty.Register("ShowMinimizeButton", typeof(bool), typeof(CustomizableWindow), new PropertyMetadata(true));
    public bool ShowMinimizeButton
    {
        get => (bool)GetValue(ShowMinimizeButtonProperty);
        set
        {
            SetValue(ShowMinimizeButtonProperty, value);
            Resources["ShowMinimizeButton"] = value;
            SetWindowsChromeResource("ShowMinimizeButton", value);
        }
    }

    /// <summary>
    /// Read again on every state change, so hiding it later also stops the restore/maximize swap
    /// and the frame-width change.
    /// </summary>
    public static readonly DependencyProperty ShowMaximizeButtonProperty = DependencyProperty.Register("ShowMaximizeButton", typeof(bool), typeof(CustomizableWindow), new PropertyMetadata(true));
    public bool ShowMaximizeButton
    {
        get => (bool)GetValue(ShowMaximizeButtonProperty);
        set
        {
            SetValue(ShowMaximizeButtonProperty, value);
            Resources["ShowMaximizeButton"] = value;
            SetWindowsChromeResource("ShowMaximizeButton", value);
        }
    }

    /// <summary>
    /// Its signature matches OnOsDarkModeChanged, so it can be subscribed directly; the work is
    /// synchronous and a completed Task is returned.
    /// </summary>
    public Task SetDarkMode(bool on)
    {
        _darkOn = on;

        // The close-button hover colours are the same in both palettes.
        ControlCloseButtonBackgroundHoverBrush = Brushes.Red;
        ControlCloseButtonForegroundHoverBrush = Brushes.White;

        if (_darkOn)
        {
            ChromeBorderBrush = new SolidColorBrush() { Color = Color.FromRgb(32, 32, 32) };

            ControlButtonBackgroundBrush = Brushes.Black;
            ControlButtonForegroundBrush = Brushes.White;
            ControlButtonBackgroundHoverBrush = new SolidColorBrush() { Color = Color.FromArgb(122, 233, 233, 233) };
            ControlButtonForegroundHoverBrush = Brushes.White;

            ContentContainerBackgroundBrush = new SolidColorBrush() { Color = Color.FromRgb(32, 32, 32) };
            ContentTextForegroundBrush = Brushes.White;

            TitleBarBackgroundBrush = Brushes.Black;
            TitleBarForegroundBrush = Brushes.White;
        }
        else
        {
            ChromeBorderBrush = new SolidColorBrush() { Color = Color.FromArgb(210, 233, 233, 233) };

            ControlButtonBackgroundBrush = Brushes.White;
            ControlButtonForegroundBrush = Brushes.Black;
            ControlButtonBackgroundHoverBrush = new SolidColorBrush() { Color = Color.FromArgb(122, 233, 233, 233) };
            ControlButtonForegroundHoverBrush = Brushes.Black;

            ContentContainerBackgroundBrush = new SolidColorBrush() { Color = Color.FromArgb(210, 233, 233, 233) };
            ContentTextForegroundBrush = Brushes.Black;

            TitleBarBackgroundBrush = Brushes.White;
            TitleBarForegroundBrush = Brushes.Black;
        }

        // Sends the new title-bar brushes to the native caption; the result is ignored and
        // UsingWindowChrome is not updated.
        ApplyNonClientColor();

        return Task.CompletedTask;
    }

    protected void ToggleDarkMode()
    {
        // The returned task is discarded; since SetDarkMode finishes synchronously, the change is
        // complete on return.
        SetDarkMode(!_darkOn);
    }

    protected static void SetWindowsChromeResource(string resourceName, object value)
    {
        // Matches the first merged application dictionary whose Source contains
        // MainWindowStyle.xaml; dictionaries without a Source are skipped, and with no match
        // nothing is written.
        var resource = Application.Current.Resources.MergedDictionaries.FirstOrDefault(p => p.Source?.OriginalString.Contains("MainWindowStyle.xaml") == true);
        if (resource != null)
            resource[resourceName] = value;
    }

    private static string ToColorRefHex(Brush brush)
    {
        // The native colour value is ordered 0x00BBGGRR.
        var color = ((SolidColorBrush)brush).Color;
        // Alpha is dropped. Example: R=2, G=74, B=216 gives D84A02.
        return $"{color.B:X2}{color.G:X2}{color.R:X2}";
    }

    // Change title bar color
    protected bool ApplyNonClientColor()
    {
        // EnsureHandle creates the native window if needed, so this works from OnApplyTemplate
        // before the window is shown.
        var hwnd = new WindowInteropHelper(this).EnsureHandle();

        // The brush's colour is written as hexadecimal and parsed into the single int that
        // the native call takes; a non-solid brush makes this throw here
        // instead of returning false.
        var backgroundColorValue = ToColorRefHex(TitleBarBackgroundBrush);
        var foregroundColorValue = ToColorRefHex(TitleBarForegroundBrush);
        // Example: a white brush gives FFFFFF, parsed as 16777215; black gives 0.
        var colorValue = new int[] { Convert.ToInt32(backgroundColorValue, 16) };


        // Attribute 35 takes the background value and 36 the foreground, each passed as one 4-byte
        // int. If the first call fails, the method returns false before trying the second, and
        // OnApplyTemplate then builds the custom title bar.
        var result = DwmSetWindowAttribute(hwnd, 35, colorValue, 4);
        if (result != 0)
            return false;

        colorValue = new int[] { Convert.ToInt32(foregroundColorValue, 16) };

        result = DwmSetWindowAttribute(hwnd, 36, colorValue, 4);
        if (result != 0)
            return false;

        return true;
    }
}
