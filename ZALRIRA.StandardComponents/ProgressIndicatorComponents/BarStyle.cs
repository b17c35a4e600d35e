namespace ZALRIRA.StandardComponents.ProgressIndicatorComponents
{
    /// <summary>
    /// Height of a ProgressBar.
    /// </summary>
    public enum BarStyle
    {
        Default = 0,
        Thin = 1,
    }
}
