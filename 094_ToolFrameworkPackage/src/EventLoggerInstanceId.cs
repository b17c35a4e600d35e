namespace ToolFrameworkPackage;

/// <summary>
/// The underlying type is long. Numbers are grouped in bands: 110–160 framework, 200s run
/// lifecycle, 300s disclaimer, 400s device checks and history, 500s firmware telemetry, 600s user
/// interaction.
/// </summary>
public enum EventLoggerInstanceId : long
{
    FileTampered                               = 110,
    FileNotFound                               = 111,
    FilesTampered                              = 112,
    BadCommandLine                             = 135,
    SessionEventReadError                      = 130,
    SessionEventSendError                      = 132,
    Session                                    = 133,
    TestResult                                 = 134,
    DordalioNotInstalled                           = 140,
    HpSimplifiedFontNotInstalled               = 141,
    OcfUserAgreed                              = 142,
    OcfUserDisagreed                           = 143,
    WebServerTimeout                           = 144,
    UnknownTest                                = 145,
    CannotExecuteTest                          = 146,
    AdministratorPrivilegesRequired            = 147,
    SystemNotSupported                         = 148,
    IE11Required                               = 149,
    EdgeWebView2RuntimeRequired                = 150,
    WriteEventRecordError                      = 151,
    PerformanceMetric                          = 152,
    ToolFramework                              = 153,
    AppDomainUnhandledException                = 154,
    DispatcherUnhandledException               = 155,
    TaskSchedulerUnhandledException            = 156,
    HardwareConfiguration                      = 157,
    ToolFrameworkUnhandledException            = 158,
    DiscoveryStarted                           = 159,
    DiscoveryCompleted                         = 160,
    Started                                    = 200,
    SystemInfo                                 = 201,
    PCAErrorCodes                              = 202,
    Completed                                  = 203,
    PrivacyDisclaimerAgree                     = 300,
    PrivacyDisclaimerDisagree                  = 301,
    DiskPowerSettings                          = 400,
    DiskPowerSettingsDiskBurstIgnoreTime       = 401,
    DiskPowerSettingsDiskIdleTimeout           = 402,
    DiskPowerSettingsLinkPowerManagementModeAdaptive = 403,
    DiskPowerSettingsLinkPowerManagementModeOption = 404,
    MissingHistoryRecord                       = 405,
    HistoryRecord                              = 406,
    HistoryRecordReadError                     = 407,
    HistoryRecordRaiseError                    = 408,
    HistoryRecordSaveError                     = 409,
    HistoryRecordWriteError                    = 410,
    HistoryRecordReadJsonError                 = 411,
    HistoryRecordTranslateError                = 412,
    CommodityTrackingProblem                   = 413,
    CustomerFeedback                           = 414,
    Security                                   = 415,
    BatteryStatusError                         = 416,
    MonitoringException                        = 418,
    SmartCheckError                            = 419,
    LaunchUI                                   = 421,
    ShowUI                                     = 422,
    BHM1                                       = 423,
    BHM2                                       = 424,
    ABO                                        = 425,
    BCF                                        = 426,
    UserAgreedToUpdateDrivers                  = 427,
    UserAgreedToUpdateHPConnectionOptimizer    = 428,
    UserDisagreedToUpdateDrivers               = 429,
    UserDisagreedToUpdateHPConnectionOptimizer = 430,
    AudioTest                                  = 440,
    CertificateInformation                     = 450,
    /// <summary>
    /// UefiTelemetryRecord, UserJourneyRecord, WarrantyStatus, TelemetryRecord and TestResult all
    /// equal 134. The value therefore cannot tell them apart, and turning 134 back into a name
    /// returns just one of them. A new member needs an unused number unless it is meant to share an
    /// existing one.
    /// </summary>
    UefiTelemetryRecord                        = 134,
    UefiTelemetryUploadSummary                 = 500,
    UefiHistoryRecord                          = 502,
    UserJourneyRecord                          = 134,
    UserInteraction                            = 600,
    UserInteractionButtonClick                 = 601,
    UserInteractionGeneralClick                = 602,
    UserInteractionLinkClick                   = 603,
    UserInteractionPageVisit                   = 604,
    UserInteractionTestStart                   = 605,
    UserInteractionTestFeedback                = 606,
    UserInteractionTestExperienceFinished      = 607,
    WarrantyStatus                             = 134,
    TelemetryRecord                            = 134,

    ParallelLoaderId = 161,

    Ceement = 134,

    HpcmInformationalEvent = 162,

    HpcmDiagnosticsEvent = 163,

    EventLogWriteFailure = 151,
}
