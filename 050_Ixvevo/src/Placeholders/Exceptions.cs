/*
 * Three internal enums each name -1 Undefined, and SolutionFixResult alone also names 0,
 * SolutionFixPassed.
 */
namespace Placeholders
{
    internal enum UndefinedCode
        : int
    {
        Undefined = -1
    };

    internal enum UnsetCode
        : int
    {
        Undefined = -1
    };

    internal enum SolutionFixResult
        : int
    {
        Undefined = -1,
        SolutionFixPassed = 0,
    };
}
