using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;
using System;
using System.Collections.Generic;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL
{
    /// <summary>
    /// Detects check-library versions known to be broken and produces a canned failure response in
    /// place of running the test.
    /// </summary>
    public class StorageTestsBlacklist
    {
        Version _FusionVersion;

        IDictionary<Version, String> _blacklistedVersions = new Dictionary<Version, String>()
        {
            { new Version("14.129.1130.114"), "121202" },
            { new Version("14.129.1131.116"), "121202" },
        };

        /// <summary>
        /// Keyed by minor number alone, so any version sharing a listed minor also counts. Both
        /// entries have the same minor; the index initializer lets the later entry overwrite the
        /// earlier one for that key.
        /// </summary>
        IDictionary<int, String> _blacklistedMinorsVers = new Dictionary<int, String>()
        {
            [new Version("14.129.1130.114").Minor] = "121202",
            [new Version("14.129.1131.116").Minor] = "121202",
        };

        public StorageTestsBlacklist(System.Version fusionVersion)
        {
            _FusionVersion = fusionVersion; 
        }

        /// <summary>
        /// Tests the exact version first, then the minor-only match. A null version throws on
        /// either lookup.
        /// </summary>
        public Boolean IsBlacklisted()
        {
            Boolean isBlackListed = false;
            if (_blacklistedVersions.ContainsKey(_FusionVersion))
                isBlackListed = true;
            else if (_blacklistedMinorsVers.ContainsKey(_FusionVersion.Minor))
                isBlackListed = true;
            return isBlackListed;
        }

        /*
         * Creates a canned response, for scenarios where one testing is completely broken
         * **/
        public TaskResponse GetBlackListedTaskResponse(IDiagnostic diagnostic)
        {
            DateTime taskStartTime = DateTime.UtcNow;

            ReturnCode ecode = GetECode(GetReturnCode(DiagnosticResultCode.FusionVision3rdPartyDefect));
            // Prefixed after lookup, so the lookup itself uses the bare padded code.
            ecode.Code = "HP." + ecode.Code;
            // The description is a format string: slot 0 gets the installed version, slot 1 the
            // reference version.
            ecode.ErrorDescription = String.Format(ecode.ErrorDescription, _FusionVersion, new System.Version("14.129.1130.114"));

            TaskResponse result = new TaskResponse
            (
                diagnostic.Name,
                diagnostic.Description,
                ecode.ErrorDescription,
                taskStartTime,
                DateTime.UtcNow,
                System.Guid.Empty, // we never ran, so we never got a GUID
                String.Empty,
                (int)StatusId.NotRun,
                ecode.CodeAsInt,
                SolutionType.Unknown, // never ran so never knew what to suggest
                "1.0.0.0",
                0,
                "1.0.0.0"
            );


            return result;
        }

        private ReturnCode GetECode(String code)
        {
            var returnCodeParser = new ReturnCodeParser("ecode.csv");
            return returnCodeParser.GetReturnForCode(code);
        }

        /// <summary>
        /// Left-pads non-negative codes with zeros to six digits, for example 42 becomes "000042".
        /// Negative codes are returned unpadded, and longer codes are left as they are.
        /// </summary>
        private String GetReturnCode(DiagnosticResultCode type)
        {
            int left_padding = 6;
            int result = (int)type;
            string result_str = result.ToString();

            // Check if the number includes a -ve sign
            if (result >= 0)
            {
                while (result_str.Length < left_padding) { result_str = "0" + result_str; }
            }

            return result_str;
        }
    }
}
