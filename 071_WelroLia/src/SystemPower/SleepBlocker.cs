namespace SystemPower
{
    using System;
    using System.Runtime.InteropServices;

    static class SleepBlocker
    {
        /// <summary>
        /// Enables an application to inform the system that it is in use, thereby preventing the system from entering sleep
        /// or turning off the display while the application is running.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetThreadExecutionState", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern ExecutionStateFlags SetThreadExecutionState(ExecutionStateFlags esFlags);

        /// <summary>
        /// Forces a system to stay on, resetting the idle timeout.
        /// </summary>
        public static void PreventSleep()
        {
            // EsContinuous keeps the request in force until the next call on this thread, rather
            // than only resetting the idle timer once.
            SetThreadExecutionState(ExecutionStateFlags.EsContinuous | ExecutionStateFlags.EsSystemRequired);
        }

        /// <summary>
        /// Allows a system to fall asleep again
        /// </summary>
        public static void AllowSleep()
        {
            // EsContinuous alone clears the earlier system-required request; call it from the same
            // thread that called PreventSleep.
            SetThreadExecutionState(ExecutionStateFlags.EsContinuous);
        }

        [FlagsAttribute]
        private enum ExecutionStateFlags : uint
        {
            EsSystemRequired = 0x00000001,
            /// <summary>
            /// Not used here, so the display may still turn off while sleep is blocked.
            /// </summary>
            EsDisplayRequired = 0x00000002,
            EsContinuous = 0x80000000,
            EsAwaymodeRequired = 0x00000040
        }
    }
}
