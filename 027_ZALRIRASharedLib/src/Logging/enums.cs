/*
 * Declares the enums the library shares: an internal log-entry kind, and public enums for
 * recurrence, weekday flags, test statuses, tabs, themes, fonts, test categories, post-failure bit
 * codes, menu items, application areas, troubleshooting steps and summary display flags. Members
 * without explicit values take their value from declaration order, so inserting a member in the
 * middle shifts every later value. Many members carry Display attributes whose Name or ShortName
 * give a label. Several enums also declare aliases that share a value with an earlier member, so
 * both names compare equal.
 */
using ZALRIRA.SharedLib.Enums;
using System.ComponentModel.DataAnnotations;

namespace ZALRIRA.SharedLib.Logging
{
	/// <summary>
	/// Internal, so it is visible only inside this assembly; the values run from Record = 0 to
	/// Interaction = 5, and only Privacy has a label that differs from its member name.
	/// </summary>
	internal enum EventLogType
	{
		[Display(Name = "Record")]
		Record,
		[Display(Name = "Start")]
		Start,
		[Display(Name = "Session")]
		Session,
		[Display(Name = "Privacy disclaimer")]
		Privacy,
		[Display(Name = "CEEment")]
		CeeMent,
		[Display(Name = "Interaction")]
		Interaction,
	}
}
namespace ZALRIRA.SharedLib.Enums
{


	/// <summary>
	/// The values run from Once = 0 to EveryNthMonth = 6, and each Display Name repeats its member
	/// name.
	/// </summary>
	public enum TimeRecurrence
	{
		[Display(Name = "Once")]
		Once,
		[Display(Name = "Daily")]
		Daily,
		[Display(Name = "SpecifiedDays")]
		SpecifiedDays,
		[Display(Name = "Weekly")]
		Weekly,
		[Display(Name = "NWeeks")]
		NWeeks,
		[Display(Name = "Monthly")]
		Monthly,
		[Display(Name = "EveryNthMonth")]
		EveryNthMonth
	}

	/// <summary>
	/// Each day is one bit of a short, from Sunday = 1 to Saturday = 64, so days combine with
	/// bitwise OR: Monday | Wednesday | Friday = 2 + 8 + 32 = 42, and all seven days give 127.
	/// Because None is 0, HasFlag(None) returns true for any value.
	/// </summary>
	[Flags]
	public enum AppDaysOfWeek : short
	{
		[Display(Name = "-")]
		None = 0,
		[Display(Name = "Sunday")]
		Sunday = 1,
		[Display(Name = "Monday")]
		Monday = 2,
        [Display(Name = "Tuesday")]
        Tuesday = 4,
		[Display(Name = "Wednesday")]
		Wednesday = 8,
        [Display(Name = "Thursday")]
        Thursday = 16,
        [Display(Name = "Friday")]
        Friday = 32,
        [Display(Name = "Saturday")]
        Saturday = 64
	}

	/// <summary>
	/// The values run from AllSelectedDays = 0 to Abbreviated = 4, and no member carries a Display
	/// attribute.
	/// </summary>
	public enum MultiDayDisplayOption
	{
		AllSelectedDays,
		ShorterList,
		Generic,
		ShortDays,
		Abbreviated
	}

    /// <summary>
    /// Neither is set to -1, so Off follows as 0 and On as 1. True, False and Null are aliases for
    /// On, Off and Neither, so ToString on one of these values may return either name.
    /// </summary>
    public enum TripleState
	{
		Neither = -1,
		Off,
		On,
		True = On,
		False = Off,
		Null = Neither,
    }

    /// <summary>
    /// The values run from NotRun = 0 to Warning = 9. Cancelled and Pass are aliases sharing 5 and
    /// 7 with Canceled and Passed, and each has the same Display Name as the member it aliases.
    /// </summary>
    public enum TestResultStatus
	{
		[Display(Name = "NotRun")]
		NotRun,
		[Display(Name = "Ready")]
		Ready,
		[Display(Name = "NoResults")]
		NoResults,
		[Display(Name = "Skipped")]
		Skipped,
		[Display(Name = "InProgress")]
		InProgress,
		[Display(Name = "Canceled")]
		Canceled,
		[Display(Name = "Canceling")]
		Canceling,
		[Display(Name = "Passed")]
		Passed,
		[Display(Name = "Failed")]
		Failed,
		[Display(Name = "Warning")]
		Warning,
		[Display(Name = "Canceled")]
		Cancelled = Canceled,
		[Display(Name = "Passed")]
		Pass = Passed,
		[Display(Name = "ToolReviewPass")]
		ToolReviewPass,
		[Display(Name = "ToolReviewFail")]
		ToolReviewFail,
	}

