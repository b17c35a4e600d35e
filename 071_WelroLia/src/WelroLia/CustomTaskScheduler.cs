using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace WelroLia
{
    /// <summary>
    /// Provides a task scheduler that dedicates a fixed set of threads for running
    /// tasks and exposes the tasks queued to it.
    /// </summary>
    public sealed class CustomTaskScheduler : TaskScheduler, IDisposable
    {
        /// <summary>
        /// Collection holding onto all of the queued tasks, to be consumed
        /// by the threads for the scheduler.
        /// </summary>
        private BlockingCollection<Task> tasksCollection = new BlockingCollection<Task>();

        /// <summary>
        /// The dedicated threads started by this scheduler.
        /// </summary>
        private readonly List<Thread> threads = new List<Thread>();

        /// <summary>
        /// Starts numThreads dedicated threads at the given priority; with zero or a negative count
        /// no thread is started and queued tasks never run.
        /// </summary>
        public CustomTaskScheduler(int numThreads = 8, ThreadPriority priority = ThreadPriority.Normal)
        {
            for (int i = 0; i < numThreads; i++)
            {
                var thread = new Thread(new ThreadStart(Execute));
                thread.IsBackground = true;
                threads.Add(thread);
                if (!thread.IsAlive)
                {
                    thread.Priority = priority;
                    thread.Start();
                }
            }
        }

        private void Execute()
        {
            // All of the threads loop forever waiting for new items to consume.
            foreach (var task in tasksCollection.GetConsumingEnumerable())
            {
                // Runs the task on this dedicated thread; its outcome is kept on the Task itself,
                // so the loop keeps consuming.
                TryExecuteTask(task);
            }
        }

        /// <summary>
        /// Gets all of the tasks that are queued in the collections.
        /// </summary>
        protected override IEnumerable<Task> GetScheduledTasks()
        {
            // A snapshot copy, so the caller can enumerate while worker threads keep taking items.
            return tasksCollection.ToArray();
        }

        protected override void QueueTask(Task task)
        {
            if (task != null)
            {
                // A null task is ignored instead of being added.
                tasksCollection.Add(task);
            }
        }

        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            // Declining inline execution keeps every task on one of this scheduler's own threads.
            return false;
        }

        private void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            // Ending adding lets GetConsumingEnumerable finish once the queue is empty, so the
            // worker loops can end.
            tasksCollection.CompleteAdding();
            bool onWorker = false;
            foreach (var thread in threads)
            {
                if (thread == Thread.CurrentThread)
                    onWorker = true;
                else
                    thread.Join();
            }
            if (!onWorker)
                tasksCollection.Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
