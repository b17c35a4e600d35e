using HPCDXTestsWrapperHDD;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities.Constants;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Utilities {
    /// <summary>
    ///     Providing help function to control/querying self-test functionality.
    /// </summary>
    public class
        SelfTestUtility {
        /// <summary>
        ///     Check if a physical drive supports self-test
        /// </summary>
        /// <param name="drive">I.E. PhysicalDrive0</param>
        /// <returns></returns>
        public async Task<bool> IsDriveSelfTestSupports(string drive) {
            // A null or blank drive name skips the native query and reports unsupported.
            var result = false;
            if (!string.IsNullOrWhiteSpace(drive))
                result = await new NativeATAFirmwareDSTTask(
                        new IXVEVO.Vision.Utils.Logging.LoggerEngine(Constants.Constants.SUBAK, 0))
                    .IsDriveSupportsDST(drive);

            return result;
        }
    }
}
