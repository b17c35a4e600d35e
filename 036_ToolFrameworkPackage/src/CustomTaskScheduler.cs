/*
 * Runs queued tasks on a fixed set of dedicated background threads that all pull from one shared
 * blocking queue. QueueTask feeds the queue, and each worker loops in ExecuteTasks until the queue
 * is completed or the disposed flag is set. Dispose sets the flag, completes the queue, waits
 * briefly for each worker and then disposes the queue.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace ToolFrameworkPackage {
    public sealed class CustomTaskScheduler : TaskScheduler, IDisposable {
        /// <summary>
        /// Volatile so that workers and QueueTask callers see the flag set by Dispose without
        /// taking the lock.
        /// </summary>
        private volatile bool isDisposed;
        private readonly BlockingCollection<Task> tasksCollection = new BlockingCollection<Task>();
        private readonly List<Thread> threads = new List<Thread>();

        /// <summary>
        /// With numThreads of zero or less no worker starts, so queued tasks are never run.
        /// </summary>
        public CustomTaskScheduler(int numThreads = 8, ThreadPriority priority = ThreadPriority.Normal) {
            for (var i = 0; i < numThreads; i++) {
                var thread = new Thread(ExecuteTasks) {
                                                          Priority = priority,
                                                          IsBackground = true,
                                                          Name = $"STATaskScheduler Thread {i + 1}"
                                                      };
                threads.Add(thread);
                thread.Start();
            }
        }

        private void ExecuteTasks() {
            try {
                // Blocks until a task arrives; the loop ends once CompleteAdding has been called
                // and the queue is empty.
                foreach (var task in tasksCollection.GetConsumingEnumerable()) {
                    // Once Dispose sets the flag, a worker stops after its current task and leaves
                    // any still-queued tasks unrun.
                    if (isDisposed) {
                        break;
                    }

                    TryExecuteTask(task);
                }
            } catch (ObjectDisposedException) {
                // 正常关闭，忽略
            } catch (InvalidOperationException) when (isDisposed) {
                // 正常关闭，忽略
            }
        }

        protected override IEnumerable<Task> GetScheduledTasks() {
            try {
                return tasksCollection.ToArray();
            } catch (ObjectDisposedException) {
                return Array.Empty<Task>();
            }
        }

        protected override void QueueTask(Task task) {
            if (task == null) {
                throw new ArgumentNullException(nameof(task));
            }

            if (isDisposed) {
                throw new ObjectDisposedException(nameof(CustomTaskScheduler));
            }

            // If Dispose completes the queue between the flag check and this Add, Add throws
            // InvalidOperationException, which is reported as ObjectDisposedException.
            try {
                tasksCollection.Add(task);
            } catch (InvalidOperationException ex) when (isDisposed) {
                throw new ObjectDisposedException(nameof(CustomTaskScheduler), ex);
            }
        }

        /// <summary>
        /// Returning false keeps every task off the thread that waits on it, so tasks run only on
        /// the workers.
        /// </summary>
        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued) {
            // 不支持内联执行
            return false;
        }

        public void Dispose() {
            if (isDisposed) {
                return;
            }

            // The flag is checked again under the lock so that concurrent Dispose calls run the
            // shutdown only once.
            lock (threads) {
                if (isDisposed) {
                    return;
                }

                isDisposed = true;
                try {
                    tasksCollection.CompleteAdding();

                    foreach (var thread in threads) {
                        try {
                            // Each worker gets up to one second, so with 8 threads Dispose can
                            // wait about eight seconds before disposing the queue.
                            thread.Join(1000); // 设置超时
                        } catch (ThreadStateException) {
                            // 线程已经停止，忽略
                        }
                    }
                } finally {
                    tasksCollection.Dispose(); // 确保资源释放
                    GC.SuppressFinalize(this);
                }
            }
        }
    }
}
