/*
 * Lists progress label positions; Off has implicit value 0, so it is the default.
 */
namespace ZALRIRA.StandardComponents.ProgressIndicatorComponents;

public enum ProgressLabelPosition
{
    Off,
    Start,
    Center,
    End
}
