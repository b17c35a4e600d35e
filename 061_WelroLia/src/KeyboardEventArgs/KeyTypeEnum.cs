/*
 * Key types valued 1 to 3; the default value 0 matches no member.
 */
namespace WelroLia.KeyboardEventArgs;

public enum KeyTypeEnum
{
    Normal = 1,
    GreyedOut = 2,
    Activatable = 3
}
