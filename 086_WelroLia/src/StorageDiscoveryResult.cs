/*
 * A boolean test result that also carries a discovered value of any type R, set by the constructor
 * and changeable afterwards.
 */
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>Class representing storage discovery test result.</summary>
    public class StorageDiscoveryResult<R> : BoolTestResult, IDiscoveredResult<R> {
        public R DiscoveredResult { get; set; }

        public StorageDiscoveryResult(IResultMetaData metaData, R hardDrives) : base(metaData) {
            DiscoveredResult = hardDrives;
        }
    }
}
