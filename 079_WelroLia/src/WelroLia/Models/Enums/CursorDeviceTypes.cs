/*
 * Enumerates cursor devices, mouse or touchpad; Mouse is 0 and so the default value.
 */
namespace WelroLia.Models.Enums;

public enum CursorDeviceTypes
{
    Mouse,
    Touchpad,
}
