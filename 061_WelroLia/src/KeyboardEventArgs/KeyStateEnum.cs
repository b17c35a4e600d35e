/*
 * Key states valued -3 to 7; Undefined, not NotSet, is the zero default.
 */
namespace WelroLia.KeyboardEventArgs;

public enum KeyStateEnum
{
    NotSet = 5,
    FirstPass = 1,
    SecondPass = 2,
    ThirdPass = 3,
    Random = -3,
    Suspicious = -2,
    Unknown = -1,
    Undefined = 0,
    Disabled = 4,
    DefinitelyDefective = 6,
    PossiblyDefective = 7
}
