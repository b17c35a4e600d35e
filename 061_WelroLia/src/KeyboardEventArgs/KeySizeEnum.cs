/*
 * Key sizes valued 1 to 4; the default value 0 matches no member.
 */
namespace WelroLia.KeyboardEventArgs;

public enum KeySizeEnum
{
    HalfHeight = 1,
    Normal = 2,
    Large_1 = 3,
    Large_2 = 4
}
