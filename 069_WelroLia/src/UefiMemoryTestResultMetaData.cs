using App.Resources;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using ToolFrameworkPackage;

// Namespace for UEFI diagnostics tools.
namespace WelroLia
{
    /// <summary>
    /// Class to hold UEFI diagnostics output.
    /// </summary>
    public class UefiEventArgs
    {
        /// <summary>
        /// Indicates if user input was received from the UEFI diagnostics output system.
        /// </summary>
        public bool userinputreceived { get; set; }

        /// <summary>
        /// Indicates if there is a pending result from a previous test execution.
        /// </summary>
        public bool pendingresult { get; set; }

        /// <summary>
        /// Indicates if the user agreed to reboot the system to continue testing.
        /// </summary>
        public bool useragreestoreboot { get; set; }

        /// <summary>
        /// Indicates if the user canceled the operation.
        /// </summary>
        public bool usercanceled { get; set; }

        /// <summary>
        /// Indicates if UEFI diagnostics tools are installed on the system.
        /// </summary>
        public bool uefidiagnosticsareinstalled { get; set; }

        /// <summary>
        /// Indicates if the UEFI diagnostics version is acceptable.
        /// </summary>
        public bool uefidiagnosticversionok { get; set; }

        /// <summary>
        /// Indicates if a PIN cycle check was performed.
        /// </summary>
        public bool pincyclecheck { get; set; }

        /// <summary>
        /// Indicates if a commercial notebook check was performed.
        /// </summary>
        public bool commercialnotebookcheck { get; set; }

        /// <summary>
        /// Indicates if drive encryption verification was performed.
        /// </summary>
        public bool driveencryptioncheck { get; set; }

        /// <summary>
        /// Indicates if the pending result is valid.
        /// </summary>
        public bool isvalidpendingresult { get; set; }

        /// <summary>
        /// Contains key-value pairs of diagnostic results.
        /// </summary>
        public Dictionary<string, string> ceement { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Contains raw XML data from the diagnostics output.
        /// </summary>
        public string ReportXml { get; set; } = StringTable.GetString2();
    }

    /// <summary>
    /// Class to hold UEFI memory test results and state information.
    /// </summary>
    public class UefiMemoryTestResultMetaData : ResultMetaData
    {
        /// <summary>
        /// Reference to the UEFI event arguments containing test results and system state.
        /// </summary>
        public UefiEventArgs DataFromUi { get; set; }

        /// <summary>
        /// Retrieves a value from the diagnostics dictionary by key.
        /// </summary>
        /// <param name="key">The diagnostic key to retrieve.</param>
        /// <returns>The diagnostic value, or the default text if key not found.</returns>
        private string getDiagnosticValue(string key)
        {
            // Every Result property below funnels through here, so a key missing from ceement
            // yields the default text instead of throwing. DataFromUi must be non-null.
            if (DataFromUi.ceement.ContainsKey(key))
            {
                return DataFromUi.ceement[key];
            }

            // This is the same default that UefiEventArgs uses to initialise ReportXml. The
            // getters that parse d0 rely on an empty or missing value being caught by
            // string.IsNullOrEmpty before conversion.
            return StringTable.GetString2();
        }

        /// <summary>
        /// Gets diagnostic value for test a0.
        /// </summary>
        [Ceement("_a0")]
        [JsonIgnore]
        public string ResultA0 => getDiagnosticValue(StringTable.GetString100());

        /// <summary>
        /// Gets diagnostic value for test a1.
        /// </summary>
        [Ceement("_a1")]
        [JsonIgnore]
        public string ResultA1 => getDiagnosticValue(StringTable.GetString101());

        /// <summary>
        /// Gets diagnostic value for test a2.
        /// </summary>
        [Ceement("_a2")]
        [JsonIgnore]
        public string ResultA2 => getDiagnosticValue(StringTable.GetString102());

        /// <summary>
        /// Gets diagnostic value for test a4.
        /// </summary>
        [Ceement("_a4")]
        [JsonIgnore]
        public string ResultA4 => getDiagnosticValue(StringTable.GetString103());

        /// <summary>
        /// Gets diagnostic value for test d0.
        /// </summary>
        [Ceement("_d0")]
        [JsonIgnore]
        public string ResultD0 => getDiagnosticValue(StringTable.GetString104());

