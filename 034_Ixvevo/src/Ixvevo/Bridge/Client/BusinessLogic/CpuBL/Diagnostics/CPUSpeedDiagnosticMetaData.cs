/*
 * Supplies fixed identity data for the CPU speed diagnostic task: a name, description and GUID
 * from the string table, and a version taken from the executing assembly.
 */
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Utils.Logging;
using Newtonsoft.Json;
using System;
using System.Reflection;
using App.Text;

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics
{
    public class CPUSpeedDiagnosticMetaData : ITaskMetaData
    {
        public string TaskName => Resources.StringTable.GetString162();

        public string TaskDescription => Resources.StringTable.GetString163();

        /// <summary>
        /// A new Guid is parsed from the string table on every read, so the text must be in a
        /// format the Guid constructor accepts or each access throws.
        /// </summary>
        public Guid TaskGuid => new Guid(Resources.StringTable.GetString160());

        /// <summary>
        /// Falls back to 1.0.0 when the assembly name carries no version.
        /// </summary>
        public Version TaskVersion => Assembly.GetExecutingAssembly().GetName().Version ?? new System.Version(1, 0, 0); 


    }
}