	/// <summary>
	/// The first seven members run from 0 to 6 and carry Display names, some of them with a
	/// ShortName as well. Every member from UpgradeOptions on has no Display attribute.
	/// </summary>
	public enum DiagnosticsTab
	{
		[Display(Name = "SystemInformation", ShortName = "SystemInfo")]
		SystemInformation,
		[Display(Name = "ComputerHealth", ShortName = "Health")]
		ComputerHealth,
		[Display(Name = "ComputerTests", ShortName = "Tests")]
		ComputerTests,
		[Display(Name = "DeviceCheck")]
		DeviceCheck,
		[Display(Name = "TestResults", ShortName = "Results")]
		TestResults,
		[Display(Name = "AutomatedScans")]
		AutomatedScans,
		[Display(Name = "RelatedProductsAndAccessories")]
		RelatedProductsAndAccessories,

		UpgradeOptions,
		Accessories,
		CareServices,
		Parts,

		None,
		AUTOMATED_SCANS,
		AllProducts,
		COMPUTER_HEALTH,
		CareAndServices,
		ComputerVitals,
		ConnectionPage,
		DIAGNOSE_DEVICE,
		DeviceInfoDashboard,
		DeviceInfoPage,
		HardwareVerification,
		Management,
		Offers_Accessories,
		Offers_All,
		Offers_Cares,
		Offers_PCs,
		Offers_Parts,
		PerformanceTest,
		QuickStart,
		RELATED_PRODUCTS,
		RUN_TEST,
		SYSTEM_INFORMATION,
		TEST_RESULT,
		Testing,
		Wifi,
		ZigbeePage,
	}

    /// <summary>
    /// Standard is 0, Dark is 1 and HighContrast is 2. Light is an alias for Standard and has the
    /// same "Standard" Display Name.
    /// </summary>
    public enum ColorTheme
	{
		[Display(Name = "Standard")]
		Standard,
		[Display(Name = "Dark")]
		Dark,
		[Display(Name = "HighContrast")]
        HighContrast,
		[Display(Name = "Standard")]
		Light = Standard,
		[Display(Name = "Auto")]
		Auto,
    }
	/// <summary>
	/// The numbering starts at 1, so default(ApplicationTheme), which is 0, matches no named
	/// member. Two pairs of aliases share 1 and 2 with the first two members and have the same
	/// Display names; the members 5 to 8 carry no Display attribute.
	/// </summary>
	public enum ApplicationTheme
	{
		[Display(Name = "Modern")]
		HpStandard = 1,
		[Display(Name = "Classic")]
		HpCommercial = 2,
		[Display(Name = "Gaming (OMEN)")]
		Omen = 3,
		[Display(Name = "Gaming (Victus)")]
        Victus = 4,
		[Display(Name = "Classic")]
		Classic = HpCommercial,
		[Display(Name = "Classic")]
		Commercial = HpCommercial,
		[Display(Name = "Modern")]
		Standard = HpStandard,
		[Display(Name = "Modern")]
		Default = HpStandard,
		Light = 5,
		LightGaming = 6,
		System = 7,
		SystemDefault = 8,
    }

	/// <summary>
	/// The first three members are 0, 1 and 2. Standard and System are aliases for 0 and 2, and the
	/// last two members are set to 3 and 4.
	/// </summary>
	public enum ApplicationFontFamily
	{
		[Display(Name = "Forma DJR")]
		FormaDjrMicro = 0,
		[Display(Name = "IXVEVO Simplified")]
		HpSimplified = 1,
		[Display(Name = "UseSystem")]
        UseSystem = 2,
		[Display(Name = "Forma DJR")]
		Standard = FormaDjrMicro,
		[Display(Name = "UseSystem")]
		System = UseSystem,
		Custom = 3,
		SamsungSans = 4,
    }

    /// <summary>
    /// The values run from 0 to 4. Only the first three members carry a Display Name and ShortName.
    /// </summary>
    public enum TestCategory
	{
		[Display(Name = "FastSystemTest", ShortName = "FastSystem")]
		SystemFastTest,
		[Display(Name = "ExtensiveSystemTest", ShortName = "ExtensiveSystem")]
		SystemExtensiveTest,
		[Display(Name = "DeviceCheck", ShortName = "Device")]
		DeviceCheck,
		FunctionalityTesting,
		LiveTests,
	}