        /// <summary>
        /// Gets diagnostic value for test d8.
        /// </summary>
        [Ceement("d8")]
        [JsonIgnore]
        public string ResultD8 => getDiagnosticValue(StringTable.GetString105());

        /// <summary>
        /// Gets diagnostic value for test d14.
        /// </summary>
        [Ceement("_d14")]
        [JsonIgnore]
        public string ResultD14 => getDiagnosticValue(StringTable.GetString106());

        /// <summary>
        /// Gets diagnostic value for test e0.
        /// </summary>
        [Ceement("_e0")]
        [JsonIgnore]
        public string ResultE0 => getDiagnosticValue(StringTable.GetString107());

        /// <summary>
        /// Gets diagnostic value for test p0.
        /// </summary>
        [Ceement("_p0")]
        [JsonIgnore]
        public string ResultP0 => getDiagnosticValue(StringTable.GetString108());

        /// <summary>
        /// Gets diagnostic value for test p1.
        /// </summary>
        [Ceement("_p1")]
        [JsonIgnore]
        public string ResultP1 => getDiagnosticValue(StringTable.GetString109());

        /// <summary>
        /// Gets diagnostic value for test p2.
        /// </summary>
        [Ceement("_p2")]
        [JsonIgnore]
        public string ResultP2 => getDiagnosticValue(StringTable.GetString110());

        /// <summary>
        /// Gets diagnostic value for test p3.
        /// </summary>
        [Ceement("_p3")]
        [JsonIgnore]
        public string ResultP3 => getDiagnosticValue(StringTable.GetString111());

        /// <summary>
        /// Gets diagnostic value for test p4.
        /// </summary>
        [Ceement("_p4")]
        [JsonIgnore]
        public string ResultP4 => getDiagnosticValue(StringTable.GetString112());

        /// <summary>
        /// Gets diagnostic value for test p5.
        /// </summary>
        [Ceement("_p5")]
        [JsonIgnore]
        public string ResultP5 => getDiagnosticValue(StringTable.GetString113());

        /// <summary>
        /// Gets diagnostic value for test p10.
        /// </summary>
        [Ceement("p10")]
        [JsonIgnore]
        public string ResultP10 => getDiagnosticValue(StringTable.GetString114());

        /// <summary>
        /// Gets diagnostic value for test p12.
        /// </summary>
        [Ceement("p12")]
        [JsonIgnore]
        public string ResultP12 => getDiagnosticValue(StringTable.GetString115());

        /// <summary>
        /// Gets diagnostic value for test p15.
        /// </summary>
        [Ceement("p15")]
        [JsonIgnore]
        public string ResultP15 => getDiagnosticValue(StringTable.GetString116());

        /// <summary>
        /// Gets diagnostic value for test p16.
        /// </summary>
        [Ceement("p16")]
        [JsonIgnore]
        public string ResultP16 => getDiagnosticValue(StringTable.GetString117());

        /// <summary>
        /// Gets diagnostic value for test p17.
        /// </summary>
        [Ceement("p17")]
        [JsonIgnore]
        public string ResultP17 => getDiagnosticValue(StringTable.GetString118());

        /// <summary>
        /// Gets diagnostic value for test p18.
        /// </summary>
        [Ceement("p18")]
        [JsonIgnore]
        public string ResultP18 => getDiagnosticValue(StringTable.GetString119());

        /// <summary>
        /// Gets diagnostic value for test p20.
        /// </summary>
        [Ceement("p20")]
        [JsonIgnore]
        public string ResultP20 => getDiagnosticValue(StringTable.GetString120());

        /// <summary>
        /// Gets diagnostic value for test p500.
        /// </summary>
        [Ceement("p500")]
        [JsonIgnore]
        public string ResultP500 => getDiagnosticValue(StringTable.GetString121());

        /// <summary>
        /// Gets diagnostic value for test p501.
        /// </summary>
        [Ceement("p501")]
        [JsonIgnore]
        public string ResultP501 => getDiagnosticValue(StringTable.GetString122());

        /// <summary>
        /// Gets diagnostic value for test p502.
        /// </summary>
        [Ceement("_p502")]
        [JsonIgnore]
        public string ResultP502 => getDiagnosticValue(StringTable.GetString123());

