using System;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// A class that initializes an IInitialize interface in the background and provides access to
    /// it, when it becomes available.
    /// </summary>
    /// <typeparam name="T">The type of class defining IInitialize</typeparam>
    public class BackgroundInit<T> where T : IInitialize<T>
    {
        // Private field to store the initialization task
        private Task<T> instanceTask;

        // Private field to store the instance being initialized
        private readonly T instance;

        // Constructor that starts the background initialization
        public BackgroundInit(T instance, Task delay)
        {
            // Assign the instance to the private field
            this.instance = instance;

            // Start the initialization task in the background
            instanceTask = Task.Run(async () =>
            {
                // Wait until the delay task has completed
                await delay.ConfigureAwait(false);
                // Initialize the instance and wait for the initialization to complete
                return await instance.Initialize().ConfigureAwait(false);
            });
        }

        // Constructor that starts the background initialization at once
        public BackgroundInit(T instance) : this(instance, Task.CompletedTask)
        {
        }

        // Runs the initialization again on the thread pool; Instance then returns the new task
        public Task<T> ReInitialize()
        {
            instanceTask = Task.Run(() => instance.Initialize());
            return instanceTask;
        }

        // Public property to access the initialization task
        public Task<T> Instance 
        { 
            // Every caller gets the same task, created in the constructor or by ReInitialize. It may still be
            // pending, so callers must await it. If the delay task or Initialize faults, awaiting
            // this task rethrows that exception each time.
            get 
            { 
                // Initialize runs on the thread pool and starts only after the delay task
                // completes, so construction never waits for either.
                return instanceTask; 
            }
        }
    }
}