	/// <summary>
	/// Each single code is its own bit in a uint, and the aggregate codes below OR them together.
	/// For example, TroubleshootEasReached = 37 | 64 = 101 and TroubleshootFailedContactedSupportNo
	/// = 101 | 1024 = 1125. HasFlag also matches any superset, so a value of 1125 has
	/// HasFlag(TroubleshootingFailed) true.
	/// </summary>
	[Flags]
	public enum PostFailureProcessCodes : uint
	{
		NotLaunched = 0, // 0000
		TroubleshootingLaunched = 1u << 0, // 0001
		NoTroubleshootingLinkFollowed = 1u << 1, // 0010

		AdditionalGuidanceTakenYes = 1u << 2, //0100
		AdditionalGuidanceTakenNo = 1u << 3, // 1000
		AdditionalGuidanceHelpedYes = 1u << 4, // 0001 0000
		AdditionalGuidanceHelpedNo = 1u << 5, // 0010 0000

		AllowPrivacyYes = 1u << 6, // 0100 0000
		AllowPrivacyNo = 1u << 7, // 1000 0000

		EasFollowed = 1u << 8, // 0001 0000 0000

		ContactedSupportYes = 1u << 9, // 0010 0000 0000
		ContactedSupportNo = 1u << 10, // 0100 0000 0000

		///////
		///Aggregate codes
		///////

		/// <summary>
		/// 0000 0000 0000 0001 + 0000 0000 0000 0100 = 5
		/// resolved issue on its own
		/// </summary>
		NoFurtherActionAfterAdditionalGuidanceTakenYes = TroubleshootingLaunched | AdditionalGuidanceTakenYes,

		/// <summary>
		/// 0000 0000 0000 0001 + 0000 0000 0000 1000 = 9
		/// resolved issue on its own
		/// </summary>
		NoFurtherActionAfterAdditionalGuidanceTakenNo = TroubleshootingLaunched | AdditionalGuidanceTakenNo,

		/// <summary>
		/// 0000 0000 0000 0001 + 0000 0000 0000 0100 + 0000 0000 0001 0000 = 21
		/// troubleshooting fixed issue
		/// </summary>
		TroubleshootingSuccessful = NoFurtherActionAfterAdditionalGuidanceTakenYes | AdditionalGuidanceHelpedYes,

		/// <summary>
		/// 0000 0000 0000 0001 + 0000 0000 0000 0100 + 0000 0000 0010 0000 = 37
		/// troubleshooting failed to fix issue
		/// </summary>
		TroubleshootingFailed = NoFurtherActionAfterAdditionalGuidanceTakenYes | AdditionalGuidanceHelpedNo,

		TroubleshootEasReached = TroubleshootingFailed | AllowPrivacyYes,
		TroubleshootFailedDeclinedPrivacySharing = TroubleshootingFailed | AllowPrivacyNo,
		TroubleshootFailedEasFollowed = TroubleshootEasReached | EasFollowed,
		TroubleshootFailedContactedSupportYes = TroubleshootEasReached | ContactedSupportYes,
		TroubleshootFailedContactedSupportNo = TroubleshootEasReached | ContactedSupportNo,

		/// <summary>
		/// These codes start from bit 2 instead of bit 1: NoTroubleshootEasReached = 2 | 64 = 66,
		/// NoTroubleshootEasFollowed = 66 | 256 = 322, and NoTroubleshooContactedSupportNo = 66 |
		/// 1024 = 1090.
		/// </summary>
		NoTroubleshootEasReached = NoTroubleshootingLinkFollowed | AllowPrivacyYes,
		NoTroubleshootDeclinedPrivacySharing = NoTroubleshootingLinkFollowed | AllowPrivacyNo,
		NoTroubleshootEasFollowed = NoTroubleshootEasReached | EasFollowed,
		NoTroubleshooContactedSupportYes = NoTroubleshootEasReached | ContactedSupportYes,
		NoTroubleshooContactedSupportNo = NoTroubleshootEasReached | ContactedSupportNo,

