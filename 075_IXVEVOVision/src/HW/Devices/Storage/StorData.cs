using System;
using IXVEVO.Vision.HW.Cntrl;
using IXVEVO.Vision.Utils.Logging;

namespace IXVEVO.Vision.HW.Devices.Storage
{
    /// <summary>
    /// Provides shared storage helpers and the storage controller as a singleton.
    /// </summary>
    public class StorData
    {
        /// <summary>
        /// The logger instance for logging storage-related events.
        /// </summary>
        private ILogger LogOut;

        /// <summary>
        /// The controller instance for managing storage operations.
        /// </summary>
        private IControllerProvider controller = new ControllerProvider(ac.ad.P());

        /// <summary>
        /// Initializes a new instance of the StorData class.
        /// </summary>
        private StorData()
        {
            // Runs once, from the static field initializer, so the log location is fixed for the
            // whole process.
            LogOut = new LoggerEngine(ac.ad.p(), Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + ac.ad.Q(), 0);
        }

        /// <summary>
        /// Static instance of the StorData class.
        /// </summary>
        private static StorData moduleData = new StorData();

        /// <summary>
        /// Gets the singleton instance of the StorData.
        /// </summary>
        /// <returns>The singleton instance of the StorData.</returns>
        public static StorData GetInstance()
        {
            // Every caller gets the same instance, so a controller set through CurrentController
            // is seen by all callers.
            return moduleData;
        }

        /// <summary>
        /// Gets or sets the current controller being used for storage operations.
        /// </summary>
        internal IControllerProvider CurrentController
        {
            get
            {
                return controller;
            }

            // The controller can be swapped at any time; later callers see the new one, with no
            // locking around the swap.
            set
            {
                controller = value;
            }
        }

        /// <summary>
        /// Converts a string to an integer.
        /// </summary>
        /// <param name="inComing">The string to be converted.</param>
        /// <returns>The converted integer value, or -1 if the conversion fails.</returns>
        public int ConvertToInt(string inComing)
        {
            // Returns -1 for null-free unparsable input; callers cannot tell a stored -1 from a
            // failed parse.
            int returnValue = -1;
            try
            {
                // Convert.ToInt32 returns 0 for a null string, so a missing value reads as 0, not
                // -1.
                returnValue = Convert.ToInt32(inComing);
            }
            catch
            {
                // Format and overflow errors both land here; for example "abc" and "99999999999"
                // both return -1.
                returnValue = -1;
            }
            return returnValue;
        }

        /// <summary>
        /// Converts a string to a boolean value.
        /// </summary>
        /// <param name="inComing">The string to be converted.</param>
        /// <returns>The converted boolean value, or false if the conversion fails.</returns>
        public bool ConvertToBool(string inComing)
        {
            bool retValue = false;
            try
            {
                // Convert.ToBoolean accepts only "True" or "False" in any case; null gives false
                // without throwing.
                retValue = Convert.ToBoolean(inComing);
            }
            catch
            {
                // Any other text, such as "1" or "yes", is treated as false rather than raising an
                // error.
                retValue = false;
            }
            return retValue;
        }
    }
}
