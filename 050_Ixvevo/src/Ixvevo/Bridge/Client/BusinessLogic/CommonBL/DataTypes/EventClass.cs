/*
 * Builds a diagnostic task summary from a CDXDataContract, a TaskResponse or another EventClass,
 * then derives an encoded pass ID or failure ID and renders every field as a text payload.
 * Constructors fill the task, timing and result fields from their source. They take machine-wide
 * values (session, BIOS vendor, family) from the CDXCmnData singleton, and the path and file
 * version from the entry assembly. Callers may then set the error code, service code and test info
 * before calling PopulatePassOrFailId. That call resolves the application name, serial number and
 * born-on date, then fills _failureId, _passId, both or neither. ConvertToEventPayload reads the
 * fields as they stand, so the IDs appear in it only if PopulatePassOrFailId ran first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using App.Resources;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using IXVEVO.Vision.Models.CDX;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes
{
    /// <summary>
    /// Holds one task's summary as strings and UTC times. Apart from the copy constructor, the only
    /// writers after construction are the Set methods and PopulatePassOrFailId.
    /// </summary>
    public class EventClass
    {
        //
        // Diagnostic pass and failure ID encoding versions
        //
        static int VERSION_INFO_NUMBER_DEVICECHECK_FAILID = 53;
        /// <summary>
        /// Each FAILID value becomes the per-application version number passed to the warranty ID
        /// encoder through WarrantyIdDiagsType.
        /// </summary>
        static int VERSION_INFO_NUMBER_TPACLIENT_FAILID = 63;
        static int VERSION_INFO_NUMBER_CDXTESTER_FAILID = 73;
        static int VERSION_INFO_NUMBER_HP_PC_HARDWARE_DIAGNOSTICS_WINDOWS_FAILID = 13;

        /// <summary>
        /// The PASSID values are strings from the string table and become the version field given
        /// to the pass ID encoder through PassIdDiagsType.
        /// </summary>
        static string VERSION_INFO_NUMBER_DEVICECHECK_PASSID = StringTable.LocalText391();
        static string VERSION_INFO_NUMBER_TPACLIENT_PASSID = StringTable.LocalText392();
        static string VERSION_INFO_NUMBER_CDXTESTER_PASSID = StringTable.LocalText393();
        static string VERSION_INFO_NUMBER_HP_PC_HARDWARE_DIAGNOSTICS_WINDOWS_PASSID = StringTable.LocalText394();

        //
        // Member variables
        //
        private DateTime _uStartTime;
        /// <summary>
        /// The stop time's year, month and day are what both encoders receive as the test date, so
        /// it must be set before PopulatePassOrFailId.
        /// </summary>
        private DateTime _uStopTime;
        /// <summary>
        /// Set only by SetSerialAndBornOnDate or copied from another instance; it feeds the
        /// warranty ID encoder.
        /// </summary>
        private string _serialNumber;

        /// <summary>
        /// Read from the file at Command, either by the copy constructor or by GetWinDiagsAppInfo;
        /// its FileVersion goes into the pass ID.
        /// </summary>
        private FileVersionInfo CallingAppInfo;
        /// <summary>
        /// Filled by SetBornonDate; its date parts go into the warranty ID, and it stays
        /// DateTime.MinValue until then.
        /// </summary>
        private DateTime _warrantyStartDate;

        private string _command = string.Empty;
        /// <summary>
        /// Key into both ID dictionaries. The non-copy constructors leave it empty, and
        /// GetWinDiagsAppInfo fills it, so a dictionary lookup made before that step finds no
        /// match.
        /// </summary>
        private string _applicationName = string.Empty;
        private string _version = string.Empty;
        private string _packageVersion = string.Empty;
        private string _sessionID = string.Empty;
        private string _family = string.Empty;
        private string _vendor = string.Empty;
        private string _taskName = string.Empty;
        private string _taskId = string.Empty;
        private string _taskVersion = string.Empty;
        private string _result = string.Empty;
        private string _passId = string.Empty;
        private string _failureId = string.Empty;
        /// <summary>
        /// Hexadecimal text: ErrorCodeAsInt and PopulateWarrantyId both parse it in base 16.
        /// </summary>
        private string _errorCode = string.Empty;
        private string _vendorCode = string.Empty;
        /// <summary>
        /// Decimal integer text; PopulatePassId gives up without a pass ID when it does not parse.
        /// </summary>
        private string _returnCode = string.Empty;
        private string _duid = string.Empty;
        private string _serviceCode = string.Empty;
        /// <summary>
        /// When true, SetDebugStatus overwrites this instance's dictionary entries for the current
        /// application. In the code here it changes only by being copied in the copy constructor.
        /// </summary>
        private bool isDebug = false;
        
        //
        // Public structure
        //
        public struct WinDiagsVersionInfo
        {
            /// <summary>
            /// Both members default to zero, and every constructor sets them to zero unless it
            /// copies them; SetWinDiagsTestInfo supplies real values.
            /// </summary>
            public int TestId; 
            public int TestType; 
        };

        // Hashtable that maps PassID information (indexer form: while the table texts are hidden
        // the keys read alike, and a repeated key keeps its last entry instead of throwing)
        private Dictionary<string, string> PassIdDiagsType = new Dictionary<string, string>
        {
            [StringTable.LocalText361()] = VERSION_INFO_NUMBER_DEVICECHECK_PASSID,
            [StringTable.LocalText295()] = VERSION_INFO_NUMBER_TPACLIENT_PASSID,
            [StringTable.LocalText296()] = VERSION_INFO_NUMBER_TPACLIENT_PASSID,
            [StringTable.LocalText362()] = VERSION_INFO_NUMBER_CDXTESTER_PASSID,
            [StringTable.LocalText363()] = VERSION_INFO_NUMBER_HP_PC_HARDWARE_DIAGNOSTICS_WINDOWS_PASSID
        };

        // Hashtable that maps FailureID information
        private Dictionary<string, int> WarrantyIdDiagsType = new Dictionary<string, int>
        {
             [StringTable.LocalText361()] = VERSION_INFO_NUMBER_DEVICECHECK_FAILID,
             [StringTable.LocalText295()] = VERSION_INFO_NUMBER_TPACLIENT_FAILID,
             [StringTable.LocalText296()] = VERSION_INFO_NUMBER_TPACLIENT_FAILID,
             [StringTable.LocalText362()] = VERSION_INFO_NUMBER_CDXTESTER_FAILID,
            [StringTable.LocalText363()] = VERSION_INFO_NUMBER_HP_PC_HARDWARE_DIAGNOSTICS_WINDOWS_FAILID
        }; 
        //
        // Member variables
        //
        private WinDiagsVersionInfo winDiagsTestInfo;

        //
        // Constructors and destructors
        //
        public EventClass()
        {
            // Only the session ID is filled; all other strings stay empty and both times stay
            // DateTime.MinValue.
            _sessionID = CDXCmnData.GetInstance().SessionID;
        }

        public EventClass(CDXDataContract inComing)
        {
            // Reads the core data of a contract. With a null argument the task fields stay empty,
            // but the session, vendor, family, command and version are still filled.
            CDXCmnData.GetInstance().LogOut.Dbg3(56031, StringTable.LocalText364(), 0.0);

            if (inComing != null)
            {
                _returnCode = inComing.CoreData.ReturnCode.ToString();
                _result = inComing.CoreData.Result;
                _uStartTime = UtilitiesHelper.ParseUTCNowTimeString(inComing.CoreData.StateInfo.StartTime);
                _uStopTime = UtilitiesHelper.ParseUTCNowTimeString(inComing.CoreData.TimeStamp);
                _taskVersion = inComing.CoreData.TaskVersion;
                // A null task ID falls back to a string table value; otherwise the ID is stored in
                // lower case.
                _taskId = inComing.CoreData.TaskID != null ? inComing.CoreData.TaskID.ToString().ToLower() : StringTable.LocalText058();
                _taskName = inComing.CoreData.TaskName;
                // Package version is the task version, a string table separator, and the fusion
                // version; a null fusion version adds nothing after the separator.
                _packageVersion = inComing.CoreData.TaskVersion + StringTable.LocalText068() + BaseDiagnosticPackage.FusionVersion?.ToString();
                if (inComing.CoreData.DeviceInfo != null)
                {
                    _duid = inComing.CoreData.DeviceInfo.DUID;
                }
                CDXCmnData.GetInstance().LogOut.Dbg2(56032, StringTable.LocalText365(), 0.0);
            }
            _sessionID = CDXCmnData.GetInstance().SessionID;
            // Any failure while reading the vendor, family, entry assembly path or file version
            // sets all four to the same string table placeholder, so construction still succeeds.
            try
            {
                _vendor = CDXCmnData.GetInstance().BIOSVendor;
                _family = CDXCmnData.GetInstance().FamilyID;

                _command = Assembly.GetEntryAssembly().Location;
                _version = FileVersionInfo.GetVersionInfo(_command).FileVersion;
                
                winDiagsTestInfo = new WinDiagsVersionInfo
                {
                    TestType = 0,
                    TestId = 0
                };
                CDXCmnData.GetInstance().LogOut.Dbg2(56033, StringTable.LocalText366(), 0.0);
            }
            catch (Exception)
            {
                _vendor = StringTable.LocalText273();
                _family = StringTable.LocalText273();
                _command = StringTable.LocalText273();
                _version = StringTable.LocalText273();
                winDiagsTestInfo = new WinDiagsVersionInfo
                {
                    TestType = 0,
                    TestId = 0
                };
            }
        }

        /// <summary>
        /// Builds the summary from a finished task response, mapping its result code to a
        /// severity-based result text.
        /// </summary>
        public EventClass(TaskResponse taskResponse)
        {
            //
            // Do the initialization
            //
            _command = string.Empty;
            _applicationName = string.Empty;
            _version = string.Empty;
            _packageVersion = string.Empty;
            _sessionID = string.Empty;
            _family = string.Empty;
            _vendor = string.Empty;
            _taskName = string.Empty;
            _taskId = string.Empty;
            _taskVersion = string.Empty;
            _result = string.Empty;
            _passId = string.Empty;
            _failureId = string.Empty;
            _errorCode = string.Empty;
            _vendorCode = string.Empty;
            _returnCode = string.Empty;
            _duid = string.Empty;
            _serviceCode = string.Empty;

            // The dictionaries are rebuilt from the same entries, so each instance starts with
            // mappings that no earlier SetDebugStatus call has changed.
            PassIdDiagsType = new Dictionary<string, string>
            {
                [StringTable.LocalText361()] = VERSION_INFO_NUMBER_DEVICECHECK_PASSID,
                [StringTable.LocalText295()] = VERSION_INFO_NUMBER_TPACLIENT_PASSID,
                [StringTable.LocalText296()] = VERSION_INFO_NUMBER_TPACLIENT_PASSID,
                [StringTable.LocalText362()] = VERSION_INFO_NUMBER_CDXTESTER_PASSID,
                [StringTable.LocalText363()] = VERSION_INFO_NUMBER_HP_PC_HARDWARE_DIAGNOSTICS_WINDOWS_PASSID
            };

            WarrantyIdDiagsType = new Dictionary<string, int>
            {
                 [StringTable.LocalText361()] = VERSION_INFO_NUMBER_DEVICECHECK_FAILID,
                 [StringTable.LocalText295()] = VERSION_INFO_NUMBER_TPACLIENT_FAILID,
                 [StringTable.LocalText296()] = VERSION_INFO_NUMBER_TPACLIENT_FAILID,
                 [StringTable.LocalText362()] = VERSION_INFO_NUMBER_CDXTESTER_FAILID,
                [StringTable.LocalText363()] = VERSION_INFO_NUMBER_HP_PC_HARDWARE_DIAGNOSTICS_WINDOWS_FAILID
            };

            if (taskResponse != null)
            {
                _returnCode = taskResponse.ResultCode.ToString();
                _duid = taskResponse.DUID;
                _serviceCode = taskResponse.ServiceCode.ToString();
                // This default text stays when the result code's severity is above eComplete.
                // Below eComplete takes one text and exactly eComplete takes another; the severity
                // is looked up separately for each comparison.
                _result = StringTable.LocalText016();
                if (CDXCmnData.GetInstance().LogOut.GetSeverityFromReturnCode(taskResponse.ResultCode) < (int)Severity.eComplete)
                {
                    _result = StringTable.LocalText367();
                }
                else if (CDXCmnData.GetInstance().LogOut.GetSeverityFromReturnCode(taskResponse.ResultCode) == (int)Severity.eComplete)
                {
                    _result = StringTable.LocalText368();
                }

                _uStartTime = taskResponse.StartTime;
                _uStopTime = taskResponse.EndTime;
                _taskVersion = taskResponse.TaskVersion;
                // Unlike the contract constructor, the test ID is not lower-cased.
                _taskId = taskResponse?.TestId.ToString() ?? StringTable.LocalText058();
                _taskName = taskResponse.Name;
                // A null response version makes the whole package version the fallback text rather
                // than a partial string.
                _packageVersion = taskResponse.Version != null ? taskResponse.Version + StringTable.LocalText068() + BaseDiagnosticPackage.FusionVersion?.ToString() : StringTable.LocalText058();
            }
            // These machine and assembly lookups are not wrapped in a try block here, so a failure
            // propagates to the caller instead of falling back to placeholders.
            _vendor = CDXCmnData.GetInstance().BIOSVendor;
            _family = CDXCmnData.GetInstance().FamilyID;
            _sessionID = CDXCmnData.GetInstance().SessionID;

            _command = Assembly.GetEntryAssembly().Location;
            _version = FileVersionInfo.GetVersionInfo(_command).FileVersion;

            winDiagsTestInfo = new WinDiagsVersionInfo
            {
                TestType = 0,
                TestId = 0
            };
        }

        /// <summary>
        /// Copies every field from another instance, including private ones such as the serial
        /// number, pass ID, failure ID and born-on date. The ID dictionaries are not copied: this
        /// instance gets fresh ones from the field initializers, while isDebug is copied and can
        /// reapply its overrides later.
        /// </summary>
        public EventClass(EventClass inComing)
        {
            //
            // Do the initialization
            //
            if (inComing != null)
            {
                _command = inComing.Command;
                _applicationName = inComing.Application;
                _version = inComing.Version;
                _packageVersion = inComing.PackageVersion;
                _sessionID = inComing.SessionID;
                // A null DUID on the source leaves this copy's DUID as an empty string.
                if (inComing.DUID != null)
                {
                    _duid = inComing.DUID;
                }
                _family = inComing.Family;
                _vendor = inComing.Vendor;
                _taskName = inComing.TaskName;
                _taskId = inComing.TaskID;
                _taskVersion = inComing.TaskVersion;
                _uStartTime = inComing.UniversalStartTime;
                _uStopTime = inComing.UniversalStopTime;
                _result = inComing.Result;
                _vendorCode = inComing.VendorCode;
                _returnCode = inComing.ReturnCode;
                _serialNumber = inComing._serialNumber;
                _passId = inComing._passId;
                _failureId = inComing._failureId;
                try
                {
                    // Version info is read again from the copied command path; if that throws,
                    // CallingAppInfo stays null.
                    CallingAppInfo = FileVersionInfo.GetVersionInfo(_command);
                }
                catch (Exception)
                {
                   // ignore
                }

                _warrantyStartDate = inComing._warrantyStartDate;
                isDebug = inComing.isDebug;
                // Test info is copied member by member, so later changes on either instance do not
                // affect the other.
                winDiagsTestInfo = new WinDiagsVersionInfo();
                winDiagsTestInfo.TestId = inComing.winDiagsTestInfo.TestId;
                winDiagsTestInfo.TestType = inComing.winDiagsTestInfo.TestType;
                _serviceCode = inComing.ServiceCode;
                _errorCode = inComing._errorCode;
            }
        }
        //
        // External Interfaces
        //

        public string Command
        {
            get { return _command; }
        }

        public string Application
        {
            get { return _applicationName; }
        }

        public string Version
        {
            get { return _version; }
        }

        public string PackageVersion
        {
            get { return _packageVersion; }
        }

        public string DUID
        {
            get { return _duid; }
        }

        public string SessionID
        {
            get { return _sessionID; }
        }

        public string Family
        {
            get { return _family; }
        }

        public string Vendor
        {
            get { return _vendor; }
        }

        public string TaskName
        {
            get { return _taskName; }
        }

        public string TaskID
        {
            get { return _taskId; }
        }

        public string TaskVersion
        {
            get { return _taskVersion; }
        }

        public DateTime UniversalStartTime
        {
            get { return _uStartTime; }
        }

        public DateTime UniversalStopTime
        {
            get { return _uStopTime; }
        }

        public string Result
        {
            get { return _result; }
        }

        public string PassID
        {
            get { return _passId; }
        }

        public string FailureID
        {
            get { return _failureId; }
        }

        public string ErrorCode
        {
            get { return _errorCode; }
        }

        /// <summary>
        /// Get the service code of the EventClass
        /// </summary>
        public string ServiceCode
        {
            get { return _serviceCode; }
        }

        /// <summary>
        /// Parses the error code as hexadecimal: "1A" gives 26. An empty string or text that does
        /// not parse, such as "zz", gives -1.
        /// </summary>
        public int ErrorCodeAsInt
        {
            get
            {
                int ret = -1;
                if (_errorCode != string.Empty)
                {
                    try
                    {
                        ret = Convert.ToInt32(_errorCode, 16);
                    }
                    catch (Exception)
                    {
                        ret = -1;
                    }
                }
                return ret;
            }
        }
        public string VendorCode
        {
            get { return _vendorCode; }
        }

        public string ReturnCode
        {
            get { return _returnCode; }
        }

        //
        //  Public Member Methods
        //
        /// <summary>
        /// Convert the task summary to event payload. The EventID would affect how the summary to be converted
        /// </summary>
        /// <param name="EventID">the EventID that decides which fields are written, such as 134 and 135</param>
        /// <returns></returns>
        public string ConvertToEventPayload(int EventID)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(StringTable.LocalText213() + _command);
            sb.AppendLine(StringTable.LocalText214() + _applicationName);
            sb.AppendLine(StringTable.LocalText215() + _version);
            if (EventID == 135)
            {
                sb.AppendLine(StringTable.LocalText216() + _packageVersion);
                sb.AppendLine(StringTable.LocalText217() + _sessionID);
            }
            sb.AppendLine(StringTable.LocalText369() + _duid);
            sb.AppendLine(StringTable.LocalText218() + _family);
            sb.AppendLine(StringTable.LocalText219() + _vendor);
            if (EventID == 135)
            {
                sb.AppendLine(StringTable.LocalText220() + _taskName);
                sb.AppendLine(StringTable.LocalText221() + _taskId);
                sb.AppendLine(StringTable.LocalText222() + _taskVersion);
            }
            else
            {
                sb.AppendLine(StringTable.LocalText370() + _taskName);
                sb.AppendLine(StringTable.LocalText371() + _taskId);
                sb.AppendLine(StringTable.LocalText372() + _taskVersion);
            }
            if (EventID == 134)
            {
                // The local-time lines use a format from the string table and the current culture.
                // The universal lines below use another format with the invariant culture, so
                // their text does not vary by machine.
                sb.AppendLine(StringTable.LocalText373() + _uStartTime.ToLocalTime().ToString(StringTable.LocalText374()));
                sb.AppendLine(StringTable.LocalText375() + _uStopTime.ToLocalTime().ToString(StringTable.LocalText374()));
            }
            sb.AppendLine(StringTable.LocalText223() + _uStartTime.ToString(StringTable.LocalText302(), System.Globalization.CultureInfo.InvariantCulture));
            sb.AppendLine(StringTable.LocalText224() + _uStopTime.ToString(StringTable.LocalText302(), System.Globalization.CultureInfo.InvariantCulture));
            sb.AppendLine(StringTable.LocalText225() + _result);
            sb.AppendLine(StringTable.LocalText226() + _passId);
            sb.AppendLine(StringTable.LocalText227() + _failureId);
            sb.AppendLine(StringTable.LocalText228() + _errorCode);
            sb.AppendLine(StringTable.LocalText376() + _serviceCode);
            if (EventID == 135)
            {
                sb.AppendLine(StringTable.LocalText229() + _vendor);
                sb.AppendLine(StringTable.LocalText230() + _returnCode);
            }
            return sb.ToString();
        }

        /*** private Methods ***/

        /// <summary>
        /// Get serial number
        /// </summary>
        private void SetSerialAndBornOnDate()
        {
            // Blocks on the async serial number lookup, so this call waits for it to finish; an
            // exception from it reaches the catch in PopulatePassOrFailId.
            _serialNumber = UtilitiesHelper.GetSerialNumberAsync().Result;
            if (_serialNumber == string.Empty)
            {
                _serialNumber = StringTable.LocalText377();
            }
            CDXCmnData.GetInstance().LogOut.Dbg2(56026, StringTable.LocalText378(), 0.0);
        }

        // Read the born on date and get the date parts
        private void SetBornonDate()
        {
            // Blocks on the async born-on date lookup in the same way; the date is logged in short
            // date form.
            _warrantyStartDate = UtilitiesHelper.GetBornOnDateAsync().Result;
            CDXCmnData.GetInstance().LogOut.Dbg2(56025, StringTable.LocalText379() + _warrantyStartDate.ToShortDateString(), 0.0);
        }

        // Create the Warranty ID by 
        // encoding the serial number, failure ID, and warranty date information
        private void PopulateWarrantyId()
        {
            // Stays -1 when the error code does not parse as hexadecimal, which then fails the
            // range check below, so no warranty ID is made.
            int failureId = -1;
            try
            {
                failureId = Int32.Parse(_errorCode, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                // On a parse failure the value -1 is passed as the log entry's ID.
                CDXCmnData.GetInstance().LogOut.Dbg2(failureId, StringTable.LocalText380() + _errorCode, 0.0);
            }
            // Accepts hex codes from 1 to FFF. For example, "1A" (26) passes and "1000" (4096) is
            // skipped. The application name must also be a key in the warranty table.
            if (failureId <= 4095 && failureId > 0 && WarrantyIdDiagsType.ContainsKey(_applicationName))
            {
                // The error code goes in through ErrorCodeAsInt, which parses the same hex text
                // again. The warranty date and the test stop date are split into year, month and
                // day.
                WarrantyIDDecodedInformation inData = new WarrantyIDDecodedInformation
                    (_serialNumber, ErrorCodeAsInt,
                    _warrantyStartDate.Year, _warrantyStartDate.Month, _warrantyStartDate.Day,
                    UniversalStopTime.Year, UniversalStopTime.Month, UniversalStopTime.Day,
                    WarrantyIdDiagsType[_applicationName]);

                // Leading and trailing NUL characters are removed from the encoder's output before
                // it is stored.
                _failureId = WarrantyIDHelper.EncodeWarrantyID(inData).Trim('\0');
                CDXCmnData.GetInstance().LogOut.Dbg2(7, StringTable.LocalText381() + _failureId, 0.0);
            }


        }

        // Create the Pass ID by 
        // encoding the test information
        private void PopulatePassId(WinDiagsVersionInfo pValue)
        {
            // For example, "0" parses and goes on to the severity check, while "abc" is logged and
            // the method returns with the pass ID unchanged.
            int returnCode = -1;
            if (!int.TryParse(_returnCode, out returnCode))
            {
                CDXCmnData.GetInstance().LogOut.Dbg2(56028, string.Format(StringTable.LocalText382(), _returnCode), 0);
                return;
            }

            // A pass ID is made only when the return code's severity is below eComplete and the
            // application name is in the pass table; otherwise the return code is logged.
            if (CDXCmnData.GetInstance().LogOut.GetSeverityFromReturnCode(returnCode) < (int)Severity.eComplete &&
                PassIdDiagsType.ContainsKey(_applicationName))
            {
                CDXCmnData.GetInstance().LogOut.Dbg2(56023, string.Format(StringTable.LocalText383(), pValue.TestType, pValue.TestId), 0);
                //
                // Call the encoder for Pass ID
                //
                PassIDDecodedInformation inData = new PassIDDecodedInformation(
                    UniversalStopTime.Year, UniversalStopTime.Month, UniversalStopTime.Day,
                    pValue.TestId, pValue.TestType,
                    CallingAppInfo.FileVersion.ToString(), PassIdDiagsType[_applicationName]);
                // NUL characters are trimmed from both ends of the encoded pass ID, as with the
                // failure ID.
                _passId = PassIDHelper.EncodePassID(inData).Trim('\0');
                CDXCmnData.GetInstance().LogOut.Test1(56022, string.Format(StringTable.LocalText384(), _passId), 0);

            }else
            {
                CDXCmnData.GetInstance().LogOut.Dbg2(56027, string.Format(StringTable.LocalText385(), returnCode), 0);
            }
        }

        //
        // Set the ErrorCode string
        //
        public void SetErrorCode(string errorcode)
        {
            _errorCode = errorcode;
        }
        //
        // Set the ServiceCode string
        //
        public void SetServiceCode(string servicecode)
        {
            _serviceCode = servicecode;
        }
        //
        // Set the test information
        //
        public void SetWinDiagsTestInfo(WinDiagsVersionInfo Testinfo)
        {
            // Only the two members are copied into the existing struct; the values are read when
            // PopulatePassOrFailId runs.
            winDiagsTestInfo.TestId = Testinfo.TestId;
            winDiagsTestInfo.TestType = Testinfo.TestType;
        }

        //
        // Populate pass or failure ID
        //
        public void PopulatePassOrFailId()
        {
            // Runs the ID steps in a fixed order. GetWinDiagsAppInfo first sets the application
            // name and CallingAppInfo that both encoders use. The serial number and born-on date
            // come next, and SetDebugStatus must run before either encoder because it changes the
            // table values they read.
            CDXCmnData.GetInstance().LogOut.Dbg3(56020, StringTable.LocalText386() + MethodBase.GetCurrentMethod().Name, 0);
            //
            // Get the application info
            //
            GetWinDiagsAppInfo();
            // An exception in any step skips the remaining steps and is logged with its message;
            // IDs set by earlier steps are kept.
            try
            {
                SetSerialAndBornOnDate();
                SetBornonDate();

                //
                // Set the whether debug mode set.
                //
                SetDebugStatus();
                //
                // Populate the FailureIDData
                //
                PopulateWarrantyId();
                //
                // Populate the pass ID from the test information
                //
                PopulatePassId(winDiagsTestInfo);
                CDXCmnData.GetInstance().LogOut.Dbg2(56030, StringTable.LocalText387(), 0);

            }
            catch (System.Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(56021, StringTable.LocalText388() + MethodBase.GetCurrentMethod().Name + StringTable.LocalText022() + ex.Message, 0);
            }
        }

        /// <summary>
        /// In debug mode, the current application's warranty entry becomes 1 and its pass entry
        /// becomes a string table value. This changes only this instance's dictionaries, and only
        /// for names already in them.
        /// </summary>
        private void SetDebugStatus()
        {
            if (isDebug)
            {
                if (WarrantyIdDiagsType.ContainsKey(_applicationName))
                {
                    WarrantyIdDiagsType[_applicationName] = 1;
                }
                if (PassIdDiagsType.ContainsKey(_applicationName))
                {
                    PassIdDiagsType[_applicationName] = StringTable.LocalText389();
                }
            }
        }
        //
        // Get the Windows diags app info
        //
        private void GetWinDiagsAppInfo()
        {
            //
            //  Get the Windows diags info
            //
            try
            {
                CallingAppInfo = FileVersionInfo.GetVersionInfo(Command);
                //
                //  Get the Application name
                //
                int lIndex = -1;
                // Looks for the last match of a separator from the string table in the command
                // path. The application name is everything after the match's first character: a
                // match at index 10 in a 20-character path gives Substring(11, 9), the last 9
                // characters.
                lIndex = (int)Command.LastIndexOf(StringTable.LocalText299());
                if (lIndex != -1)
                {
                    _applicationName = Command.Substring(lIndex + 1, Command.Length - lIndex - 1);
                }
                else
                {
                    // No separator found gives a fixed fallback name, which the ID dictionaries
                    // use as their key like any other name.
                    _applicationName = StringTable.LocalText377();
                }
                CDXCmnData.GetInstance().LogOut.Dbg2(56029, StringTable.LocalText390() + _applicationName, 0);

            }
            catch (Exception)
            {
                // A failure to read version info also sets the fallback name, and CallingAppInfo
                // keeps whatever value it had before.
                _applicationName = StringTable.LocalText273();
            }
        }

    }
}
