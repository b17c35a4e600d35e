/*
 * Three ITaskMetaData variants (short, extended and default drive diagnosis) differ only in which
 * shared constants they read for name, description and GUID. Every property is computed on each
 * read rather than stored. All three report the same version taken from the executing assembly.
 */
using CDXCore.Interfaces;
using static CDXCore.Constants.CdxMisc;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics;

public class DSTShortDiagnosticMetaData : ITaskMetaData
{
  public string TaskName => TaskString(DrivesDiagnosisShortText); //"DrivesDiagnosisShort"
  public string TaskDescription => DiagnosisShortText; //"Drives Diagnosis Short"
  public Guid TaskGuid => new(ShortDiagnosticMetaDataGuid.Value);
  /// <summary>
  /// GetExecutingAssembly returns the assembly that contains this class, so the version follows
  /// this library's build and not the caller's; 1.0.0 is used when the assembly name carries no
  /// version.
  /// </summary>
  public Version TaskVersion => 
    System.Reflection.Assembly.GetExecutingAssembly().GetName().Version ?? new Version(1, 0, 0);
}

public class DSTExtendedDiagnosticMetaData : ITaskMetaData
{
  public string TaskName => TaskString(DrivesDiagnosisExtendedText); //"DrivesDiagnosisExtended";
  public string TaskDescription => DiagnosisExtendedText; //"Drives Diagnosis Extended"
  public Guid TaskGuid => new(ExtendedDiagnosticMetaDataGuid.Value);
  public Version TaskVersion => 
    System.Reflection.Assembly.GetExecutingAssembly().GetName().Version ?? new Version(1, 0, 0);
}

public class DSTDefaultDiagnosticMetaData : ITaskMetaData
{
  public string TaskName => TaskString(DriveDiagnosisText); //"DrivesDiagnosis"
  public string TaskDescription => DrivesDiagnosisText; //"Drives Diagnosis"
  public Guid TaskGuid => new(DefaultDiagnosticMetaDataGuid.Value);
  public Version TaskVersion =>
    System.Reflection.Assembly.GetExecutingAssembly().GetName().Version ?? new Version(1, 0, 0);
}
