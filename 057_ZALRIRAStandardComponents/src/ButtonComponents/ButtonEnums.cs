namespace ZALRIRA.StandardComponents.ButtonComponents;

/// <summary>
/// Defines the size variants for buttons in the IXVEVO Standard Components library.
/// </summary>
public enum ButtonSize : int
{
    /// <summary>
    /// Default button size.
    /// </summary>
    Default = 0,

    /// <summary>
    /// Small button size.
    /// </summary>
    Small = 1,

    Medium = 2,

    ExtraSmall = 3
}

/// <summary>
/// Defines the visual style variants for buttons in the IXVEVO Standard Components library.
/// Each style represents a different visual hierarchy and use case for buttons.
/// </summary>
public enum ButtonStyle : int
{
    /// <summary>
    /// Primary button style for high-emphasis actions.
    /// </summary>
    Primary = 0,
    
    /// <summary>
    /// Secondary button style for medium-emphasis actions.
    /// </summary>
    Secondary = 1,
    
    /// <summary>
    /// Ghost button style for low-emphasis actions.
    /// </summary>
    Ghost = 2,

    Light = 3,
    Warning = 4,
    Tertiary = 5,
    TertiaryNoColor = 6,
    ShowInverted = 7,
    PrimaryOutline = 8,
    Outline = 9,
    None = 10,
    ColorRed = 11,
    Action = 12
}

/// <summary>
/// Defines the semantic meaning for buttons in the IXVEVO Standard Components library.
/// Each type represents a different action category.
/// </summary>
public enum ButtonType : int
{
    /// <summary>
    /// Default button type with neutral semantic meaning.
    /// </summary>
    Default = 0,
    /// <summary>
    /// Button type with positive semantic meaning. The underlying int values are fixed, so
    /// renumbering changes what any stored or compared integer refers to.
    /// </summary>
    Positive = 1,
    /// <summary>
    /// Button type with warning semantic meaning.
    /// </summary>
    Warning = 2,
    /// <summary>
    /// Button type with negative semantic meaning. This is the highest defined value; any int above
    /// 3 cast to ButtonType is not a named member.
    /// </summary>
    Negative = 3,
    Solid = 4,
    Button = 5,
    Secondary = 6,
    Primary = 7,
    Success = 8,
    OpenApplication = 9,
    Error = 10
}
