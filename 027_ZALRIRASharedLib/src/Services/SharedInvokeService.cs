/*
 * Keeps one settable reference to an invokeable component behind a service interface.
 */
using ZALRIRA.SharedLib.Interfaces.Callables;
using ZALRIRA.SharedLib.Interfaces.Services;

namespace ZALRIRA.SharedLib.Services
{
    public class SharedInvokeService : ISharedInvokeService
    {
        /// <summary>
        /// Starts null, since nothing in this class assigns it.
        /// </summary>
        public IInvokeableComponent ComponentWithInvoke { get; set; }
    }
}
