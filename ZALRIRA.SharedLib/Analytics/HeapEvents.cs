namespace ZALRIRA.SharedLib.Analytics
{
    /// <summary>
    /// Names of the tracked UI elements the skins report in their analytics messages.
    /// </summary>
    public static class HeapEvents
    {
        public const string AccountButton = nameof(AccountButton);
        public const string HamburgerButton = nameof(HamburgerButton);
    }
}
