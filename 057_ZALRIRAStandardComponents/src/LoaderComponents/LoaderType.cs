namespace ZALRIRA.StandardComponents.LoaderComponents;

/// <summary>
/// Spinner1 is zero, so an unset LoaderType gives that spinner.
/// </summary>
public enum LoaderType
{
    Spinner1 = 0,

    Spinner2 = 1,

    Spinner3 = 2,

    Spinner4 = 3,

    Spinner5 = 4,

    TextSkeleton = 5,

    Checkmark = 6,
}
