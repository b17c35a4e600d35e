/*
 * Result record for the dead-pixel tool, filled through its public properties during a test.
 * FailTest, ColorPassed and CancelTest drive the derived ToolError, IsCancelled and Result values.
 * ToString builds the summary text, listing each color whose entry in the parallel Colors_Results
 * array is false.
 */
using System;
using Localization.Strings;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class DisplayResultMetadata : ResultMetaData
    {
        /// <summary>
        /// These are the values of each enumeration TestName
        /// </summary>
        public enum ToolName
        {
            DeadPixel = 512
        }

        private enum TestOutcome
        {
            Passed = 513,
            Failed = 515
        }

        public ToolName TestName{ get; set; } = ToolName.DeadPixel;

        public string[] Colors { get; set; }

        public bool[] Colors_Results { get; set; }

        public int ColorIndex { get; set; }

        public bool FailTest { get; set; }

        public bool CancelTest { get; set; }

        public bool ColorPassed { get; set; }


        protected virtual ETestResult Result
        {
            get
            {
                // Cancellation is checked first, so a cancelled run reports Cancel even if colors
                // passed.
                if (IsCancelled)
                    return ETestResult.Cancel;

                // ToolError is 0 only under these same flags, so Pass needs ColorPassed true and
                // FailTest false.
                if (ColorPassed && ToolError == 0 && FailTest == false)
                    return ETestResult.Pass;

                return ETestResult.Fail;
            }
        }


        [Ceement("d17")]
        public string CeementResult
        {
            // Adds the integer value of Result to that of TestName (512 for DeadPixel) to form one
            // code.
            get { return (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString(StringTable.GetText0()); }
        }


        public override string ToString()
        {
            string t = StringTable.GetText1() + Environment.NewLine;

            if (FailTest)
            {
                // Replaces, rather than appends to, the default heading.
                t = StringTable.GetText2();

                // Colors_Results is read at the same index as Colors, so it must be at least as
                // long.
                for (int i = 0; i < Colors.Length; i++)
                {
                    if (Colors_Results[i] == false)
                    {
                        t += StringTable.GetText3() + Colors[i] + Environment.NewLine;
                    }
                }
            }
            else if (ColorPassed)
            {
                t = StringTable.GetText4() + Environment.NewLine;
            }

            return t;
        }

        //These are not used in this tool, but are expected to exist in a results metadata
        public override bool ForceCancelToPass
        {
            get { return false; }
            set { }
        }


        public override bool IsCancelled
        {
            // Mirrors CancelTest, and assignments are ignored.
            get { return CancelTest; }
            set { }
        }


        public override int ToolError
        {
            get
            {
                if (!FailTest && ColorPassed)
                {
                    return 0;
                }

                return 1;
            }
        }
    }
}
