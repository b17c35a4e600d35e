/*
 * Enumerates pointing-device inputs, from Left as 0 through Center, Right and Cursor as 3.
 */
namespace WelroLia.Models.Enums;

public enum PointingDeviceButtonEnum
{
    Left,
    Center,
    Right,
    Cursor,
}
