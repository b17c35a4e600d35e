/*
 * Lists button label placements; Split has implicit value 0, so it is the default.
 */
namespace ZALRIRA.StandardComponents.ButtonComponents;

public enum LabelPosition
{
    Split,

    SplitOnlyActiveVisible,

    LeftOnly,

    RightOnly
}
