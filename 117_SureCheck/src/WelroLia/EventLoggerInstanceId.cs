
/*
 * Assigns long-valued identifiers to logged events, grouped by number range. Startup,
 * command-line, session and test events sit in the 130s and 140s. Disclaimer choices use 300s, and
 * disk power, history, monitoring, UI and other events use 400s.
 */
namespace WelroLia
{
	public enum EventLoggerInstanceId : long
	{
		Started = 200,
		BadCommandLine = 135,
		SessionEventReadError = 130,
		SessionEventSendError = 132,
		Session = 133,
		TestResult = 134,
		
		DordalioNotInstalled = 140,
		HpSimplifiedFontNotInstalled = 141,
		OcfUserAgreed = 142,
		OcfUserDisagreed = 143,
		WebServerTimeout = 144,
		UnknownTest = 145,
		CannotExecuteTest = 146,
		AdministratorPrivilegesRequired = 147,
		SystemNotSupported = 148,

		IE11Required = 149,

		PrivacyDisclaimerAgree = 300,
		PrivacyDisclaimerDisagree = 301,
		/// <summary>
		/// These aliases share values 300 and 301 with the privacy names. Enum.ToString or
		/// Enum.GetName on such a value may return either name.
		/// </summary>
		DisclaimerAccepted = PrivacyDisclaimerAgree,
		DisclaimerDeclined = PrivacyDisclaimerDisagree,
		
		DiskPowerSettings = 400,
		DiskPowerSettingsDiskBurstIgnoreTime = 401,
		DiskPowerSettingsDiskIdleTimeout = 402,
		DiskPowerSettingsLinkPowerManagementModeAdaptive = 403,
		DiskPowerSettingsLinkPowerManagementModeOption = 404,

		MissingHistoryRecord = 405,

		HistoryRecord = 406,
		HistoryRecordReadError = 407,
		HistoryRecordRaiseError = 408,
		HistoryRecordSaveError = 409,
		HistoryRecordWriteError = 410,
		HistoryRecordReadJsonError = 411,
		HistoryRecordTranslateError = 412,
		CommodityTrackingProblem = 413,
		CustomerFeedback = 414,
		Security = 415,

		BatteryStatusError = 416,

		MonitoringException = 418,

		SmartCheckError = 419,

		LaunchUI = 421,
		ShowUI = 422,

		BHM1 = 423,
		BHM2 = 424,
		ABO = 425,
		BCF = 426,

	}
}
