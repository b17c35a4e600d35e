/*
 * Reads raw CDM execution output to decide the cancel and error state. It takes an error code from
 * the output the first time one is needed. A run counts as cancelled when the framework cancelled
 * it, when its code is on the ignore list, or when no end-of-test marker is found. ToolError
 * reports the code unless it is ignored.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ToolFrameworkPackage
{
    public class CdmResultMetaData : ResultMetaData
    {
        
        private List<int> ErrorCodeIgnoreList { get; } = new List<int>() { 990302, 990363, 995000 };
        /// <summary>
        /// The value -1 means the code has not been read yet. After the first read the result is
        /// cached, including 0, so later changes to ExecutionOutput do not change it.
        /// </summary>
        private int cdmErrorCode = -1;

        private bool IsErrorCodeIgnored => ErrorCodeIgnoreList.Contains(CdmErrorCode);

        private int CdmErrorCode
        {
            get
            {
                if (cdmErrorCode < 0)
                {
                    cdmErrorCode = GetErrorCodeFromTestOutput(ExecutionOutput);
                }
                return cdmErrorCode;
            }
        }
        private bool IsExecutionOutputEmpty => string.IsNullOrEmpty(ExecutionOutput);

        private int GetErrorCodeFromTestOutput(string testOutput)
        {
            if (testOutput == null)
                return 0;

            //failure reason text
            var errorCode = Regex.Match(testOutput, @"99\d{4} - .+", RegexOptions.IgnoreCase);
            // The code first looks for "99dddd - text" and, if that is not found, for "Error
            // Code:'digits'".
            errorCode = string.IsNullOrEmpty(errorCode.Value) ? Regex.Match(testOutput, @"Error Code:'\d+'", RegexOptions.IgnoreCase) : errorCode;

            if (string.IsNullOrEmpty(errorCode.Value))
            {
                return 0;
            }

            int parsedErrorCode = 0;
            // A number too large for an int, such as "Error Code:'99999999999'", throws here and
            // the method returns 0.
            try
            {
                // The first number in the matched text: "990302 - x" gives 990302, "Error Code:'5'" gives 5.
                parsedErrorCode = System.Convert.ToInt32(Regex.Match(errorCode.Value, @"\d+").Value);
            }
            catch { }
            return parsedErrorCode;
        }

        private bool IsEndOfTest
        {
            get
            {   if (IsExecutionOutputEmpty)
                {
                    return false;
                }
                // "990000 - Execution complete ok" matches the last alternative: six digits, an
                // optional space and dash, a space, then "Execution complete" and more text.
                if (Regex.IsMatch(ExecutionOutput ?? "", @"UDT_DIAG_COMPLETE|power status: ReadyForRestart_SystemShutdownComplete|Crash dump flow is complete|\d{6}\s?-?\s\[?Execution complete.+", RegexOptions.IgnoreCase))
                {
                    return true;
                }
                return false;
            }
        }

        public string ExecutionOutput { get; set; }
        public bool FrameworkCancelledTest { get; set; }

        /// <summary>
        /// The checks run in order. Output with code 990302 counts as cancelled even when an end
        /// marker is present.
        /// </summary>
        public override bool IsCancelled
        {
            get
            {
                if (FrameworkCancelledTest)
                    return true;

                if (IsErrorCodeIgnored)
                    return true;

                if (!IsEndOfTest)
                    return true;

                return false;
            }
            // Assignments are discarded, so the value is always computed from the output.
            set
            {
               
            }
        }

        public override bool ForceCancelToPass
        {
            get
            {
                if (IsCancelled)
                    return false;
                else
                    return true;
            }
        }

        public override string ToString()
        {
            if (string.IsNullOrEmpty(ExecutionOutput))
            {
                return "-NO FRAMEWORK OUTPUT-" + Environment.NewLine;
            }
            return ExecutionOutput;
        }

        /// <summary>
        /// Codes on the ignore list report 0, so 995000 gives 0 while 990100 gives 990100.
        /// </summary>
        public override int ToolError
        {
            get
            {
                if (IsErrorCodeIgnored)
                    return 0;
                else
                    return CdmErrorCode;
            }
        }
    }
}
