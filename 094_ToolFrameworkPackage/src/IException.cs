/*
 * Contract for raising an exception notification by name and message, with the stack trace
 * optional.
 */
namespace ToolFrameworkPackage;

public interface IException
{
    void FireExceptionRaised(string name, string message, string stackTrace = null);
}
