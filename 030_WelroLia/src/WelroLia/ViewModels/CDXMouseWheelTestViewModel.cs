namespace WelroLia.ViewModels
{
    /// <summary>
    /// Identifierer for de billeder som MouseTest kan vise som animation.
    /// </summary>
    public enum MouseImage
    {
        /// <summary>
        /// Listed first so it takes value 0, making default(MouseImage) mean no picture.
        /// </summary>
        None,
        Mouse01, Mouse02, Mouse03, Mouse04, Mouse05,
        Touchpad01, Touchpad02, Touchpad03, Touchpad04, Touchpad05,
        InitialTouchpad, InitialMouse, ScrollUpTouchpad, ScrollUpMouse, ScrollDownTouchpad, ScrollDownMouse,
    }

    /// <summary>
    /// De tre faser af MouseTest.
    /// </summary>
    public enum MouseTestPhase
    {
        /// <summary>
        /// Members keep declaration order as values 0 to 2.
        /// </summary>
        CursorTest,
        ConfigSelection,
        ScrollTest,
    }
}
