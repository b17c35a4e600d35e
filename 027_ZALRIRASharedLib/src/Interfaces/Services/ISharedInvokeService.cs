/*
 * Holds one shared, settable component whose asynchronous invoke method other code can reach.
 */
using ZALRIRA.SharedLib.Interfaces.Callables;

namespace ZALRIRA.SharedLib.Interfaces.Services
{
    public interface ISharedInvokeService
    {
        IInvokeableComponent ComponentWithInvoke { get; set; }
    }
}
