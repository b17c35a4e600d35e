/*
 * Runs storage diagnostics in sequence and collects their results, keeps the storage and common
 * layers logging to one file at one severity, and turns a return code into a StorageStatusId.
 * RunDiagnostics runs a caller-supplied list, while RunAllStorageDiagnostics builds its own list;
 * both await each diagnostic before starting the next. Log settings are written through the
 * BLStorData and CDXCmnData singletons, so they apply to every user of those instances.
 * MapReturnCodeToStatusId is static and is called by the native disk read-verify test to set its
 * status.
 */
using IXVEVO.CDX.Utils.MgrTran;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Tests;
using Ixvevo.Bridge.Client.SDKs.CDXConnectionSDK;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.HW.Devices.Storage;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;
using System;
using System.Collections.Generic;
using System.Management;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL
{
    public class StorageDiagnosticPackage : BaseDiagnosticPackage
    {
        #region Constructor

        public StorageDiagnosticPackage()
        {
            this.Name = "StorageDiagnosticPackage";
            this.Module = DiagnosticModule.Storage;
        }

        #endregion

        #region Properties

        private IList<IDeviceItem> StorageDeviceList { get; set; }

        #endregion

        #region Methods
        public string GetLogFileName()
        {
            // Only the storage-layer logger is queried; SetLogFileName gives both layers the same
            // name, but a name set on the common layer elsewhere is not reflected here.
            return BLStorData.GetInstance().LogOut.GetLogFileName();
        }

        public int SystemSeverityLevel()
        {
            var sl = BLStorData.GetInstance().LogOut.SystemSeverityLevel();
            // The logger's severity value is exposed as its underlying integer, the same form that
            // SetLogSeverity accepts.
            return (int)sl;
        }

        public void SetLogFileName(string inComing)
        {
            BLStorData.GetInstance().LogOut.SetLogFileName(inComing);
            // set the Common layer to use the same log file so when folks look at
            //   the results they have all the layers.
            CDXCmnData.GetInstance().LogOut.SetLogFileName(inComing);
        }

        public void SetLogSeverity(int inComing)
        {
            // Severity is applied to the storage logger first and then to the common logger, so
            // both layers filter at the same level.
            BLStorData.GetInstance().LogOut.SetLogSeverity(inComing);
            var cd = CDXCmnData.GetInstance();
            cd.LogOut.SetLogSeverity(inComing);
        }

        /// <summary>
        /// Executes a list of storage/drive related diagnostics.
        /// </summary>
        /// <returns>List of BaseDiagnosticResult</returns>
        public async Task<IList<BaseDiagnosticResult>> RunDiagnostics(IList<IStorageDiagnostic> diagnostics)
        {
            BLStorData.GetInstance().LogOut.Dbg3(0, "This function is: " + this.GetType().Name + ":" + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString(), 0.0);

            IList<BaseDiagnosticResult> result = new List<BaseDiagnosticResult>();

            // Diagnostics run one at a time in list order. If one throws, the exception leaves
            // this method and the results gathered so far are lost. An empty list gives an empty
            // result.
            foreach (IStorageDiagnostic diagnostic in diagnostics)
            {
                BaseDiagnosticResult diagnosticResult = await diagnostic.RunDiagnosticAsync();
                result.Add(diagnosticResult);
            }

            BLStorData.GetInstance().LogOut.Dbg2(555225, "Leaving this function is: " + this.GetType().Name + ":" + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString(), 0.0);

            return result;
        }

        /// <summary>
        /// Runs all storage diagnostics.
        /// </summary>
        /// <returns>List of BaseDiagnosticResult</returns>
        public async Task<IList<BaseDiagnosticResult>> RunAllStorageDiagnostics()
        {
            BLStorData.GetInstance().LogOut.Dbg3(0, "This function is: " + this.GetType().Name + ":" + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString(), 0.0);

            IList<BaseDiagnosticResult> result = new List<BaseDiagnosticResult>();
            // The list holds only the SATA SMART diagnostic, so the result has exactly one entry
            // unless that diagnostic throws.
            IList<IDiagnostic> storageDiagnostics = new List<IDiagnostic>();

            SATASmartTestDiagnostic sataSmartDiagnostic = new SATASmartTestDiagnostic();
            storageDiagnostics.Add(sataSmartDiagnostic);

            foreach (IDiagnostic diagnostic in storageDiagnostics)
            {
                BaseDiagnosticResult diagnosticResult = await diagnostic.RunDiagnosticAsync();
                result.Add(diagnosticResult);
            }

            BLStorData.GetInstance().LogOut.Dbg2(555226, "Leaving this function is: " + this.GetType().Name + ":" + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString(), 0.0);
            return result;
        }

        /// <summary>
        /// Looks up the severity name for the return code through the storage logger and folds it
        /// into a status.
        /// </summary>
        internal static StorageStatusId MapReturnCodeToStatusId(string hpReturnCode)
        {
            // Undefined is only an initial value; every branch of the switch, including default,
            // assigns Id.
            StorageStatusId Id = StorageStatusId.Undefined;
            BLStorData.GetInstance().LogOut.Dbg3(0, "This function is: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString(), 0.0);
            String strCode = BLStorData.GetInstance().LogOut.GetSeverityFromReturnCode(hpReturnCode);
            // ERROR and TEST_FAILURE both map to IssueDetected. A code whose severity is
            // CANNOT_TEST gives FixNotRun. Any severity name not listed here falls to default and
            // reports NoIssuesDetected, the same status as SIGN_OF_LIFE.
            switch ( strCode)
            {
                case "SIGN_OF_LIFE":
                    Id = StorageStatusId.NoIssuesDetected;
                    break;
                case "CANCELLED":
                    Id = StorageStatusId.Cancelled;
                    break;
                case "ERROR":
                    Id = StorageStatusId.IssueDetected;
                    break;
                case "TEST_FAILURE":
                    Id = StorageStatusId.IssueDetected;
                    break;
                case "CANNOT_TEST":
                    Id = StorageStatusId.FixNotRun;
                    break;
                default:
                    Id = StorageStatusId.NoIssuesDetected;
                    break;
            }

            BLStorData.GetInstance().LogOut.Dbg2(555227, "Leaving this function is: " + System.Reflection.MethodBase.GetCurrentMethod().Name.ToString(), 0.0);
            return Id;
        }

        internal static String GetAssemblyVersion()
        {
            // The null-conditional yields null instead of throwing when the assembly name carries
            // no version.
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version?.ToString();
        }
        #endregion
    }
}
