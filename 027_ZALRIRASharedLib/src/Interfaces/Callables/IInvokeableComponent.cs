/*
 * Declares a component that asynchronously invokes a named method, passing any number of
 * arguments.
 */
namespace ZALRIRA.SharedLib.Interfaces.Callables
{
    public interface IInvokeableComponent
    {
        Task InvokeJsAsync(string method, params object[] data);
    }
}
