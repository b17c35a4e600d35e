namespace ZALRIRA.CommercialSkin.Util;

/// <summary>
/// Colours the Commercial skin gives its icons.
/// </summary>
public static class AnimatedVectorIcon
{
    /// <summary>
    /// Icons take the colour of the text around them.
    /// </summary>
    public const string CommercialSkinIconColor = "currentColor";
}
