/*
 * Bundles one test run's time stamp, name, id, version, return code, message and result with
 * optional device and software descriptors in one mutable record. Any property can be set after
 * construction.
 */
using Ixvevo.Bridge.Client;
using Ixvevo.Bridge.Logging;

namespace App.Diagnostics
{
    class TestRecord
    {
        /// <summary>
        /// internal common convenience constructor
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <param name="testName"></param>
        /// <param name="testID"></param>
        /// <param name="testVersion"></param>
        /// <param name="returnCode"></param>
        /// <param name="returnMessage"></param>
        /// <param name="result"></param>
        internal TestRecord(string timeStamp = "", string testName = "", string testID = "", string testVersion = "",
            int returnCode = -1, string returnMessage = "",string result = "",  DeviceDescriptor deviceInfo = null, SoftwareDescriptor softwareInfo = null)
        {

            this.TimeStamp = timeStamp;
            this.TestName = testName;
            this.TestID = testID;
            this.TestVersion = testVersion;
            // An omitted returnCode defaults to -1, not 0. A record built without a code therefore
            // holds a different value from one that was given 0.
            this.ReturnCode = returnCode;
            this.ReturnMessage = returnMessage;
            this.Result = result;
            // DeviceInfo and SoftwareInfo default to null, while every string field defaults to
            // empty. Code reading a record must check these two before using them.
            this.DeviceInfo = deviceInfo;
            this.SoftwareInfo = softwareInfo;
        }

        /// <summary>
        /// TimeStamp is plain text: nothing here gives it a format or checks it.
        /// </summary>
        public string TimeStamp { get; set; }
        public string TestName { get; set; }

        public string TestID { get; set; }

        public string TestVersion { get; set; }

        public int ReturnCode { get; set; }

        public string ReturnMessage { get; set; }

        public string Result { get; set; }

        public DeviceDescriptor DeviceInfo { get; set; }

        public SoftwareDescriptor SoftwareInfo { get; set; }
    }
}
