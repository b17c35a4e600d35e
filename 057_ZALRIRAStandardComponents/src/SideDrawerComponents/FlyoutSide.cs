/*
 * Names the two flyout sides; Left has implicit value 0, so it is the default.
 */
namespace ZALRIRA.StandardComponents.SideDrawerComponents;

public enum FlyoutSide
{
    Left,
    Right
}
