using System.Collections.Generic;
using WelroLia;

namespace Diagnostics
{
    /// <summary>
    /// Data reported to the framework about a driver check.
    /// </summary>
    internal class DriverReport
    {
        public string description { get; set; }

        public IEnumerable<DriverInformation> missingdrivers { get; set; }

        public string DeviceType { get; set; }
    }
}
