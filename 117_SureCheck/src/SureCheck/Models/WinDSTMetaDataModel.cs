/*
 * Result metadata for drive SMART and DST tests. It holds the detected drives, the selected
 * instance and its drive, and a result string for each test. It also has a group of fields
 * describing a failing drive and per-drive details keyed by integer. TestName records which of the
 * four drive tests ran.
 */
using System.Collections.Generic;
using ToolFrameworkPackage;
// ReSharper disable InconsistentNaming

namespace SureCheck.Models
{

  public class WinDSTMetaDataModel : ResultMetaDataModel
  {
    #region Properties

    #region Public

    public List<Hdd> AvailableHdds { get; set; }

    public string DSTCmd { get; set; }

    public string DSTLogFile { get; set; }

    /// <summary>
    /// FailingDriveIndex is an int while FailingHDDIndex is a string; they are separate fields.
    /// </summary>
    public int FailingDriveIndex { get; set; }

    public string FailingHDDFirmware { get; set; }

    public string FailingHDDIndex { get; set; }

    public string FailingHDDLongDSTErrorCode { get; set; }

    public string FailingHDDMaxLBA { get; set; }

    public string FailingHDDModelNumber { get; set; }

    public string FailingHDDOptimizedDSTErrorCode { get; set; }

    public string FailingHDDRawIOErrorCode { get; set; }

    public string FailingHDDSerialNumber { get; set; }

    public string FailingHDDShortDSTErrorCode { get; set; }

    public string FailingHDDSMART { get; set; }

    public string FailingHDDSMARTErrorCode { get; set; }

    public string FailingHDDType { get; set; }

    /// <summary>
    /// This flag is separate from the inherited IsCancelled, and this class keeps no link between
    /// the two.
    /// </summary>
    public bool FrameworkCancelledTest { get; set; }

    public string HardDriveDetected { get; set; }

    public string HardDriveSelected { get; set; }

    public string Instance { get; set; }

    public Hdd InstanceToHdd { get; set; }

    public string LongDSTTestResult { get; set; }

    public string OptimizedDSTTestResult { get; set; }

    public string ShortDSTTestResult { get; set; }

    public string SmartCheckTestResult { get; set; }

    public Dictionary<int, ETD_HDDInfoModel> TestedHdds { get; set; }

    public ToolNameModel TestName { get; set; }

    public string CeementResult { get; set; }

    public ETestResultModel Result { get; set; }

    #endregion

    #endregion

    #region Enums

    /// <summary>
    /// The explicit values fix the integer stored for each test: 64, 80, 96 and 112, spaced 16
    /// apart.
    /// </summary>
    public enum ToolNameModel
    {
      SmartCheck = 64,
      ShortDST = 80,
      LongDST = 96,
      OptimizedDST = 112,
    }

    #endregion
  }
}
