/*
 * Lists progress indicator shapes; Line has implicit value 0, so it is the default.
 */
namespace ZALRIRA.StandardComponents.ProgressIndicatorComponents;

public enum ProgressIndicatorShape
{
    Line,
    FilledCircle,
    Ring,
}
