using System;
using System.Collections.Generic;

namespace SureCheckApi.Models
{
        /// <summary>
        /// Metadata for smart check and DST runs. ProcessHDDRecord reads only Result.
        /// </summary>
        public class WinDSTMetaDataModel : ResultMetaDataModel
        {
                /// <summary>
                /// The values are fixed numeric codes. Renumbering them changes what stored JSON
                /// deserializes to.
                /// </summary>
                public enum ToolNameModel
                {
                        SmartCheck = 64,
                        ShortDST = 80,
                        LongDST = 96,
                        OptimizedDST = 112
                }

                public string HardDriveSelected { get; set; }
                public string CeementResult { get; set; }
                public string HardDriveDetected { get; set; }

                /// <summary>
                /// The exe that was used to run the command
                /// </summary>
                public string DSTCmd { get; set; }

                /// <summary>
                /// The log file for the tool 
                /// </summary>
                public string DSTLogFile { get; set; }

                /// <summary>
                /// If the framework cancelled the test
                /// </summary>
                public bool FrameworkCancelledTest { get; set; }

                /// <summary>
                /// All Hdds present are added to Dictionary list. 
                /// </summary>
                public Dictionary<int, ETD_HDDInfoModel> TestedHdds { get; set; }

                /// <summary>
                /// The index of the failing drive 
                /// </summary>
                public int FailingDriveIndex { get; set; }

                /// <summary>
                /// The firmware of the failing hard drive
                /// </summary>
                public string FailingHDDFirmware{ get; set; }

                /// <summary>
                /// The index of the failing drive 
                /// </summary>
                public string FailingHDDIndex { get; set; }

                /// <summary>
                /// The Long DST Error code of the Failing HArd drive
                /// </summary>
                public string FailingHDDLongDSTErrorCode { get; set; }

                /// <summary>
                /// The maximum LBA of the failing HDD
                /// </summary>
                public string FailingHDDMaxLBA { get; set; }

                /// <summary>
                /// Model of the failing HDD
                /// </summary>
                public string FailingHDDModelNumber { get; set; }

                /// <summary>
                /// Optimized DST error code of the failing HDD
                /// </summary>
                public string FailingHDDOptimizedDSTErrorCode { get; set; }

                /// <summary>
                /// Raw IO error code of the failing HDD
                /// </summary>
                public string FailingHDDRawIOErrorCode { get; set; }

                /// <summary>
                /// Serial number of the failing HDD
                /// </summary>
                public string FailingHDDSerialNumber { get; set; }

                /// <summary>
                /// The short DST error code of the failing HDD
                /// </summary>
                public string FailingHDDShortDSTErrorCode { get; set; }

                /// <summary>
                /// The failing HDD's smart values
                /// </summary>
                public string FailingHDDSMART { get; set; }

                /// <summary>
                /// The S.M.A.R.T error code of the failing HDD
                /// </summary>
                public string FailingHDDSMARTErrorCode { get; set; }

                /// <summary>
                /// Type of Eg; ATA of the HDD
                /// </summary>
                public string FailingHDDType { get; set; }

                /// <summary>
                /// For obtaining available Hdds in Reporting mode
                /// </summary>
                public List<Hdd> AvailableHdds { get; set; }
               
                /// <summary>
                /// For obtaining HDD for the Instance that has Error code in the metadata for Smart check 
                /// </summary>
                public Hdd InstanceToHdd { get; set; }

                /// <summary>
                /// Identifies the test instance. This meaning is assumed from the name and not
                /// verified here.
                /// </summary>
                public string Instance { get; set; }

                /// <summary>
                /// Result of Long DST 
                /// </summary>
                public string LongDSTTestResult { get; set; }

                /// <summary>
                /// Result of Optimized DST
                /// </summary>
                public string OptimizedDSTTestResult { get; set; }

                /// <summary>
                /// Result of Short DST 
                /// </summary>
                public string ShortDSTTestResult { get; set; }

                /// <summary>
                /// Result of S.M.A.R.T
                /// </summary>
                public string SmartCheckTestResult { get; set; }

                /// <summary>
                /// Name of the test
                /// </summary>
                public ToolNameModel TestName { get; set; }

                /// <summary>
                /// Only this field decides whether a smart check monitoring event is logged.
                /// </summary>
                public ETestResultModel Result { get; set; }
        }
}
