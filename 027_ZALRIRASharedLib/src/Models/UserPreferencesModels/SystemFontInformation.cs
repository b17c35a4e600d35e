/*
 * Gathers the operating system's fonts for seven UI roles and exposes each as a FontInformation.
 * The constructor subscribes to every child's PropertyChanging and PropertyChanged, and the
 * handlers re-raise them as a change of SystemFontInformation, so a name or size edit anywhere
 * bubbles up through DisplayOptions to its listeners. Initialialize must be called to fill in the
 * values; until then each font has a null name and size 0.
 */
using ZALRIRA.SharedLib.AbstractClasses;
using System.ComponentModel;

namespace ZALRIRA.SharedLib.Models.UserPreferencesModels;

public class SystemFontInformation : BaseNotifyPropertyChanges
{
    /// <summary>
    /// The seven fonts are get-only and created once, so the subscriptions made in the constructor
    /// stay attached for this object's life.
    /// </summary>
    public FontInformation CaptionFontFamily { get; } = new FontInformation();

    public FontInformation DialogFontFamily { get; } = new FontInformation();

    public FontInformation IconTitleFontFamily { get; } = new FontInformation();

    public FontInformation MenuFontFamily { get; } = new FontInformation();

    public FontInformation MessageBoxFontFamily { get; } = new FontInformation();

    public FontInformation SmallCaptionFontFamily { get; } = new FontInformation();

    public FontInformation StatusFontFamily { get; } = new FontInformation();

    /// <summary>
    /// Subscribes before any value is set, so every assignment Initialialize makes is relayed.
    /// </summary>
    public SystemFontInformation()
    {
        CaptionFontFamily.PropertyChanging += FontFamilies_PropertyChanging;
        DialogFontFamily.PropertyChanging += FontFamilies_PropertyChanging;
        IconTitleFontFamily.PropertyChanging += FontFamilies_PropertyChanging;
        MenuFontFamily.PropertyChanging += FontFamilies_PropertyChanging;
        MessageBoxFontFamily.PropertyChanging += FontFamilies_PropertyChanging;
        SmallCaptionFontFamily.PropertyChanging += FontFamilies_PropertyChanging;
        StatusFontFamily.PropertyChanging += FontFamilies_PropertyChanging;

        CaptionFontFamily.PropertyChanged += FontFamilies_PropertyChanged;
        DialogFontFamily.PropertyChanged += FontFamilies_PropertyChanged;
        IconTitleFontFamily.PropertyChanged += FontFamilies_PropertyChanged;
        MenuFontFamily.PropertyChanged += FontFamilies_PropertyChanged;
        MessageBoxFontFamily.PropertyChanged += FontFamilies_PropertyChanged;
        SmallCaptionFontFamily.PropertyChanged += FontFamilies_PropertyChanged;
        StatusFontFamily.PropertyChanged += FontFamilies_PropertyChanged;
    }

    /// <summary>
    /// Each of the 14 assignments goes through SetProperty and can raise a relayed notification
    /// pair.
    /// </summary>
    public void Initialialize()
    {
        // Read once as the fallback for any other system font that comes back null.
        var dialogFont = System.Drawing.SystemFonts.DialogFont;

        CaptionFontFamily.Name = System.Drawing.SystemFonts.CaptionFont?.Name ?? dialogFont.Name;
        CaptionFontFamily.Size = System.Drawing.SystemFonts.CaptionFont?.Size ?? dialogFont.Size;

        DialogFontFamily.Name = System.Drawing.SystemFonts.DialogFont.Name;
        DialogFontFamily.Size = System.Drawing.SystemFonts.DialogFont.Size;

        IconTitleFontFamily.Name = System.Drawing.SystemFonts.IconTitleFont?.Name ?? dialogFont.Name;
        IconTitleFontFamily.Size = System.Drawing.SystemFonts.IconTitleFont?.Size ?? dialogFont.Size;

        MenuFontFamily.Name = System.Drawing.SystemFonts.MenuFont?.Name ?? dialogFont.Name;
        MenuFontFamily.Size = System.Drawing.SystemFonts.MenuFont?.Size ?? dialogFont.Size;

        MessageBoxFontFamily.Name = System.Drawing.SystemFonts.MessageBoxFont?.Name ?? dialogFont.Name;
        MessageBoxFontFamily.Size = System.Drawing.SystemFonts.MessageBoxFont?.Size ?? dialogFont.Size;

        SmallCaptionFontFamily.Name = System.Drawing.SystemFonts.SmallCaptionFont?.Name ?? dialogFont.Name;
        SmallCaptionFontFamily.Size = System.Drawing.SystemFonts.SmallCaptionFont?.Size ?? dialogFont.Size;

        StatusFontFamily.Name = System.Drawing.SystemFonts.StatusFont?.Name ?? dialogFont.Name;
        StatusFontFamily.Size = System.Drawing.SystemFonts.StatusFont?.Size ?? dialogFont.Size;
    }

    /// <summary>
    /// The original sender, the child FontInformation, is kept but the property name is replaced,
    /// so listeners learn that some system font changed, not which value; MenuFontFamily.Size = 9
    /// raises Size on the child, SystemFontInformation here, then SystemFontInformation again in
    /// DisplayOptions.
    /// </summary>
    private void FontFamilies_PropertyChanging(object? sender, PropertyChangingEventArgs e)
    {
        RaisePropertyChanging(sender, new PropertyChangingEventArgs(nameof(SystemFontInformation)));
    }
    private void FontFamilies_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        RaisePropertyChanged(sender, new PropertyChangedEventArgs(nameof(SystemFontInformation)));
    }
}
