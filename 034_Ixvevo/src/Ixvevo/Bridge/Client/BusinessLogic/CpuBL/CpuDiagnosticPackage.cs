/*
 * Groups CPU diagnostics around four jobs: it lists CPU devices through the device collector, runs
 * either a given list of diagnostics or a fixed pair of CPU stress runs, builds diagnostic objects
 * from a type name inside the diagnostics namespace, and turns the first character of a result
 * code into a CpuStatusId. Each run method awaits one diagnostic before starting the next, so
 * results come back in run order, and no state is shared between calls.
 */
using App.Text;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL
{
    /// <summary>
    /// CPU Diagnostic Package
    /// </summary>
    public class CpuDiagnosticPackage: BaseDiagnosticPackage
    { 
        /// <summary>
        /// Takes the display name from the string table and fixes the module to CPU, so every
        /// instance reports under the CPU module.
        /// </summary>
        public CpuDiagnosticPackage() 
        {
            this.Name = StringTable.GetString48();
            this.Module = DiagnosticModule.CPU_Module;
        }

        /// <summary>
        /// Get CPU devices from the system
        /// </summary>
        /// <returns>List of system devices</returns>
        public IList<IDeviceItem> GetCPUDevices()
        {
            // Reading Result blocks the caller until the device query finishes, and a failure in
            // the query surfaces wrapped in an AggregateException.
            return DeviceCollector.GetSystemDevices(DiagnosticModule.CPU_Module).Result;
        }

        /// <summary>
        /// Run the CPU diagnostics
        /// </summary>
        /// <returns>CPU diagnostics</returns>
        public async Task<IList<BaseDiagnosticResult>> RunDiagnostics(IList<IDiagnostic> diagnostics)
        {
            IList<BaseDiagnosticResult> resultList = new List<BaseDiagnosticResult>();
            // Diagnostics run one at a time in list order, so resultList[i] belongs to
            // diagnostics[i]; an empty list gives an empty result list, and a null list throws as
            // soon as foreach starts.
            foreach (IDiagnostic diagnostic in diagnostics) {
                resultList.Add(await diagnostic.RunDiagnosticAsync());
            }

            return resultList;
        }

        /// <summary>
        /// Returns one result per run: the first loop yields one, the second loop runs the second
        /// instance, so the list ends with two results.
        /// </summary>
        public async Task<IList<BaseDiagnosticResult>> RunAllCpuDiagnostics()
        {
            IList<BaseDiagnosticResult> resultList = new List<BaseDiagnosticResult>();
            var diagnostics = new List<IDiagnostic>();

            // Both stress runs are built with the same arguments (false, Standard), so the two
            // results come from identically configured tests run back to back.
            CpuStressTaskDiagnostic quickCpuTest = new CpuStressTaskDiagnostic(false, CpuStressTaskDiagnostic.CpuStressTaskVariant.Standard);
            diagnostics.Add(quickCpuTest);

            foreach (IDiagnostic diagnostic in diagnostics)
            {
                resultList.Add(await diagnostic.RunDiagnosticAsync());
            }

            CpuStressTaskDiagnostic standardCpuTest = new CpuStressTaskDiagnostic(false, CpuStressTaskDiagnostic.CpuStressTaskVariant.Standard);
            diagnostics.Clear();
            diagnostics.Add(standardCpuTest);
            // The list now holds only the second test, so this loop runs it once.
            foreach (IDiagnostic diagnostic in diagnostics)
            {
                resultList.Add(await diagnostic.RunDiagnosticAsync());
            }

            return resultList;
        }
        private IDiagnostic LoadActivity(CoreData cd)
        {
            // Returns null for a null CoreData, and also when the task name resolves to no type or
            // to a type that does not implement IDiagnostic.
            IDiagnostic inst = null;

            if (cd == null)
            {
                return inst;
            }
            object createdInstance = GetInstance(cd.TaskName);
            if (createdInstance is IDiagnostic)
            {
                inst = (IDiagnostic)createdInstance;
                return inst;
            }
            else
            {
                return inst;
            }
        }

        public object GetInstance(string strFullyQualifiedName)
        {
            // The type name is the namespace of the diagnostics classes, then a separator from the
            // string table, then the given name; the one-argument Type.GetType returns null when
            // no such type is found.
            Type type = Type.GetType(typeof(Diagnostics.CpuSpeedTestDiagnostic).Namespace + StringTable.GetString49() + strFullyQualifiedName);

            if (type == null)
            {
                return null;
            }
            // CreateInstance needs a public parameterless constructor and throws if the type has
            // none.
            return Activator.CreateInstance(type);
        }

        internal static CpuStatusId ParseStatusId(String ResuslCode)
        {
            CpuStatusId cpuStatusId = CpuStatusId.Undefined;

            // Only the first character decides the status; an empty code makes Substring throw
            // ArgumentOutOfRangeException, and a character matching no branch leaves Undefined.
            string statusChar = ResuslCode.Substring(0, 1);
            if (statusChar == StringTable.GetString50())
            {
                cpuStatusId = CpuStatusId.NoIssuesDetected;
            }
            else if (statusChar == StringTable.GetString51()
                || statusChar == Ixvevo.Bridge.Properties.Resources._15C24__0040__295CE8__003C__107E177210136c21__0040__0040__0040__162895)
            {
                cpuStatusId = CpuStatusId.IssueDetected;
            }
            else if (statusChar == StringTable.GetString52())
            {
                cpuStatusId = CpuStatusId.FixNotRun;
            }

            return cpuStatusId;
        }
    }
}
