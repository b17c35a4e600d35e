using Ixvevo.Bridge.Client;
using Ixvevo.Bridge.Logging;

namespace App.Diagnostics
{
    /// <summary>
    /// Top-level object serialized as the inputData payload of a test command.
    /// </summary>
    class TestRequest
    {

        /// <summary>
        /// Internal common convenience constructor.
        /// </summary>
        /// <param name="coreData"></param>
        /// <param name="desiredResolution"></param>
        internal TestRequest(TestRecord coreData = null, string desiredResolution = "")
        {
            // Both values are stored unchecked. CoreData may be null.
            this.CoreData = coreData;
            this.DesiredResolution = desiredResolution;
        }

        /// <summary>
        /// Core data includes test result, product name, device info, etc.
        /// </summary>
        public TestRecord CoreData { get; set; }

        /// <summary>
        /// The helper fills this with SoftwareDescriptor.ProductName, which is empty by default.
        /// </summary>
        public string DesiredResolution { get; set; }
    }
}
