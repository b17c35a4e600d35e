/*
 * Converts a diagnostic's internal result code into a ReturnCode whose Code is a severity digit, a
 * splitter and an external code. The entries come from XML return-code files read through
 * ReturnCodeParser: a generic SDK file that is always loaded, and a per-module component file and
 * internal file that are loaded only when a module is given. GetReturnCode(string) translates the
 * code through a supplied internal-to-external dictionary. GetReturnCodeforTest instead reads the
 * code given to the constructor, checks its leading digit, and then hands off to a private helper
 * chosen by the test name. Any path that ends with no usable code falls back to the generic
 * unrecoverable-error entry with Warning severity.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using App.Resources;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using CommonConstants = Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.Constants.Constants;
using IXVEVO.CDX.Utils.MgrTran;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes
{
    /// <summary>
    /// Two lookup styles share this class: dictionary-driven mapping for instances built with a
    /// map, and test-name-driven mapping for instances built with a single internal code. Each
    /// lookup starts from a ReturnCode carrying DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE, and that code
    /// is what marks a lookup as failed.
    /// </summary>
    public class ReturnCodeMapper : IReturnCodeMapper
    {
        #region Member Variables

        /// <summary>
        /// Each mapper creates its own translation manager, which localizes the description, action
        /// and reason texts at the end of GetReturnCodeforTest.
        /// </summary>
        private TranslationManager translationManager = new TranslationManager();

        /// <summary>
        /// Only the string constructor sets this. The dictionary constructor leaves it null, so the
        /// test-name helpers, which all read it, depend on the string constructor.
        /// </summary>
        protected string m_internalCode;

        /// <summary>
        /// Per-module parsers. They are null when the module is DiagnosticModule.Undefined, so
        /// every helper that calls m_componentList needs an instance built with a real module.
        /// </summary>
        protected ReturnCodeParser m_componentList;
        /// <summary>
        /// Always loaded, whatever the module. It holds the shared pass, warning and
        /// unrecoverable-error entries that the fallbacks use.
        /// </summary>
        protected ReturnCodeParser m_genericList;
        protected ReturnCodeParser m_internalComponentList;

        /// <summary>
        /// Keys are internal codes and values are external codes looked up in the component file,
        /// then in the generic file. Only the dictionary constructor sets it.
        /// </summary>
        protected Dictionary<string, string> m_internalExternalMap;
        const string CDX_SDK_TEAM_CODE = "08";
        /// <summary>
        /// The module enum's name is prepended to this suffix, so a member named X loads
        /// X_Return_Codes.xml.
        /// </summary>
        const string CDX_RETURN_CODE_XML_NAME = "_Return_Codes.xml";
        /// <summary>
        /// Same naming rule as the component file. This file is consulted only for the severity of
        /// an internal code.
        /// </summary>
        const string CDX_INTERNAL_RETURN_CODE_XML_NAME = "_Internal_Return_Codes.xml";

        #endregion

        /// <summary>
        /// Use this constructor for GetReturnCodeforTest, which matches patterns against the stored
        /// internal code. The default Undefined module skips both per-module files.
        /// </summary>
        public ReturnCodeMapper(string internalCode, DiagnosticModule module = DiagnosticModule.Undefined)
        {
            m_internalCode = internalCode;
            
            if (module != DiagnosticModule.Undefined)
            {
                // The file name comes from the enum member's ToString, so renaming a
                // DiagnosticModule member changes which XML file is read.
                string strCompXML = module.ToString() + CDX_RETURN_CODE_XML_NAME;
                this.m_componentList = new ReturnCodeParser(strCompXML);

                strCompXML = module.ToString() + CDX_INTERNAL_RETURN_CODE_XML_NAME;
                this.m_internalComponentList = new ReturnCodeParser(strCompXML);
            }

            // Loaded last and unconditionally, so the generic fallbacks work even for an Undefined
            // module.
            this.m_genericList = new ReturnCodeParser(CommonConstants.CDX_SDK_RETURN_CODE_XML_NAME);

        }
        /// <summary>
        /// Use this constructor for GetReturnCode(string). It stores the map by reference, so later
        /// changes to the caller's dictionary change the results.
        /// </summary>
        public ReturnCodeMapper(Dictionary<string, string> internalExternalMap, DiagnosticModule module = DiagnosticModule.Undefined)
        {
            if (module != DiagnosticModule.Undefined)
            {
                string strCompXML = module.ToString() + CDX_RETURN_CODE_XML_NAME;
                this.m_componentList = new ReturnCodeParser(strCompXML);

                strCompXML = module.ToString() + CDX_INTERNAL_RETURN_CODE_XML_NAME;
                this.m_internalComponentList = new ReturnCodeParser(strCompXML);
            }

            this.m_genericList = new ReturnCodeParser(CommonConstants.CDX_SDK_RETURN_CODE_XML_NAME);
            // A null map is allowed. GetReturnCode then returns the unknown-error code right away.
            m_internalExternalMap = internalExternalMap;

        }

        /// <summary>
        /// Numeric view of the internal code for derived mappers. It gives -1 when the code is
        /// empty or cannot be parsed.
        /// </summary>
        protected int InternalCodeAsInt
        {
            get
            {
                int internalAsInt = -1;
                // An empty code skips parsing and keeps the -1 sentinel.
                if (m_internalCode != string.Empty)
                {
                    try
                    {
                        // Convert.ToInt32 throws on non-digits ("12a") and on values past
                        // Int32.MaxValue ("99999999999"). Both end up in the catch below.
                        internalAsInt = Convert.ToInt32(m_internalCode);
                    }
                    catch
                    {
                        internalAsInt = -1;//If we can't parse the supplied code, return the error return code
                    }
                   
                }

                return internalAsInt;
           }
        }

        //New way to do this is to use the Internal_Return_Codes XML file for every diag 
        public virtual ReturnCode GetReturnCode(string internalcode)
        {
            // Default result when no mapping applies. Every text field carries the unknown-error
            // message.
            ReturnCode rc = new ReturnCode(Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR);

            // The internal entry is read only for its severity, which is applied to the external
            // code below. With an Undefined module there is no internal file, so it stays null.
            ReturnCode intermRC = this.m_internalComponentList?.GetReturnForCode(internalcode);

            // A null map returns the plain unknown-error code before the unrecoverable-error
            // fallback, so the result differs from the one for a code that is merely absent.
            if (m_internalExternalMap == null)
                return rc;

            // When the key is missing, rc keeps the unknown-error code, and the block below
            // replaces it.
            if (m_internalExternalMap.ContainsKey(internalcode))
            {
                // Component entries take precedence. The generic file is searched only when the
                // component file reports the unknown-error code for that external code.
                rc = m_componentList.GetReturnForCode(m_internalExternalMap[internalcode]);
                
                if (rc.Code == Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE)
                {
                    rc = m_genericList.GetReturnForCode(m_internalExternalMap[internalcode]);
                }

                // The severity text from the internal file, for example "2", goes through
                // Convert.ToInt16 and is cast to ReturnCodeSeverity, then prefixed to the external
                // code by BuildBusinessLogicCode.
                rc.Code = BuildBusinessLogicCode(rc.Code, (ReturnCodeSeverity)Convert.ToInt16(intermRC.Severity));
            }

            // If the internal code didn't map to a factory code see if it maps to an SDK code (this is mostly for handling CDX_SDK_INTERNAL_ERROR)
            if (rc == null || rc.Code == Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE)
            {
                // Covers both a missing key and an external code found in neither file. Both
                // become the generic unrecoverable error with Warning severity.
                rc = m_genericList.GetReturnForCode(Constants.Constants.CDX_SDK_UNRECOVERABLE_ERROR);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Warning);
            }

            return rc;
        }

        /// <summary>
        /// This is the legacy path: it maps by matching test names and internal-code patterns
        /// rather than by the internal XML file.
        /// </summary>
        [Obsolete("Do not further extend the switch case conditions in this.  Instead create a specialized mapper that inherits from this. See HDDCodeMapper.cs in the storageBL as an example")]
        public ReturnCode GetReturnCodeforTest(string testName)
        {
            // Starts as the unknown-error code. A test name that matches no branch below leaves it
            // unchanged, and the final fallback then replaces it.
            ReturnCode rc = new ReturnCode(Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, StringTable.LocalText502(),
                                            StringTable.LocalText503(), StringTable.LocalText504(),
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR);

            // Strips any qualifying prefix. For "A.B.Test", lastDotIndex is 3 and Substring(4, 8 -
            // 3 - 1) gives "Test". With no dot, LastIndexOf returns -1 and Substring(0, Length)
            // keeps the whole name.
            int lastDotIndex = testName.LastIndexOf('.');
            testName = testName.Substring(lastDotIndex + 1, (testName.Length - lastDotIndex - 1));

            // The leading-digit checks run before the test-name dispatch, so any all-digit code
            // starting with 0 (for example "0123") is a pass for every test. It is returned
            // without translation.
            if (System.Text.RegularExpressions.Regex.IsMatch(m_internalCode, "^0[0-9]*$"))
            {
                rc = m_genericList.GetReturnForCode(Constants.Constants.CDX_PASS_RESULT);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Pass);
                return rc;
            }

            // Likewise, an all-digit code starting with 1 is a generic warning for every test.
            // Codes with any non-digit character fail both patterns and go on to the dispatch.
            if (System.Text.RegularExpressions.Regex.IsMatch(m_internalCode, "^1[0-9]*$"))
            {
                rc = m_genericList.GetReturnForCode(Constants.Constants.CDX_WARNING_RESULT);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Warning);
                return rc;
            }

            // Test names are compared by exact, case-sensitive string equality with StringTable
            // values after the prefix is stripped. The first matching branch wins.
            if (testName == StringTable.LocalText285())
            {
                rc = GetNoMicRC();
            }
            else if (testName == StringTable.LocalText284())
            {
                rc = GetBuiltInTestRC();
            }
            else if (testName == StringTable.LocalText287())
            {
                rc = GetOverallGenericAudioSubsystemRC();
            }
            else if (testName == StringTable.LocalText288())
            {
                rc = GetBatteryPowerManagementRC();
            }
            else if (testName == StringTable.LocalText289())
            {
                rc = GetAudioFormatDescriptorRC();
            }
            else if (testName == StringTable.LocalText516())
            {
                rc = GetProcessorPerformanceTestRC();
            }
            else if (testName == StringTable.LocalText518())
            {
                rc = GetFanSpeedControlTestRC();
            }
            else if (testName == StringTable.LocalText507() || testName == StringTable.LocalText510()
                || testName == StringTable.LocalText512() || testName == StringTable.LocalText517()
                || testName == StringTable.LocalText519() || testName == StringTable.LocalText521()
                || testName == StringTable.LocalText522())
            {
                // Seven test names share this helper. It returns null when the code matches none
                // of its patterns, and the null check below handles that.
                rc = GetComponentTestRC();
            }
            else if (testName == StringTable.LocalText282())
            {
                rc = GetProcessorCPUSubsystemTestRC();
            }
            else if (testName == StringTable.LocalText515())
            {
                rc = GetProcessorSubsystemTestModuleRC();
            }
            else if (testName == StringTable.LocalText283())
            {
                rc = GetSpeakerPlaybackAudibiltyRC();
            }
            else if (testName == StringTable.LocalText523())
            {
                rc = GetCPUPerformanceTestRC();
            }
            else if (testName == StringTable.LocalText524())
            {
                rc = GetOverallPerformanceTestVideo();
            }
            else if (testName == StringTable.LocalText520())
            {
                rc = GetLowOrNoResolutionRC();
            }
            else if (testName == StringTable.LocalText513() || testName == StringTable.LocalText514()
                || testName == StringTable.LocalText525() || testName == StringTable.LocalText526()
                || testName == StringTable.LocalText529() || testName == StringTable.LocalText530()
                || testName == StringTable.LocalText531())
            {
                // The stripped test name is passed on because GetTestSpecificRC picks the pass
                // pattern and error entry per name.
                rc = GetTestSpecificRC(testName);
            }
            else if (testName == StringTable.LocalText508() || testName == StringTable.LocalText509()
                || testName == StringTable.LocalText511() || testName == StringTable.LocalText527())
            {
                rc = GetProcessorMemorySubsystemTestRC();
            }
            else if (testName == StringTable.LocalText528())
            {
                rc = GetCameraFWPassFailRC();
            }

            //PERFORM LAST MINUTE CHECKS! Maintain care here. Do not alter the order of the checks
            if (rc == null || rc.Code.Length == 0 || rc.Code == Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE)
            {
                rc = m_genericList.GetReturnForCode(Constants.Constants.CDX_SDK_UNRECOVERABLE_ERROR);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Warning);
            }

            //Get Localized Versions of Description Messages
            rc.ErrorDescription = translationManager.GetDisplayMessage(rc.ErrorDescription);
            rc.ErrorAction = translationManager.GetDisplayMessage(rc.ErrorAction);
            rc.ErrorReason = translationManager.GetDisplayMessage(rc.ErrorReason);
            return rc;
        }

        /// <summary>
        /// Joins the numeric severity, the splitter and the external code, then requires exactly
        /// nine characters. With a one-digit severity and a one-character splitter, only a
        /// seven-character code passes; any other total gives string.Empty.
        /// </summary>
        public string BuildBusinessLogicCode(string code, ReturnCodeSeverity severity)
        {
            string finalCode = "";

            // The enum is cast to int before ToString, so the numeric value is used rather than
            // the member name.
            finalCode = ((int)(severity)).ToString() +
                                CommonConstants.CDX_SYS_CODE_SPLITTER +
                                 code;

            if (finalCode.Length != 9)
            {
                // Callers store this empty string in rc.Code. Only GetReturnCodeforTest's length
                // check turns it into the fallback.
                return string.Empty;
            }

            return finalCode;
        }
        /// <summary>
        /// Maps three internal patterns to one component entry with Error severity. Any other code
        /// keeps the unknown-error code.
        /// </summary>
        private ReturnCode GetProcessorCPUSubsystemTestRC()
        {
            ReturnCode rc = new ReturnCode(Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR);

            // Regex.IsMatch is unanchored, so this matches any internal code that contains one of
            // the alternatives as a substring, not only an exact code.
            if (Regex.IsMatch(m_internalCode, "14010|14212|14104"))
            {
                rc = m_componentList.GetReturnForCode(Constants.Constants.XML_14030);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Error);
            }
            // When the chosen entry has a non-empty WinDiagsCode, that code replaces the
            // severity-built code completely.
            if (rc.WinDiagsCode != string.Empty)
            {
                rc.Code = rc.WinDiagsCode;
            }
            return rc;
        }
        /// <summary>
        /// The result is the component file's pass entry with Pass severity, taken from either
        /// branch.
        /// </summary>
        private ReturnCode GetProcessorSubsystemTestModuleRC()
        {
            ReturnCode rc = new ReturnCode(Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR);

            if (Regex.IsMatch(m_internalCode, "14140|14122|14120|14121"))
            {
                rc = m_componentList.GetReturnForCode(Constants.Constants.CDX_PASS_RESULT);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Pass);
            }
            else
            {
                rc = m_componentList.GetReturnForCode(Constants.Constants.CDX_PASS_RESULT);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Pass);
            }

            return rc;
        }
        /// <summary>
        /// The code is checked first against a StringTable pattern, then sorted by exact value into
        /// a Pass or Error group.
        /// </summary>
        private ReturnCode GetProcessorMemorySubsystemTestRC()
        {
            ReturnCode rc = new ReturnCode(Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR);

            if (Regex.IsMatch(m_internalCode, StringTable.LocalText535()))
            {
                // The component entry is looked up with the raw internal code. A code that matches
                // the pattern but is in neither group keeps that entry's unprefixed code.
                rc = m_componentList.GetReturnForCode(m_internalCode);
                string internalCode = m_internalCode;

                if (internalCode == StringTable.LocalText536() || internalCode == StringTable.LocalText537()
                    || internalCode == StringTable.LocalText538() || internalCode == StringTable.LocalText539())
                {
                    rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Pass);
                }
                else if (internalCode == StringTable.LocalText540() || internalCode == StringTable.LocalText541()
                    || internalCode == StringTable.LocalText542() || internalCode == StringTable.LocalText543())
                {
                    rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Error);
                }
            }

            // As in the CPU helper, a non-empty WinDiagsCode overrides whatever code was built
            // above.
            if (rc.WinDiagsCode != string.Empty)
            {
                rc.Code = rc.WinDiagsCode;
            }
            return rc;
        }
        /// <summary>
        /// Uses only exact comparisons against StringTable values, no regex. Each group maps to a
        /// fixed entry, with the severity set per group.
        /// </summary>
        private ReturnCode GetSpeakerPlaybackAudibiltyRC()
        {
            ReturnCode rc = new ReturnCode(Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR);

            string internalCode = m_internalCode;

            if (internalCode == StringTable.LocalText544() || internalCode == StringTable.LocalText546())
            {
                // Both codes in this group resolve to one shared component entry with Error
                // severity.
                rc = m_componentList.GetReturnForCode(StringTable.LocalText562());
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Error);
            }
            else if (internalCode == StringTable.LocalText545() || internalCode == StringTable.LocalText547()
                || internalCode == StringTable.LocalText548() || internalCode == StringTable.LocalText549()
                || internalCode == StringTable.LocalText551() || internalCode == StringTable.LocalText552()
                || internalCode == StringTable.LocalText553() || internalCode == StringTable.LocalText554()
                || internalCode == StringTable.LocalText555() || internalCode == StringTable.LocalText556()
                || internalCode == StringTable.LocalText557() || internalCode == StringTable.LocalText558()
                || internalCode == StringTable.LocalText560() || internalCode == StringTable.LocalText561())
            {
                // A larger group of codes shares one component entry and is downgraded to Warning.
                rc = m_componentList.GetReturnForCode(StringTable.LocalText563());
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Warning);
            }
            else if (internalCode == StringTable.LocalText559())
            {
                // These two branches use the generic file, not the component file, for the warning
                // and pass entries.
                rc = m_genericList.GetReturnForCode(Constants.Constants.CDX_WARNING_RESULT);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Warning);
            }
            else if (internalCode == StringTable.LocalText550())
            {
                rc = m_genericList.GetReturnForCode(Constants.Constants.CDX_PASS_RESULT);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Pass);
            }

            return rc;
        }
        /// <summary>
        /// Maps the internal code to a device-specific external entry for some codes and to a
        /// generic pass for another. All other codes keep the unknown-error code.
        /// </summary>
        private ReturnCode GetBatteryPowerManagementRC()
        {
            ReturnCode rc = new ReturnCode(Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR);
            // This branch is tested first, so a code containing both an alternative here and
            // "14201" takes the error path.
            if (Regex.IsMatch(m_internalCode, "14220|14223"))
            {
                // The external number is offset by the device number. With DeviceNumber 3 it is
                // 18027, and the lookup key is EXTERNAL_ERROR followed by "18027".
                int externalCode = 18024 + BaseDiagnosticPackage.DeviceNumber;
                rc = m_componentList.GetReturnForCode(Constants.Constants.EXTERNAL_ERROR + externalCode.ToString());
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Error);
            }
            else if (Regex.IsMatch(m_internalCode, "14201"))
            {
                rc = m_genericList.GetReturnForCode(Constants.Constants.CDX_PASS_RESULT);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Pass);
            }
            // A non-empty WinDiagsCode on the selected entry overrides the built code, as in the
            // other hardware helpers.
            if (rc.WinDiagsCode != string.Empty)
            {
                rc.Code = rc.WinDiagsCode;
            }
            return rc;
        }
        /// <summary>
        /// Starts from null, not the unknown-error default. A code with no match returns null and
        /// falls to the caller's unrecoverable-error fallback.
        /// </summary>
        private ReturnCode GetFanSpeedControlTestRC()
        {
            ReturnCode rc = null;
            if (Regex.IsMatch(m_internalCode, "44101|44102|44103|44107|44108"))
            {
                // Every matching alternative maps to the same fixed entry. Its code is returned as
                // stored, with no severity prefix.
                rc = m_componentList.GetReturnForCode(Constants.Constants.XML_44107);

            }
            return rc;
        }
        private ReturnCode GetComponentTestRC()
        {
            ReturnCode rc = null;
            if (Regex.IsMatch(m_internalCode, "44101|44102|44103|44107|44108"))
            {
                // Unlike the fan helper, this looks up the raw internal code itself and adds no
                // severity prefix.
                rc = m_componentList.GetReturnForCode(m_internalCode);
            }
            return rc;
        }
        private ReturnCode GetNoMicRC()
        {
            ReturnCode rc = new ReturnCode(Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR);
            // Only six-character codes are looked up directly in the component file, with Error
            // severity. Other lengths keep the unknown-error code.
            if (m_internalCode.Length == 6)
            {
                rc = m_componentList.GetReturnForCode(m_internalCode);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Error);
            }
            return rc;
        }
        private ReturnCode GetBuiltInTestRC()
        {
            ReturnCode rc = new ReturnCode(Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR);
            // An exact match on one StringTable value is checked before the length rule and read
            // from the generic file as a pass. Other six-character codes are errors from the
            // component file.
            if (m_internalCode == StringTable.LocalText488())
            {
                rc = m_genericList.GetReturnForCode(m_internalCode);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Pass);
            }
            else if (m_internalCode.Length == 6)
            {
                rc = m_componentList.GetReturnForCode(m_internalCode);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Error);
            }
            return rc;
        }
        private ReturnCode GetOverallGenericAudioSubsystemRC()
        {
            ReturnCode rc = new ReturnCode(Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR);

            // The order of the pattern checks decides the outcome, because each regex is
            // unanchored and the first match wins.
            if (Regex.IsMatch(m_internalCode, StringTable.LocalText569()))
            {
                // Same device offset scheme as the battery helper. With DeviceNumber 2 the key
                // ends in "18010". This branch adds no severity prefix, so the stored code is used
                // as is.
                int externalCode = 18008 + BaseDiagnosticPackage.DeviceNumber;
                rc = m_componentList.GetReturnForCode(Constants.Constants.EXTERNAL_ERROR + externalCode.ToString());
            }
            else if (!Regex.IsMatch(m_internalCode, StringTable.LocalText570()))
            {
                if (Regex.IsMatch(m_internalCode, StringTable.LocalText571()))
                {
                    rc = m_componentList.GetReturnForCode(Constants.Constants.CDX_PASS_RESULT);
                    rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Pass);
                }
                else if (Regex.IsMatch(m_internalCode, StringTable.LocalText572()))
                {
                    // The warning path looks up a StringTable key in the component file rather
                    // than the internal code.
                    rc = m_componentList.GetReturnForCode(StringTable.LocalText488());
                    rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Warning);
                }
            }
            return rc;
        }
        private ReturnCode GetAudioFormatDescriptorRC()
        {
            ReturnCode rc = new ReturnCode(Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR);
            // A code matching the first pattern maps to the device-offset entry, 18000 plus
            // DeviceNumber, with Warning severity. A code matching the second maps to the generic
            // pass.
            if (Regex.IsMatch(m_internalCode, StringTable.LocalText573()))
            {
                int externalCode = 18000 + BaseDiagnosticPackage.DeviceNumber;
                rc = m_componentList.GetReturnForCode(Constants.Constants.EXTERNAL_ERROR + externalCode.ToString());
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Warning);
            }
            else if (Regex.IsMatch(m_internalCode, StringTable.LocalText574()))
            {
                rc = m_genericList.GetReturnForCode(Constants.Constants.CDX_PASS_RESULT);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Pass);
            }
            return rc;
        }
        private ReturnCode GetProcessorPerformanceTestRC()
        {
            ReturnCode rc = new ReturnCode(Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR);

            // Same six-character rule as the microphone helper: a direct component lookup with
            // Error severity.
            if (m_internalCode.Length == 6)
            {
                rc = m_componentList.GetReturnForCode(m_internalCode);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Error);
            }
            return rc;
        }
        private ReturnCode GetCPUPerformanceTestRC()
        {
            ReturnCode rc = new ReturnCode(Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR);

            if (m_internalCode.Length == 6)
            {
                rc = m_componentList.GetReturnForCode(m_internalCode);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Error);
            }
            return rc;
        }
        /// <summary>
        /// Follows the same six-character rule as the performance helpers above.
        /// </summary>
        private ReturnCode GetOverallPerformanceTestVideo()
        {
            ReturnCode rc = new ReturnCode(Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR);

            if (m_internalCode.Length == 6)
            {
                rc = m_componentList.GetReturnForCode(m_internalCode);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Error);
            }
            return rc;
        }
        private ReturnCode GetLowOrNoResolutionRC()
        {
            ReturnCode rc = new ReturnCode(Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR);
            // The literal patterns are unanchored, so any code containing "385027" takes this
            // branch, even if it also contains "385042".
            if (Regex.IsMatch(m_internalCode, "385027"))
            {
                rc = m_componentList.GetReturnForCode(Constants.Constants.XML_38520);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Error);
            }
            else if (Regex.IsMatch(m_internalCode, StringTable.LocalText577()))
            {
                // The middle branch takes both its pattern and its component key from StringTable,
                // and downgrades the result to Warning.
                rc = m_componentList.GetReturnForCode(StringTable.LocalText578());
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Warning);
            }
            else if (Regex.IsMatch(m_internalCode, "385042"))
            {
                rc = m_componentList.GetReturnForCode(Constants.Constants.CDX_PASS_RESULT);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Pass);
            }

            return rc;
        }
        /// <summary>
        /// Reached only for the seven test names grouped at its call site. The other names in that
        /// group match no branch and return the unknown-error code.
        /// </summary>
        private ReturnCode GetTestSpecificRC(string testName)
        {
            ReturnCode rc = new ReturnCode(Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR);

            // For these paired names, a code matching the pass pattern passes. A code matching the
            // second pattern gets one error entry, and any other code gets a different error
            // entry.
            if (testName == StringTable.LocalText529() || testName == StringTable.LocalText525())
            {
                if (Regex.IsMatch(m_internalCode, StringTable.LocalText580()))
                {
                    rc = m_componentList.GetReturnForCode(Constants.Constants.CDX_PASS_RESULT);
                    rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Pass);
                }
                else if (Regex.IsMatch(m_internalCode, StringTable.LocalText581()))
                {
                    rc = m_componentList.GetReturnForCode(StringTable.LocalText582());
                    rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Error);
                }
                else
                {
                    rc = m_componentList.GetReturnForCode(StringTable.LocalText583());
                    rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Error);
                }
            }
            else if (testName == StringTable.LocalText530() || testName == StringTable.LocalText526())
            {
                if (Regex.IsMatch(m_internalCode, StringTable.LocalText584()))
                {
                    rc = m_componentList.GetReturnForCode(Constants.Constants.CDX_PASS_RESULT);
                    rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Pass);
                }
                else if (Regex.IsMatch(m_internalCode, StringTable.LocalText585()))
                {
                    rc = m_componentList.GetReturnForCode(StringTable.LocalText586());
                    rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Error);
                }
                else
                {
                    rc = m_componentList.GetReturnForCode(StringTable.LocalText587());
                    rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Error);
                }
            }
            else if (testName == StringTable.LocalText531())
            {
                // Only two outcomes here: pass on a pattern match, otherwise one fixed error
                // entry.
                if (Regex.IsMatch(m_internalCode, StringTable.LocalText588()))
                {
                    rc = m_componentList.GetReturnForCode(Constants.Constants.CDX_PASS_RESULT);
                    rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Pass);
                }
                else
                {
                    rc = m_componentList.GetReturnForCode(StringTable.LocalText589());
                    rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Error);
                }
            }
            else if (testName == StringTable.LocalText513())
            {
                // This name and the next use the same pass pattern but separate error entries.
                if (Regex.IsMatch(m_internalCode, StringTable.LocalText590()))
                {
                    rc = m_componentList.GetReturnForCode(Constants.Constants.CDX_PASS_RESULT);
                    rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Pass);
                }
                else
                {
                    rc = m_componentList.GetReturnForCode(StringTable.LocalText591());
                    rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Error);
                }
            }
            else if (testName == StringTable.LocalText514())
            {
                if (Regex.IsMatch(m_internalCode, StringTable.LocalText590()))
                {
                    rc = m_componentList.GetReturnForCode(Constants.Constants.CDX_PASS_RESULT);
                    rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Pass);
                }
                else
                {
                    rc = m_componentList.GetReturnForCode(StringTable.LocalText592());
                    rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Error);
                }
            }

            return rc;
        }
        /// <summary>
        /// Seven exact codes share one component error entry, one exact code is a generic pass, and
        /// all others keep the unknown-error code.
        /// </summary>
        private ReturnCode GetCameraFWPassFailRC()
        {
            ReturnCode rc = new ReturnCode(Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR);

            string internalCode = m_internalCode;

            if (internalCode == StringTable.LocalText593() || internalCode == StringTable.LocalText594()
                || internalCode == StringTable.LocalText595() || internalCode == StringTable.LocalText596()
                || internalCode == StringTable.LocalText597() || internalCode == StringTable.LocalText598()
                || internalCode == StringTable.LocalText599())
            {
                rc = m_componentList.GetReturnForCode(StringTable.LocalText601());
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Error);
            }
            else if (internalCode == StringTable.LocalText600())
            {
                rc = m_genericList.GetReturnForCode(Constants.Constants.CDX_PASS_RESULT);
                rc.Code = BuildBusinessLogicCode(rc.Code, ReturnCodeSeverity.Pass);
            }

            return rc;
        }

        /// <summary>
        /// Returns an application type return code for the internal code, based on values from the Return Codes file
        /// </summary>
        /// <returns>The return code</returns>
        public virtual ReturnCode MapReturnCode()
        {
            // The base implementation never maps anything and always returns the unknown-error
            // code with unknown-error texts. Because it is virtual, a derived mapper can supply
            // real mapping.
            return new ReturnCode(Constants.Constants.DIAG_CDX_MAPPING_UNKNOWN_ERROR_CODE,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR, Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR,
                                            Constants.Constants.RC_MESSAGE_UNKNOWN_ERROR);
        }

    }
}
