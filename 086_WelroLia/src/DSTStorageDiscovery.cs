using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CsvRecords;
using Strings;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class StorageDiscoveryResult2 : BoolTestResult
    {
        public IEnumerable<IHdd> DiscoveredResult { get; set; }
        public StorageDiscoveryResult2(IResultMetaData metaData, IEnumerable<IHdd> hardDrives) : base(metaData)
        {
            DiscoveredResult = hardDrives;
        }
    }
    public class DSTStorageDiscovery : ProcessToolWrapperBase
    {
        private readonly Guid id;
        private StorageDSTDiscoveryAdapter _adapter;
        /// <summary>
        /// Async void: exceptions from the run are not returned to the event raiser.
        /// </summary>
        private async void _adapter_CallDiscovery(object sender, EventArgs e)
        {
            try
            {
                await this.ExExecute(TimeSpan.MaxValue, FrameworkContext, StringTable.GetString0());
            }
            catch (Exception ex)
            {
                TextLogging.Info(ex.ToString());
            }
        }
        public override Guid Id => id;
        protected override bool ReadsStdOutput => false;
        protected override IResultMetaData ResultMetaData { get; set; }
        public override string DefaultLogFileName
        {
            get { return Path.Combine(FrameworkContext.WorkingDirectory, StringTable.GetString1()); }
        }

        public override bool ExPreInstall()
        {
            return true;
        }
        public override bool HandlesDuration => true;
        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
        {
            return StringTable.GetString2();
        }

        /// <summary>
        /// The handler is subscribed and never removed, so the adapter keeps this instance alive.
        /// </summary>
        public DSTStorageDiscovery(IToolGuids guids, StorageDSTDiscoveryAdapter adapter)
        {
            id = guids.GetGuid(this.GetType().Name);
            _adapter = adapter;
            _adapter.CallDiscovery += _adapter_CallDiscovery;
        }
        private List<IHdd> GetDstModelHardDrivesFromDefaultLogFile()
        {
            var result = new List<IHdd>();
            if (string.IsNullOrEmpty(DefaultLogFileName))
                return result;
            if (!File.Exists(DefaultLogFileName))
                return result;
            try
            {
                // ToList runs inside the using block so every row is read before the reader is
                // disposed.
                using (var csv = new CsvRecordReader<DstDiscoveryModel>(DefaultLogFileName))
                {
                    return csv.ReadRecords().Select(x => (IHdd)x).ToList();
                }
            }
            catch
            {
                return result;
            }
        }
        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // The tool must finish writing its log before it is read.
            await base.ExExecute(duration, framework, instance, commandLineArgs);
            var list = GetDstModelHardDrivesFromDefaultLogFile();
            // The adapter's list is set before the response event fires so handlers see the new
            // drives.
            _adapter.DSTHardDrives = list;
            _adapter.CallDiscoveryResponseInvoke(list);
            TextLogging.Info(StringTable.GetString97() + $"{list.Count}");
            // Metadata is passed as null here.
            return new StorageDiscoveryResult2(null, list);
        }
    }
}
