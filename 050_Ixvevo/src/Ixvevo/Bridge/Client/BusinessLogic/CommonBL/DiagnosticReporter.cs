/*
 * Writes diagnostic results as text appended to per-id files under a report directory. Both static
 * methods create the directory, build the file path from the id plus a string-table suffix, and
 * append header fragments joined with the given values. A repeated id grows the existing file
 * rather than replacing it. Exceptions are caught and logged through the shared CDXCmnData logger,
 * so callers never see a failure.
 */
using App.Resources;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using System;
using System.Collections.Generic;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL
{
    /// <summary>
    /// Diagnostic XML Reporter
    /// </summary>
    public class DiagnosticReporter
    {
        /// <summary>
        /// Set once on first use; a relative value resolves against the process's current
        /// directory.
        /// </summary>
        static readonly string ReportDirectory = StringTable.LocalText028();

        /// <summary>
        /// Updates the XML root cause element
        /// </summary>
        /// <param name="id">Root Cause ID</param>
        /// <param name="detected">Failure Detected</param>
        /// <param name="parameters">Parameters of Failure</param>
        public static void UpdateDiagRootCause(string id,  bool detected, Dictionary<string, string> parameters)
        {
            try
            {
                // CreateDirectory does nothing when the directory already exists, so running it on
                // every call is harmless.
                System.IO.Directory.CreateDirectory(ReportDirectory);
                var path = System.IO.Path.Combine(ReportDirectory, id + StringTable.LocalText018());
                // The bool is formatted as "True" or "False".
                var content = $"{StringTable.LocalText019()}{id}{StringTable.LocalText020()}{detected}{StringTable.LocalText021()}";
                foreach (var item in parameters)
                {
                    // Pairs follow the dictionary's enumeration order; a null dictionary throws
                    // here, after the directory exists but before any write.
                    content += $"{item.Key}{StringTable.LocalText022()}{item.Value}{StringTable.LocalText023()}";
                }
                // Creates the file if it is absent, otherwise adds to its end.
                System.IO.File.AppendAllText(path, content);
            }
            catch (Exception ex)
            {
                // Only logged; the method still returns normally.
                CDXCmnData.GetInstance().LogOut.Error(0, $"{StringTable.LocalText024()}{ex.Message}");
            }
        }

        /// <summary>
        /// Updates the XML report file
        /// </summary>
        /// <param name="id">Diagnostic ID</param>
        /// <param name="name">Diagnostic Name</param>
        /// <param name="description">Diagnostic Description</param>
        /// <param name="xmlContent">Diagnostic XML Content</param>
        public static void UpdateDiagReport(string id, string name, string description, string xmlContent)
        {
            try
            {
                System.IO.Directory.CreateDirectory(ReportDirectory);
                var path = System.IO.Path.Combine(ReportDirectory, id + StringTable.LocalText025());
                var content = $"{StringTable.LocalText026()}{name}{StringTable.LocalText022()}{description}{StringTable.LocalText021()}";
                // The caller's content is added as given, with no escaping or validation.
                content += xmlContent;
                System.IO.File.AppendAllText(path, content);
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(0, $"{StringTable.LocalText027()}{ex.Message}");
            }
        }
    }

}