        /// <summary>
        /// Gets diagnostic value for test p503.
        /// </summary>
        [Ceement("p503")]
        [JsonIgnore]
        public string ResultP503 => getDiagnosticValue(StringTable.GetString124());

        /// <summary>
        /// Gets diagnostic value for test p530.
        /// </summary>
        [Ceement("p530")]
        [JsonIgnore]
        public string ResultP530 => getDiagnosticValue(StringTable.GetString125());

        /// <summary>
        /// Gets diagnostic value for test p531.
        /// </summary>
        [Ceement("p531")]
        [JsonIgnore]
        public string ResultP531 => getDiagnosticValue(StringTable.GetString126());

        /// <summary>
        /// Gets diagnostic value for test z10.
        /// </summary>
        [Ceement("z10")]
        [JsonIgnore]
        public string ResultZ10 => getDiagnosticValue(StringTable.GetString127());

        /// <summary>
        /// Gets diagnostic value for test z11.
        /// </summary>
        [Ceement("z11")]
        [JsonIgnore]
        public string ResultZ11 => getDiagnosticValue(StringTable.GetString128());

        /// <summary>
        /// Gets diagnostic value for test z12.
        /// </summary>
        [Ceement("z12")]
        [JsonIgnore]
        public string ResultZ12 => getDiagnosticValue(StringTable.GetString129());

        /// <summary>
        /// Gets diagnostic value for test z13.
        /// </summary>
        [Ceement("z13")]
        [JsonIgnore]
        public string ResultZ13 => getDiagnosticValue(StringTable.GetString130());

        /// <summary>
        /// Gets diagnostic value for test z14.
        /// </summary>
        [Ceement("z14")]
        [JsonIgnore]
        public string ResultZ14 => getDiagnosticValue(StringTable.GetString131());

        /// <summary>
        /// Gets diagnostic value for test z15.
        /// </summary>
        [Ceement("z15")]
        [JsonIgnore]
        public string ResultZ15 => getDiagnosticValue(StringTable.GetString132());

        /// <summary>
        /// Gets diagnostic value for test z16.
        /// </summary>
        [Ceement("z16")]
        [JsonIgnore]
        public string ResultZ16 => getDiagnosticValue(StringTable.GetString133());

        /// <summary>
        /// Gets diagnostic value for test z17.
        /// </summary>
        [Ceement("z17")]
        [JsonIgnore]
        public string ResultZ17 => getDiagnosticValue(StringTable.GetString134());

        /// <summary>
        /// Gets diagnostic value for test z18.
        /// </summary>
        [Ceement("z18")]
        [JsonIgnore]
        public string ResultZ18 => getDiagnosticValue(StringTable.GetString135());

        /// <summary>
        /// Gets diagnostic value for test z19.
        /// </summary>
        [Ceement("z19")]
        [JsonIgnore]
        public string ResultZ19 => getDiagnosticValue(StringTable.GetString136());

        /// <summary>
        /// Gets diagnostic value for test z20.
        /// </summary>
        [Ceement("z20")]
        [JsonIgnore]
        public string ResultZ20 => getDiagnosticValue(StringTable.GetString137());

        /// <summary>
        /// Gets diagnostic value for test z21.
        /// </summary>
        [Ceement("z21")]
        [JsonIgnore]
        public string ResultZ21 => getDiagnosticValue(StringTable.GetString138());

        /// <summary>
        /// Gets diagnostic value for test z22.
        /// </summary>
        [Ceement("z22")]
        [JsonIgnore]
        public string ResultZ22 => getDiagnosticValue(StringTable.GetString139());

        /// <summary>
        /// Gets or sets whether to force cancellation to pass validation.
        /// </summary>
        public override bool ForceCancelToPass { get; set; }

