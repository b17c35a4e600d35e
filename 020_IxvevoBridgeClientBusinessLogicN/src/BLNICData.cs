using App.Strings;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL;

/// <summary>
/// Process-wide holder for the module's logger, result item and shared task lists, reached through
/// GetInstance.
/// </summary>
public class BLNICData
{
    /// <summary>
    ///     The instance
    /// </summary>
    private static readonly BLNICData moduleData = new();

    /// <summary>
    ///     The log out
    /// </summary>
    private readonly ILogger logOut;

    /// <summary>
    ///     The result item
    /// </summary>
    public LogItem ResultItem;

    /// <summary>
    ///     Prevents a default instance of the <see cref="BLNICData" /> class from being created.
    /// </summary>
    private BLNICData()
    {
        // initialize logger
        logOut = new LoggerEngine(StringTable.LookupString29(), UtilitiesHelper.LogFileNamePath(), RtnCdCDXBLNIC.Code);

        // Created before the logger settings are copied, so it exists even if copying those
        // settings throws.
        ResultItem = new LogItem();

        // initialize logger
        logOut.SetLogFileName(CDXCmnData.GetInstance().LogOut.GetLogFileName());
        // The file name and severity are copied from the common module's logger so both modules
        // log to the same place at the same level.
        logOut.SetLogSeverity((int)CDXCmnData.GetInstance().LogOut.SystemSeverityLevel());
    }

    /// <summary>
    ///     Gets the task return list.
    /// </summary>
    /// <value>
    ///     The task return list.
    /// </value>
    internal IList<CDXDataContract> TaskReturnList { get; set; } = new List<CDXDataContract>();

    /// <summary>
    /// Holds its own list, separate from TaskReturnList; the two are never merged here.
    /// </summary>
    internal IList<CDXDataContract> TaskCameraList { get; set; } = new List<CDXDataContract>();

    /// <summary>
    /// Starts empty and is replaced only by ResizeInternalList; its old contents are not kept.
    /// </summary>
    internal CDXDataContract[] InternalListPasser { get; set; } = new CDXDataContract[0];

    /// <summary>
    ///     Gets the log out.
    /// </summary>
    /// <value>
    ///     The log out.
    /// </value>
    public ILogger LogOut
    {
        get
        {
            try
            {
                return logOut;
            }
            catch
            {
                return new LoggerEngine(StringTable.LookupString29(), UtilitiesHelper.LogFileNamePath(), RtnCdCDXBLNIC.Code);
            }
        }
    }

    internal bool DataForLogsReady { get; set; }

    internal bool LaunchInternalListModified { get; set; }

    /// <summary>
    ///     Gets the instance.
    /// </summary>
    /// <returns>An instance of the <see cref="BLNICData" /> class.</returns>
    public static BLNICData GetInstance()
    {
        // The single instance is built when the class is first used, so the constructor runs only
        // once per process.
        return moduleData;
    }

    internal void ResizeInternalList(int size)
    {
        // Allocates a new array with every slot null; a negative size throws.
        InternalListPasser = new CDXDataContract[size];
    }

    /// <summary>
    /// Returns -1 for null-free text that is not a whole number or is out of int range, so -1
    /// cannot be told apart from a real "-1" input.
    /// </summary>
    public int ConvertToInt(string inComing)
    {
        var returnedInt = -1;
        try
        {
            // A null input converts to 0, not -1.
            returnedInt = Convert.ToInt32(inComing);
        }
        catch (Exception)
        {
            returnedInt = -1;
        }

        return returnedInt;
    }
}
