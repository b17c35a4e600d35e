/*
 * Enumerates loader styles with explicit, contiguous values 0 to 17, so each member's integer
 * stays fixed regardless of line order.
 */
namespace ZALRIRA.StandardComponents.LoaderComponents;

public enum LoaderType
{
    Spinner1 = 0,

    Spinner2 = 1,

    Spinner3 = 2,

    Spinner4 = 3,

    Spinner5 = 4,

    TextSkeleton = 5,

    Checkmark = 6,

    Skeleton = 7,
    Spinner = 8,
    InlineLight = 9,
    InlineLightSmall = 10,
    RotatingArc = 11,
    Dots = 12,
    Toggle = 13,
    Standard = 14,
    Rectangular = 15,
    Circular = 16,
    Arc = 17,
}
