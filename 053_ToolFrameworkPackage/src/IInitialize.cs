using System;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// A class that is not initialized in the constructor, but mai be without finished initialization
    /// and would be initialized using a separate task call subsequentially. Typically, the 
    /// initialization of an instance with this interface class will be started in a separate background
    /// thread to ensure, that the initial request in the constructor won't block construction for a costly
    /// period of time. Such a class then declares a public member variable of type BackgroundInit 
    /// of its own type. Any call to this class has to 
    /// await the Instance property and only then access the actual intended member inside.
    /// </summary>
    public interface IInitialize<T>
    {
        /// <summary>
        /// Initialize
        /// </summary>
        Task<T> Initialize();
    }
}