		/// <summary>
		/// None and HpSupportContacted are aliases, equal to 0 and 512. RemoteSupportElected takes
		/// the next free bit, 1 &lt;&lt; 11 = 2048.
		/// </summary>
		None = NotLaunched,
		HpSupportContacted = ContactedSupportYes,
		RemoteSupportElected = 1u << 11,
	}

	/// <summary>
	/// SignIn is 0, Profile is 1 and SignOut is 2. LoginVerb and ManageProfile are aliases for 0
	/// and 1 and have the same Display names.
	/// </summary>
	public enum LoginDisplayMenuItem
	{
		[Display(Name = "SignIn")]
		SignIn,
		[Display(Name = "ViewProfile")]
		Profile,
		[Display(Name = "SignOut")]
		SignOut,
		[Display(Name = "SignIn")]
		LoginVerb = SignIn,
		[Display(Name = "ViewProfile")]
		ManageProfile = Profile,
	}

	/// <summary>
	/// There are no explicit values, so TopBar is 0 and each later member is one more than the one
	/// before. The value passed to the IInteractionTrackerService track methods therefore depends
	/// on where a member sits in this list.
	/// </summary>
	public enum ApplicationArea
	{
		TopBar,
		NavMenu,
		SecondaryNavMenu,
		SystemInformationPage,
		ComputerHealthPage,
		ComputerTestsPage,
		DeviceCheckPage,
		TestResultsPage,
		TroubleshootingDialog,
		AutomatedScansPage,
		CustomerSupportPage,
		CustomerFeedbackPage,
		InformationPage,
		LanguagePage,
		ProfilePage,
		SideDrawer,
		LoginDisplay,
		WarrantyDetails,
		RelatedProducts,
		AL,
		AccountDrawer,
		AppHeader,
		AssistedServices,
		AutomatedScans,
		BiosInfo,
		Body,
		CallUsCard,
		Computer,
		ComputerHealth,
		ComputerTests,
		ConfigurationCategory,
		CustomerFeedback,
		CustomerPrivacy,
		CustomerSupport,
		DM,
		Device,
		DeviceCheck,
		DeviceCheckList,
		DeviceHealthStatus,
		Diagnostics,
		DiagnosticsAndTests,
		DriverUpdates,
		EditScanDateCard,
		Exercises,
		Feedback,
		Header,
		Helpers,
		Home,
		HpUefiDiagnostics,
		Language,
		LanguageSelection,
		Login,
		Main,
		MyHpStatus,
		NavBar,
		Profile,
		RemoteControlAssessment,
		Shared,
		SideMenu,
		SupportOptions,
		SupportOptionsPage,
		SupportPage,
		SysInfo,
		SystemTests,
		TestManager,
		TestPage,
		TestSummaryPage,
		Testing,
		Tests,
		TestsPage,
		Toolbox,
		Troubleshooter,
		Warranty,
		WarrantyStatusRequiredSignIn,
		WhyThisRequest,
		Webcam,
		ordersPage_adjustModalStateScan,
	}

    /// <summary>
    /// The values run from NotStarted = 0 to MoreInfo = 14 in declaration order. Any numeric
    /// comparison between steps depends on that order.
    /// </summary>
    public enum TroubleshootingStep
	{
		NotStarted,
		DiagnosticsLaunched,
		PostLaunchConfirmed,
		Ui,
		Finished,
		GuidanceQuestion,
		ResolvedQuestion,
		NotNeeded,
		TroubleshootSuccessful,
		ShowHpSupport,
		PrivacyPrompt,
		Warranty,
		Completed,
		Submitted,
		MoreInfo
	}

	/// <summary>
	/// Each option is one bit of a ushort, and Never (0) means no bit is set. Always (16) is its
	/// own bit and is not the union OnSuccess | OnFailure | OnCancel | OnNoResults = 15, so a value
	/// of Always has HasFlag(OnFailure) false. ITestState.RunComponentTestsAsync uses Always as its
	/// default.
	/// </summary>
	[Flags]
	public enum SummaryDisplayOptions : ushort
	{
		Never = 0,
		OnSuccess = 1 << 0,
		OnFailure = 1 << 1,
		OnCancel = 1 << 2,
		OnNoResults = 1 << 3,
        Always = 1 << 4,
        Default = Always,
		IsDeviceGroupSummary = 1 << 5,
		ShowTestCompletedModal = 1 << 6,
		SkipSummaryAndGoToLog = 1 << 7,
		SuppressPopup = 1 << 8,
		UseCollapsible = 1 << 9,
    }
}
