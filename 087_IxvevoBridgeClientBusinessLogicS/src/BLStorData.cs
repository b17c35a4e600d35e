/*
 * Keeps one process-wide store for the storage business logic: a logger set up in the private
 * constructor, plus the contract lists and flags that MSRequestHndlr reads and rewrites. The
 * single instance is built by a static field initializer and reached through GetInstance, so every
 * caller shares the same lists and flags. TaskDriveListDataLock is a plain flag. Callers set it
 * before touching TaskDriveList and clear it afterwards; this class does not enforce that order
 * itself.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL
{
    #region Using Directives

    using Localization;
    using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
    using DataTypes;
    using IXVEVO.Vision.Models.CDX;
    using IXVEVO.Vision.Utils.Logging;
    using System.Collections.Generic;
    #endregion // Using Directives

    public class BLStorData
        {
        #region class member Declarations

        /// <summary>Id of the ATA firmware (DST) diagnostic the legacy requests carry.</summary>
        public const string ATA_FIRMWARE_DIAG_GUID = "6b856d5a-5c04-5b91-8d2b-4208a581164b";

        private ILogger logOut;
        public LogItem ResultItem;
        internal IList<CDXDataContract> TaskReturnList { get; set; } = new List<CDXDataContract>();
        internal IList<CDXDataContract> TaskDriveList { get; set; } = new List<CDXDataContract>();
        internal CDXDataContract[] InternalListPasser { get; set; } = new CDXDataContract[0];

        #endregion //class member Declarations

        #region Constructor Section
        private BLStorData()
            {
            logOut = new LoggerEngine(StringResources.GetString96(), Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.UtilitiesHelper.LogFileNamePath(), RtnCdCDXBLMStor.Code);
            ResultItem = new LogItem();
            // The logger is first built with its own name, path and code, and then takes the file
            // name and severity of the common data's logger. CDXCmnData must therefore be usable
            // when this instance is first built.
            logOut.SetLogFileName(CDXCmnData.GetInstance().LogOut.GetLogFileName());
            logOut.SetLogSeverity(CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
            }
        #endregion // Constructor Section

        #region Global FUnctions

        /// <summary>
        /// Hands back the instance made by the static initializer; nothing is created lazily here.
        /// </summary>
        public static BLStorData GetInstance()
            {
            return moduleData;
            }
        #endregion // Global FUnctions

        #region Properties

        public ILogger LogOut
            {
            get
                {
                try
                    {
                    return logOut;
                    }
                catch
                    {
                    return new LoggerEngine(StringResources.GetString96(), Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.UtilitiesHelper.LogFileNamePath(), RtnCdCDXBLMStor.Code);
                    }
                }
            }

        internal bool DataForLogsReady { get; set; }

        /// <summary>
        /// Every caller that sets this flag must set it back to false, because the other callers in
        /// MSRequestHndlr wait until it reads false.
        /// </summary>
        internal bool TaskDriveListDataLock { get; set; }

        /// <summary>
        /// No code shown here reads or writes TotalDriveTaskCount or CurrentDriveIndex; callers
        /// keep them.
        /// </summary>
        internal int TotalDriveTaskCount { get; set; }

        internal int CurrentDriveIndex { get; set; }

        internal bool LaunchInternalListModified { get; set; }
        #endregion // Properties

        #region Public Methods

        /// <summary>
        /// Replaces the array with a new one holding count null entries. Earlier contents are
        /// dropped, not carried over, and a negative count throws OverflowException.
        /// </summary>
        internal void ResizeInternalList(int count)
            {
            InternalListPasser = new CDXDataContract[count];
            }

        #endregion // Public Methods

        #region Private Methods
        /// <summary>
        /// This is the only place a BLStorData is created, because the constructor is private.
        /// </summary>
        private static BLStorData moduleData = new BLStorData();
        #endregion // Private Methods
        }
}