        /// <summary>
        /// Gets whether the test has been cancelled.
        /// </summary>
        public override bool IsCancelled
        {
            // DataFromUi must be set before this getter runs, because every branch dereferences
            // it.
            get
            {
                // If there is a pending result from a previous test, check the d0 diagnostic value
                if (DataFromUi.pendingresult)
                {
                    // A pending result with no d0 value counts as cancelled. The remaining state
                    // flags are never consulted while pendingresult is set, so a pending run is
                    // judged by d0 alone.
                    if (string.IsNullOrEmpty(ResultD0))
                        return true;

                    // Return true if the d0 value is 2
                    return (Convert.ToInt32(ResultD0) == 2);
                }

                // With no pending result, every precondition below must hold for the run to count
                // as not cancelled. Each failed check returns true on its own, so the order
                // decides nothing except which check is evaluated first.
                if (DataFromUi.usercanceled)
                    return true;
                if (!DataFromUi.userinputreceived)
                    return true;
                // Cancellation needs both checks to be false; passing either the PIN cycle check
                // or the commercial notebook check is enough to continue.
                if (!DataFromUi.pincyclecheck && !DataFromUi.commercialnotebookcheck)
                    return true;
                if (!DataFromUi.uefidiagnosticsareinstalled)
                    return true;
                if (!DataFromUi.uefidiagnosticversionok)
                    return true;
                if (!DataFromUi.driveencryptioncheck)
                    return true;
                return false;
            }
            // The setter accepts and discards any value, so assigning IsCancelled has no effect
            // and the getter always recomputes from DataFromUi.
            set
            {
                // Setter does nothing; IsCancelled is read-only based on DataFromUi state
            }
        }

        /// <summary>
        /// Gets the tool error code.
        /// </summary>
        public override int ToolError
        {
            get
            {
                // A missing or empty d0 gives tool error 0, so a run with no result never reports
                // as a tool failure here.
                if (string.IsNullOrEmpty(ResultD0))
                    return 0;

                // Convert.ToInt32 throws FormatException for a non-numeric d0 and
                // OverflowException for a value outside the Int32 range. IsCancelled parses the
                // same string, so both getters fail on the same bad input.
                var d0value = Convert.ToInt32(ResultD0);
                var testfailerror = 3;
                // Only a d0 of 3 maps to tool error 1. Every other number, including 2, which
                // IsCancelled treats as cancelled, maps to 0.
                if (d0value == testfailerror)
                    return 1;
                return 0;
            }
        }

        /// <summary>
        /// Converts a boolean value to its display text.
        /// </summary>
        /// <param name="value">The boolean value to convert.</param>
        /// <returns>The display text for the value.</returns>
        private string resulttostring(bool value)
        {
            // False maps to one display string and true to another, and every check line in the
            // report goes through this mapping.
            if (!value)
                return StringTable.GetString140();

            return StringTable.GetString141();
        }

        /// <summary>
        /// Converts the test results to a formatted string for display.
        /// </summary>
        public override string ToString()
        {
            // Include PIN Cycle or Commercial Notebook
            var report = StringTable.GetString2();
            // Only one of the two pre-run checks appears in the report. The commercial notebook
            // line is chosen whenever that check is true, and otherwise the PIN cycle result is
            // shown.
            if (!(DataFromUi.commercialnotebookcheck))
                report = report + StringTable.GetString142() + resulttostring(DataFromUi.pincyclecheck) + Environment.NewLine;
            else
                report = report + StringTable.GetString143() + resulttostring(DataFromUi.commercialnotebookcheck) + Environment.NewLine;

            // The installed line always appears, but the version line is added only when
            // diagnostics are installed, so a missing install produces no version entry.
            report = report + StringTable.GetString144() + resulttostring(DataFromUi.uefidiagnosticsareinstalled) + Environment.NewLine;
            // Check version of UEFI Diagnostics as long as they are present
            if (DataFromUi.uefidiagnosticsareinstalled)
                report = report + StringTable.GetString145() + resulttostring(DataFromUi.uefidiagnosticversionok) + Environment.NewLine;

            // This line appears only for a pending result that was judged invalid. A valid pending
            // result and a fresh run add nothing here.
            if (DataFromUi.pendingresult && !DataFromUi.isvalidpendingresult)
                report = report + StringTable.GetString146() + Environment.NewLine;

            // Build test results string
            foreach (KeyValuePair<string, string> kvp in DataFromUi.ceement)
            {
                // Entries are written in the dictionary's enumeration order with raw keys and
                // values, so the report shows every key present, not just the ones exposed as
                // Result properties.
                report = report + kvp.Key + StringTable.GetString147() + kvp.Value + Environment.NewLine;
            }

            // When ceement is empty, the report holds only the check lines above.
            return report;
        }
    }
}
