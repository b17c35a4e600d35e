using System.Diagnostics;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Utilities
{
    /// <summary>
    /// Places to store common lambda patterns
    /// </summary>
    public static class LambdaHelpers
    {
        /// <summary>
        /// Defensively runs an action and swallows all exceptions
        /// </summary>
        /// <param name="toRun"></param>
        public static void SafeLambda(Action toRun)
        {
            // Every exception is discarded, so the caller cannot tell whether toRun finished.
            try
            {
                toRun();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Manages running an arbitrary function in a task, 
        /// and blocks the function until it completes in the 
        /// maximum allowed time span, otherwise it returns 
        /// the default value passed in.
        /// </summary>
        /// <param name="func">Any arbitrary function</param>
        /// <param name="timeoutValue">Any predefined default value replicating the return type of the function</param>
        /// <param name="timeout">The maximum amount of time to wait for the function to execute before giving up</param>
        /// <returns>The function working, and only in extreme cases returning the default timeout value</returns>
        public static T RunWithTimeout<T>(Func<T> func, T timeoutValue, TimeSpan timeout)
        {
            try
            {
                // The work runs on a pool thread. On timeout it keeps running in the background
                // and its result is dropped.
                var task = Task.Run(func);

                // The cast truncates to whole milliseconds. For example, 3 seconds becomes 3000
                // ms.
                if (task.Wait((int)timeout.TotalMilliseconds))
                {
                    return task.Result;
                }
                else
                {
                    return timeoutValue;
                }
            }
            catch
            {
                // An exception thrown by func reaches here wrapped by Wait or Result, and it is
                // treated the same as a timeout.
                return timeoutValue;
            }
        }

        /// <summary>
        /// Spin locks (with a timeout) the current thread and calls its internal
        /// condition function every so often until that function returns true
        /// </summary>
        /// <param name="condition">The function to evaluate</param>
        /// <param name="timeout_milliseconds">Amount of time to wait (0 for unlimited)</param>
        /// <param name="sleep_time">Amount of time to wait between checks</param>
        public static void BlockUntilTrue(Func<bool> condition, uint timeout_milliseconds = 0, int sleep_time = 33)
        {
            var watch = Stopwatch.StartNew();
            // The condition is checked before the first sleep, so one that is already true returns
            // at once.
            while (!condition())
            {
                // A timeout of 0 never breaks, so the loop ends only when the condition becomes
                // true. The exit is silent and the caller cannot tell a timeout from success.
                if (timeout_milliseconds != 0 && watch.ElapsedMilliseconds > timeout_milliseconds)
                {
                    break;
                }
                Thread.Sleep(sleep_time);
            }
            watch.Stop();
        }
    }
}
