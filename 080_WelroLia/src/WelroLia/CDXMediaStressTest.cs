/*
 * Drives one graphics test run from the framework side and supplies its localized text.
 * ExPreInstall reports whether any discrete graphics card is present. ExExecute first scans the
 * system event log for a recent pair of error events, returning a bug-check failure if it finds
 * one; otherwise it logs controller and integrated-video details and subscribes to framework
 * progress before it awaits PauseExecution. The shared _executionResult starts as a failure,
 * becomes success when ProcessProgressEvent sees 100 percent and becomes a cancelled failure in
 * CancelExecution, and ExExecute returns whichever value it holds last. UI strings come from
 * LocalizedContent, a per-language table read through reflection, while the static
 * SupportedLanguages map links culture names to that table's language keys.
 */
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization.Json;
using App.Text;
using CYBEZO;
using WelroLia.Models;
using Microsoft.JSInterop;
using Results;
using System.Diagnostics.Eventing.Reader;
using ToolFrameworkPackage;

namespace WelroLia
{
	/// <summary>
	/// FrameworkContext, PauseExecution, ContinueExecution, ExCancel and Localize are not declared
	/// in this non-partial class, so they come from this base type; the generic argument ties the
	/// wrapper to its view.
	/// </summary>
	public class CDXMediaStressTest : ThinCDXWrapper<Views.CDXMediaStressTestView>
	{
		/// <summary>
		/// Supplies the UpdateProgress stream that ExExecute subscribes ProcessProgressEvent to.
		/// </summary>
		private readonly IToolFramework _toolFramework;
		/// <summary>
		/// Resolved once in the constructor and returned unchanged by Id for the life of the
		/// instance.
		/// </summary>
		private readonly Guid id;
		/// <summary>
		/// Video controller data that ExPreInstall, Instances and the logging in ExExecute all
		/// enumerate.
		/// </summary>
		private HardwareData<CIMV2.Win32_VideoController> _hardwareData;
		/// <summary>
		/// Starts as a failure, so a run that never sees a 100 percent progress report returns
		/// failure. ProcessProgressEvent replaces it with success, CancelExecution replaces it with
		/// a cancelled failure, and ResultMetaData reads it on every access.
		/// </summary>
		private ITestResult _executionResult = new BoolTestResult(false, StringTable.GetText3());
		/// <summary>
		/// Public and writable, so any holder of the instance can change it; it starts at 10.
		/// </summary>
		public int NUMBER_OF_MEDIA_WINDOWS = 10;

		/// <summary>
		/// Raised once for every progress report that ProcessProgressEvent handles. The
		/// null-conditional invoke means having no subscribers is allowed.
		/// </summary>
		public event EventHandler<UpdateMediaStressTestViewModelEventArgs>? OnUpdateViewModel;

		/// <summary>
		/// Only stores its dependencies; jsRuntimeTask is handed straight to the base type.
		/// </summary>
		public CDXMediaStressTest(IToolGuids guids, Task<IJSRuntime> jsRuntimeTask, IToolFramework toolFramework, HardwareData<CIMV2.Win32_VideoController> hardwareData) : base(jsRuntimeTask)
		{
			// Keyed by GetType().Name, so a derived type would get the Guid registered under its
			// own name instead of this class's.
			id = guids.GetGuid(GetType().Name);
			_toolFramework = toolFramework;
			_hardwareData = hardwareData;
		}

		public override Guid Id => id;

		/// <summary>
		/// A new object is built on each read from the current _executionResult. Reading it before
		/// and after the run can therefore give different ToolCompletedExecution values.
		/// FrameworkCancelledTest is set to false in every object built here.
		/// </summary>
		protected override IResultMetaData ResultMetaData => new TestRunResult
		{
			ToolCompletedExecution = _executionResult.Evaluate(),
			FrameworkCancelledTest = false
		};

		public override List<string> Instances
		{
			get
			{
				// Yields zero or one name, because GetDiscreteGCDs returns at most the single
				// controller with the largest AdapterRAM; that choice does not consult
				// IsDiscreteGraphics, which ExPreInstall uses.
				IEnumerable<string> strings = GetDiscreteGCDs().Select((Func<CIMV2.Win32_VideoController, string>)((CIMV2.Win32_VideoController gcd) => gcd.Name));
				// Materialized into a new list on each read, so callers can modify the list
				// without affecting later reads.
				return strings.ToList();
			}
		}

		/// <summary>
		/// True as soon as one controller reports IsDiscreteGraphics; an empty Data gives false.
		/// </summary>
		public override bool ExPreInstall()
		{
			// Is any discrete graphics card present?
			return _hardwareData.Data.Any(gcd => gcd.IsDiscreteGraphics());
		}

		/// <summary>
		/// Returns true when the most recent Id 1001 error falls within SECONDS_DELTA seconds after
		/// the most recent Id 13 error from one provider. It reads the log, keeps events from the
		/// last DAYS_THRESHOLD days, picks the newest of each kind and compares their times. The
		/// instance argument does not enter the check.
		/// </summary>
		bool DisplayDriverStatus(string instance = "")
		{
			// Upper bound on how long after event 13 the 1001 event may be created and still count
			// as a match; the lower bound is zero.
			int SECONDS_DELTA = 20; // Define acceptable time delta in seconds
			int DAYS_THRESHOLD = 2; // Define how many days back to search for events
			bool bugCheckDetected = false;
			// Local time is used here, and it is compared with EventRecord.TimeCreated, which the
			// library also reports in local time.
			DateTime currentDate = DateTime.Now;
			// With DAYS_THRESHOLD at 2, a run at 12:00 keeps events created at or after 12:00 two
			// days earlier.
			DateTime filterDate = currentDate.AddDays(-DAYS_THRESHOLD); // Only keep data for 2 days

			List<EventRecord> filteredRecords = [];
			EventRecord? eventID13 = null, eventID1001 = null;

			// The reader is disposed when the method exits by any path, including an exception
			// while reading.
			using var reader = new EventLogReader(new EventLogQuery(StringTable.GetText4(), PathType.LogName, StringTable.GetText5()));
			// ReadEvent returns null once the query is exhausted, which ends the loop; every
			// matching event is read, even those outside the window.
			EventRecord? record = reader.ReadEvent();
			while (record != null)
			{
				// Events without a creation time are dropped, because they cannot be compared with
				// the window or with each other.
				if (record.TimeCreated != null && record.TimeCreated >= filterDate)
				{
					filteredRecords.Add(record);
				}
				record = reader.ReadEvent();
			}

			// Level 2 is the Error level. OrderByDescending followed by FirstOrDefault gives the
			// newest match, or null when the window has none.
			eventID13 = filteredRecords
				.Where(record => record.Level == 2 && record.ProviderName == StringTable.LookupString515() && record.Id == 13)
				.OrderByDescending(record => record.TimeCreated)
				.FirstOrDefault();
			// Unlike the Id 13 search, this search accepts any provider.
			eventID1001 = filteredRecords
				.Where(record => record.Level == 2 && record.Id == 1001)
				.OrderByDescending(record => record.TimeCreated)
				.FirstOrDefault();

			// Both events must exist. The HasValue check on event 13 permits the .Value call
			// below; a null time on 1001 is impossible here because the filter already dropped
			// such records.
			if (eventID13 != null && eventID1001 != null && eventID13.TimeCreated != null)
			{
				// Check if Event ID 1001 is equal to or more recent than Event ID 13
				if (eventID1001.TimeCreated >= eventID13.TimeCreated &&
					eventID1001.TimeCreated <= eventID13.TimeCreated.Value.AddSeconds(SECONDS_DELTA))
				{
					// Writes both events as XML into the run log so the match can be inspected
					// afterwards.
					FrameworkContext.LogData += StringTable.GetText6() + Environment.NewLine + eventID13.ToXml() + Environment.NewLine + eventID1001.ToXml() + Environment.NewLine;
					bugCheckDetected = true;
				}
			}
			// Runs after ToXml above because the two selected events are among these records and
			// cannot be read once disposed.
			filteredRecords.ForEach(record => record.Dispose());
			return bugCheckDetected;
		}

		/// <summary>
		/// Order matters here: the driver query starts first, then the bug-check scan runs, then
		/// hardware details are logged, the progress subscription is made, and the pause begins.
		/// After the pause, the metadata is logged and the driver info is finalized before the
		/// stored result is returned.
		/// </summary>
		public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string? instance = null, string? commandLineArgs = null)
		{
			// Start driver query
			var driverTask = DriverInfoLogger.StartDriverQueryAsync(DriverCategory.Gpu);

			// When this check matches, the method returns at once, so no hardware logging,
			// progress subscription, pause or driver-info finalization happens on that path.
			if (DisplayDriverStatus(instance!))
			{
				// The failure carries a TestRunResult with BugCheckDetected set, which
				// distinguishes it from the generic initial failure in _executionResult.
				return new BoolTestResult(false, StringTable.LookupString516(), new TestRunResult() { BugCheckDetected = true });
			}

			// log media discover info
			foreach (CIMV2.Win32_VideoController gcd in _hardwareData.Data.ToList())
				FrameworkContext.LogData += gcd.ToString();

			//Log integrated video info 
			LogIntegratedVideoDevice();

			// Subscribes before the pause, so a progress report that reaches 100 percent while the
			// await below is pending can call ContinueExecution.
			_toolFramework.UpdateProgress.Subscribe(ProcessProgressEvent);

			// ProcessProgressEvent stores success before calling ContinueExecution, so when the
			// run continues on that path, _executionResult already holds success.
			await PauseExecution();

			// Log the result metadata
			FrameworkContext.LogData += ResultMetaData?.ToString();

			// Finalize driver info
			await DriverInfoLogger.FinalizeDriverInfoAsync(FrameworkContext, driverTask, DriverCategory.Gpu);

			// The returned value is whichever result was stored last: the initial failure, success
			// from ProcessProgressEvent, or the cancelled failure from CancelExecution.
			return _executionResult;
		}

		/// <summary>
		/// Handles every progress report. It forwards the percentage and a derived status to the
		/// view model, and when the run finishes it records success and resumes ExExecute.
		/// </summary>
		private void ProcessProgressEvent(ProgressEventArgs progress)
		{
			// A report of 99 gives Running; a report of 100, or anything above 100, gives
			// Finished.
			TestExecutionStatus status = progress.Percentage >= 100 ? TestExecutionStatus.Finished : TestExecutionStatus.Running;
			// Raised for Finished reports as well, so the view sees the final 100 percent before
			// the result changes.
			OnUpdateViewModel?.Invoke(this, new UpdateMediaStressTestViewModelEventArgs(progress.Percentage, status));
			if (TestExecutionStatus.Finished == status)
			{
				// Assigned before ContinueExecution so that ExExecute, once resumed, returns this
				// success and not the initial failure.
				_executionResult = new BoolTestResult(true);
				// Cannot rely on the eventview for updating our execution result because the user might close it.
				// User response will manually change the result anyway.
				ContinueExecution();
			}
		}

		/// <summary>
		/// Appends each integrated video entry that the BIOS enumeration reports, or a single
		/// fallback line when there are none. The log never gets no entry from this step.
		/// </summary>
		void LogIntegratedVideoDevice()
		{
			var integratedVideos = CYBEZO_BIOSEnumerations.GetIntegratedVideos();
			if (integratedVideos.Any())
			{
				foreach (CYBEZO_BIOSEnumeration video in integratedVideos)
				{
					// Each entry is framed by the same string on both sides, which separates
					// consecutive entries in the log.
					FrameworkContext.LogData += StringTable.GetText7() + video + StringTable.GetText7();
				}
			}
			else
			{
				// Written only when the enumeration is empty.
				FrameworkContext.LogData += StringTable.GetText8();
			}
		}

		/// <summary>
		/// Get the graphic card with the most adapter memory
		/// </summary>
		private IEnumerable<CIMV2.Win32_VideoController> GetDiscreteGCDs()
		{
			// Select the card with the most adapter memory
			var dgcd = _hardwareData.Data.OrderByDescending(j => j.AdapterRAM).FirstOrDefault();
			// if no video controller was found, there is nothing to select
			if (dgcd == null)
			{
				// An empty Data yields an empty list, which in turn makes Instances empty.
				return new List<CIMV2.Win32_VideoController>();
			}

			// Otherwise a one-element list. When several controllers share the top AdapterRAM
			// value, the first in Data's order wins, because OrderByDescending is a stable sort.
			return new List<CIMV2.Win32_VideoController>()
			{
				dgcd
			};
		}

		/// <summary>
		/// Replaces the result with a failure marked as cancelled and not completed, then calls the
		/// base's ExCancel.
		/// </summary>
		internal void CancelExecution()
		{
			// Assigned before ExCancel, so anything that ExCancel lets continue reads the
			// cancelled result instead of an earlier one.
			_executionResult = new BoolTestResult(false, StringTable.GetText9(), new TestRunResult()
			{
				ToolCompletedExecution = false,
				FrameworkCancelledTest = true
			});
			ExCancel();
		}

		/// <summary>
		/// Created on first read with the parameterless LocalizedContent, so it uses
		/// DefaultLocalizeContext's fixed starting language and not the user's current language.
		/// </summary>
		public LocalizedContent Invariant => invariant ?? (invariant = new LocalizedContent());
		private LocalizedContent? invariant;
		/// <summary>
		/// Created on first read around the base's Localize context. Each property read then looks
		/// up that context's current Language, so language changes take effect without rebuilding
		/// this object.
		/// </summary>
		public LocalizedContent Localized => localized ?? (localized = new LocalizedContent(Localize));
		private LocalizedContent? localized;
		/// <summary>
		/// Cache for CreateDefaultLanguage. It is static, so the first computed value is shared by
		/// all instances for the rest of the process.
		/// </summary>
		private static string? defaultLanguage;
		/// <summary>
		/// Finds the public LocalizedContent property whose name equals key when both are
		/// lowercased invariantly, and returns that property's text for the current language.
		/// Example: "toolname" and "TOOLNAME" both read ToolName. Any key that matches no property
		/// comes back unchanged.
		/// </summary>
		public override string GetLocalizedString(string key)
		{
			// GetProperties without binding flags returns only public instance properties, so the
			// private Localize property can never match a key.
			var localizedContentProperties = Localized.GetType().GetProperties();
			foreach (var prop in localizedContentProperties)
			{
				if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
				{
					// GetValue runs the property getter. If Localize.Language has no entry in
					// content, the lookup throws, and reflection surfaces that as a
					// TargetInvocationException rather than falling back to key.
					return prop?.GetValue(Localized)?.ToString() ?? key;
				}
			}

			return key;
		}
		/// <summary>
		/// Same case-insensitive property lookup as GetLocalizedString, but over Invariant. It
		/// therefore returns text for DefaultLocalizeContext's starting language regardless of the
		/// user's language, and an unmatched key comes back unchanged.
		/// </summary>
		public override string GetInvariantString(string key)
		{
			var invariantContentProperties = Invariant.GetType().GetProperties();
			foreach (var prop in invariantContentProperties)
			{
				if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
				{
					return prop?.GetValue(Invariant)?.ToString() ?? key;
				}
			}
			return key;
		}

		/// <summary>
		/// Holds the text table and exposes each string as a property. The property name is what
		/// GetLocalizedString and GetInvariantString match against, and the context's Language
		/// selects the row.
		/// </summary>
		public class LocalizedContent(ILocalizeContext localize)
		{
			/// <summary>
			/// The context is read on every property access and never copied, so later Language
			/// changes on the same context are seen immediately.
			/// </summary>
			private ILocalizeContext Localize { get; set; } = localize;
			/// <summary>
			/// Used for Invariant; it supplies a private context whose language starts at the same
			/// value that GetDefaultLanguage falls back to.
			/// </summary>
			public LocalizedContent() : this(new DefaultLocalizeContext())
			{

			}
			/// <summary>
			/// The outer key is a language value from SupportedLanguages; each such value has a row
			/// here. Every row uses the same eleven inner keys that the properties below read.
			/// Because the collection initializer calls Add, a duplicate key at either level makes
			/// constructing LocalizedContent throw.
			/// </summary>
			private readonly Dictionary<string, Dictionary<string, string>> content = new()
{
{StringTable.GetText25(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText141() }, { StringTable.GetText142(), StringTable.GetText143() }, { StringTable.GetText144(), StringTable.GetText145() }, { StringTable.GetText146(), StringTable.GetText147() }, { StringTable.GetText148(), StringTable.GetText149() }, { StringTable.GetText150(), StringTable.GetText151() }, { StringTable.GetText152(), StringTable.GetText153() }, { StringTable.GetText154(), StringTable.GetText155() }, { StringTable.GetText156(), StringTable.GetText141() }, { StringTable.GetText157(), StringTable.GetText158() }, { StringTable.GetText159(), StringTable.GetText159() } } },
{StringTable.GetText14(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText160() }, { StringTable.GetText142(), StringTable.GetText161() }, { StringTable.GetText144(), StringTable.GetText162() }, { StringTable.GetText146(), StringTable.GetText163() }, { StringTable.GetText148(), StringTable.GetText164() }, { StringTable.GetText150(), StringTable.GetText165() }, { StringTable.GetText152(), StringTable.GetText166() }, { StringTable.GetText154(), StringTable.GetText167() }, { StringTable.GetText156(), StringTable.GetText160() }, { StringTable.GetText157(), StringTable.GetText168() }, { StringTable.GetText159(), StringTable.GetText169() } } },
{StringTable.GetText16(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText170() }, { StringTable.GetText142(), StringTable.GetText171() }, { StringTable.GetText144(), StringTable.GetText172() }, { StringTable.GetText146(), StringTable.GetText173() }, { StringTable.GetText148(), StringTable.GetText174() }, { StringTable.GetText150(), StringTable.GetText175() }, { StringTable.GetText152(), StringTable.GetText176() }, { StringTable.GetText154(), StringTable.GetText177() }, { StringTable.GetText156(), StringTable.GetText170() }, { StringTable.GetText157(), StringTable.GetText178() }, { StringTable.GetText159(), StringTable.GetText179() } } },
{StringTable.GetText18(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText180() }, { StringTable.GetText142(), StringTable.GetText181() }, { StringTable.GetText144(), StringTable.GetText182() }, { StringTable.GetText146(), StringTable.GetText183() }, { StringTable.GetText148(), StringTable.GetText184() }, { StringTable.GetText150(), StringTable.GetText185() }, { StringTable.GetText152(), StringTable.GetText186() }, { StringTable.GetText154(), StringTable.GetText187() }, { StringTable.GetText156(), StringTable.GetText180() }, { StringTable.GetText157(), StringTable.GetText188() }, { StringTable.GetText159(), StringTable.GetText189() } } },
{StringTable.GetText20(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText190() }, { StringTable.GetText142(), StringTable.GetText191() }, { StringTable.GetText144(), StringTable.GetText192() }, { StringTable.GetText146(), StringTable.GetText193() }, { StringTable.GetText148(), StringTable.GetText194() }, { StringTable.GetText150(), StringTable.GetText195() }, { StringTable.GetText152(), StringTable.GetText196() }, { StringTable.GetText154(), StringTable.GetText197() }, { StringTable.GetText156(), StringTable.GetText190() }, { StringTable.GetText157(), StringTable.GetText198() }, { StringTable.GetText159(), StringTable.GetText199() } } },
{StringTable.GetText22(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText200() }, { StringTable.GetText142(), StringTable.GetText201() }, { StringTable.GetText144(), StringTable.GetText202() }, { StringTable.GetText146(), StringTable.GetText203() }, { StringTable.GetText148(), StringTable.GetText204() }, { StringTable.GetText150(), StringTable.GetText205() }, { StringTable.GetText152(), StringTable.GetText206() }, { StringTable.GetText154(), StringTable.GetText207() }, { StringTable.GetText156(), StringTable.GetText200() }, { StringTable.GetText157(), StringTable.GetText208() }, { StringTable.GetText159(), StringTable.GetText209() } } },
{StringTable.GetText24(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText210() }, { StringTable.GetText142(), StringTable.GetText211() }, { StringTable.GetText144(), StringTable.GetText212() }, { StringTable.GetText146(), StringTable.GetText213() }, { StringTable.GetText148(), StringTable.GetText214() }, { StringTable.GetText150(), StringTable.GetText215() }, { StringTable.GetText152(), StringTable.GetText216() }, { StringTable.GetText154(), StringTable.GetText217() }, { StringTable.GetText156(), StringTable.GetText210() }, { StringTable.GetText157(), StringTable.GetText218() }, { StringTable.GetText159(), StringTable.GetText219() } } },
{StringTable.GetText27(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText220() }, { StringTable.GetText142(), StringTable.GetText221() }, { StringTable.GetText144(), StringTable.GetText222() }, { StringTable.GetText146(), StringTable.GetText223() }, { StringTable.GetText148(), StringTable.GetText224() }, { StringTable.GetText150(), StringTable.GetText225() }, { StringTable.GetText152(), StringTable.GetText226() }, { StringTable.GetText154(), StringTable.GetText227() }, { StringTable.GetText156(), StringTable.GetText220() }, { StringTable.GetText157(), StringTable.GetText228() }, { StringTable.GetText159(), StringTable.GetText229() } } },
{StringTable.GetText29(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText220() }, { StringTable.GetText142(), StringTable.GetText221() }, { StringTable.GetText144(), StringTable.GetText222() }, { StringTable.GetText146(), StringTable.GetText223() }, { StringTable.GetText148(), StringTable.GetText224() }, { StringTable.GetText150(), StringTable.GetText225() }, { StringTable.GetText152(), StringTable.GetText226() }, { StringTable.GetText154(), StringTable.GetText227() }, { StringTable.GetText156(), StringTable.GetText220() }, { StringTable.GetText157(), StringTable.GetText228() }, { StringTable.GetText159(), StringTable.GetText229() } } },
{StringTable.GetText31(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText220() }, { StringTable.GetText142(), StringTable.GetText221() }, { StringTable.GetText144(), StringTable.GetText222() }, { StringTable.GetText146(), StringTable.GetText223() }, { StringTable.GetText148(), StringTable.GetText224() }, { StringTable.GetText150(), StringTable.GetText225() }, { StringTable.GetText152(), StringTable.GetText226() }, { StringTable.GetText154(), StringTable.GetText227() }, { StringTable.GetText156(), StringTable.GetText220() }, { StringTable.GetText157(), StringTable.GetText228() }, { StringTable.GetText159(), StringTable.GetText229() } } },
{StringTable.GetText33(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText220() }, { StringTable.GetText142(), StringTable.GetText221() }, { StringTable.GetText144(), StringTable.GetText222() }, { StringTable.GetText146(), StringTable.GetText223() }, { StringTable.GetText148(), StringTable.GetText224() }, { StringTable.GetText150(), StringTable.GetText225() }, { StringTable.GetText152(), StringTable.GetText226() }, { StringTable.GetText154(), StringTable.GetText227() }, { StringTable.GetText156(), StringTable.GetText220() }, { StringTable.GetText157(), StringTable.GetText228() }, { StringTable.GetText159(), StringTable.GetText229() } } },
{StringTable.GetText35(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText230() }, { StringTable.GetText142(), StringTable.GetText231() }, { StringTable.GetText144(), StringTable.GetText232() }, { StringTable.GetText146(), StringTable.GetText233() }, { StringTable.GetText148(), StringTable.GetText234() }, { StringTable.GetText150(), StringTable.GetText235() }, { StringTable.GetText152(), StringTable.GetText236() }, { StringTable.GetText154(), StringTable.GetText237() }, { StringTable.GetText156(), StringTable.GetText230() }, { StringTable.GetText157(), StringTable.GetText238() }, { StringTable.GetText159(), StringTable.GetText239() } } },
{StringTable.GetText37(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText240() }, { StringTable.GetText142(), StringTable.GetText241() }, { StringTable.GetText144(), StringTable.GetText242() }, { StringTable.GetText146(), StringTable.GetText243() }, { StringTable.GetText148(), StringTable.GetText244() }, { StringTable.GetText150(), StringTable.GetText245() }, { StringTable.GetText152(), StringTable.GetText246() }, { StringTable.GetText154(), StringTable.GetText247() }, { StringTable.GetText156(), StringTable.GetText240() }, { StringTable.GetText157(), StringTable.GetText248() }, { StringTable.GetText159(), StringTable.GetText249() } } },
{StringTable.GetText39(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText250() }, { StringTable.GetText142(), StringTable.GetText251() }, { StringTable.GetText144(), StringTable.GetText252() }, { StringTable.GetText146(), StringTable.GetText253() }, { StringTable.GetText148(), StringTable.GetText254() }, { StringTable.GetText150(), StringTable.GetText255() }, { StringTable.GetText152(), StringTable.GetText256() }, { StringTable.GetText154(), StringTable.GetText257() }, { StringTable.GetText156(), StringTable.GetText250() }, { StringTable.GetText157(), StringTable.GetText258() }, { StringTable.GetText159(), StringTable.GetText259() } } },
{StringTable.GetText41(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText260() }, { StringTable.GetText142(), StringTable.GetText261() }, { StringTable.GetText144(), StringTable.GetText262() }, { StringTable.GetText146(), StringTable.GetText263() }, { StringTable.GetText148(), StringTable.GetText264() }, { StringTable.GetText150(), StringTable.GetText265() }, { StringTable.GetText152(), StringTable.GetText266() }, { StringTable.GetText154(), StringTable.GetText267() }, { StringTable.GetText156(), StringTable.GetText260() }, { StringTable.GetText157(), StringTable.GetText268() }, { StringTable.GetText159(), StringTable.GetText269() } } },
{StringTable.GetText43(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText270() }, { StringTable.GetText142(), StringTable.GetText271() }, { StringTable.GetText144(), StringTable.GetText272() }, { StringTable.GetText146(), StringTable.GetText273() }, { StringTable.GetText148(), StringTable.GetText274() }, { StringTable.GetText150(), StringTable.GetText275() }, { StringTable.GetText152(), StringTable.GetText276() }, { StringTable.GetText154(), StringTable.GetText277() }, { StringTable.GetText156(), StringTable.GetText270() }, { StringTable.GetText157(), StringTable.GetText278() }, { StringTable.GetText159(), StringTable.GetText279() } } },
{StringTable.GetText45(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText280() }, { StringTable.GetText142(), StringTable.GetText281() }, { StringTable.GetText144(), StringTable.GetText282() }, { StringTable.GetText146(), StringTable.GetText283() }, { StringTable.GetText148(), StringTable.GetText284() }, { StringTable.GetText150(), StringTable.GetText285() }, { StringTable.GetText152(), StringTable.GetText286() }, { StringTable.GetText154(), StringTable.GetText287() }, { StringTable.GetText156(), StringTable.GetText280() }, { StringTable.GetText157(), StringTable.GetText288() }, { StringTable.GetText159(), StringTable.GetText289() } } },
{StringTable.GetText47(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText290() }, { StringTable.GetText142(), StringTable.GetText291() }, { StringTable.GetText144(), StringTable.GetText292() }, { StringTable.GetText146(), StringTable.GetText293() }, { StringTable.GetText148(), StringTable.GetText294() }, { StringTable.GetText150(), StringTable.GetText295() }, { StringTable.GetText152(), StringTable.GetText296() }, { StringTable.GetText154(), StringTable.GetText297() }, { StringTable.GetText156(), StringTable.GetText290() }, { StringTable.GetText157(), StringTable.GetText298() }, { StringTable.GetText159(), StringTable.GetText299() } } },
{StringTable.GetText49(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText300() }, { StringTable.GetText142(), StringTable.GetText301() }, { StringTable.GetText144(), StringTable.GetText302() }, { StringTable.GetText146(), StringTable.GetText303() }, { StringTable.GetText148(), StringTable.GetText304() }, { StringTable.GetText150(), StringTable.GetText305() }, { StringTable.GetText152(), StringTable.GetText306() }, { StringTable.GetText154(), StringTable.GetText307() }, { StringTable.GetText156(), StringTable.GetText300() }, { StringTable.GetText157(), StringTable.GetText308() }, { StringTable.GetText159(), StringTable.GetText309() } } },
{StringTable.GetText51(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText310() }, { StringTable.GetText142(), StringTable.GetText311() }, { StringTable.GetText144(), StringTable.GetText312() }, { StringTable.GetText146(), StringTable.GetText313() }, { StringTable.GetText148(), StringTable.GetText314() }, { StringTable.GetText150(), StringTable.GetText315() }, { StringTable.GetText152(), StringTable.GetText316() }, { StringTable.GetText154(), StringTable.GetText317() }, { StringTable.GetText156(), StringTable.GetText310() }, { StringTable.GetText157(), StringTable.GetText318() }, { StringTable.GetText159(), StringTable.GetText319() } } },
{StringTable.GetText53(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText320() }, { StringTable.GetText142(), StringTable.GetText321() }, { StringTable.GetText144(), StringTable.GetText322() }, { StringTable.GetText146(), StringTable.GetText323() }, { StringTable.GetText148(), StringTable.GetText324() }, { StringTable.GetText150(), StringTable.GetText325() }, { StringTable.GetText152(), StringTable.GetText326() }, { StringTable.GetText154(), StringTable.GetText327() }, { StringTable.GetText156(), StringTable.GetText320() }, { StringTable.GetText157(), StringTable.GetText328() }, { StringTable.GetText159(), StringTable.GetText329() } } },
{StringTable.GetText55(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText330() }, { StringTable.GetText142(), StringTable.GetText331() }, { StringTable.GetText144(), StringTable.GetText332() }, { StringTable.GetText146(), StringTable.GetText333() }, { StringTable.GetText148(), StringTable.GetText334() }, { StringTable.GetText150(), StringTable.GetText335() }, { StringTable.GetText152(), StringTable.GetText336() }, { StringTable.GetText154(), StringTable.GetText337() }, { StringTable.GetText156(), StringTable.GetText330() }, { StringTable.GetText157(), StringTable.GetText338() }, { StringTable.GetText159(), StringTable.GetText339() } } },
{StringTable.GetText57(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText340() }, { StringTable.GetText142(), StringTable.GetText341() }, { StringTable.GetText144(), StringTable.GetText342() }, { StringTable.GetText146(), StringTable.GetText343() }, { StringTable.GetText148(), StringTable.GetText344() }, { StringTable.GetText150(), StringTable.GetText345() }, { StringTable.GetText152(), StringTable.GetText346() }, { StringTable.GetText154(), StringTable.GetText347() }, { StringTable.GetText156(), StringTable.GetText340() }, { StringTable.GetText157(), StringTable.GetText348() }, { StringTable.GetText159(), StringTable.GetText349() } } },
{StringTable.GetText59(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText350() }, { StringTable.GetText142(), StringTable.GetText351() }, { StringTable.GetText144(), StringTable.GetText352() }, { StringTable.GetText146(), StringTable.GetText353() }, { StringTable.GetText148(), StringTable.GetText354() }, { StringTable.GetText150(), StringTable.GetText355() }, { StringTable.GetText152(), StringTable.GetText356() }, { StringTable.GetText154(), StringTable.GetText357() }, { StringTable.GetText156(), StringTable.GetText350() }, { StringTable.GetText157(), StringTable.GetText358() }, { StringTable.GetText159(), StringTable.GetText359() } } },
{StringTable.GetText61(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText360() }, { StringTable.GetText142(), StringTable.GetText361() }, { StringTable.GetText144(), StringTable.GetText362() }, { StringTable.GetText146(), StringTable.GetText363() }, { StringTable.GetText148(), StringTable.GetText364() }, { StringTable.GetText150(), StringTable.GetText365() }, { StringTable.GetText152(), StringTable.GetText366() }, { StringTable.GetText154(), StringTable.GetText367() }, { StringTable.GetText156(), StringTable.GetText360() }, { StringTable.GetText157(), StringTable.GetText368() }, { StringTable.GetText159(), StringTable.GetText369() } } },
{StringTable.GetText65(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.GetText370() }, { StringTable.GetText142(), StringTable.GetText371() }, { StringTable.GetText144(), StringTable.GetText372() }, { StringTable.GetText146(), StringTable.GetText373() }, { StringTable.GetText148(), StringTable.GetText374() }, { StringTable.GetText150(), StringTable.GetText375() }, { StringTable.GetText152(), StringTable.LookupString376() }, { StringTable.GetText154(), StringTable.LookupString377() }, { StringTable.GetText156(), StringTable.GetText370() }, { StringTable.GetText157(), StringTable.LookupString378() }, { StringTable.GetText159(), StringTable.LookupString379() } } },
{StringTable.GetText67(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.LookupString380() }, { StringTable.GetText142(), StringTable.LookupString381() }, { StringTable.GetText144(), StringTable.LookupString382() }, { StringTable.GetText146(), StringTable.LookupString383() }, { StringTable.GetText148(), StringTable.LookupString384() }, { StringTable.GetText150(), StringTable.LookupString385() }, { StringTable.GetText152(), StringTable.LookupString386() }, { StringTable.GetText154(), StringTable.LookupString387() }, { StringTable.GetText156(), StringTable.LookupString380() }, { StringTable.GetText157(), StringTable.LookupString388() }, { StringTable.GetText159(), StringTable.GetText229() } } },
{StringTable.GetText69(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.LookupString389() }, { StringTable.GetText142(), StringTable.LookupString390() }, { StringTable.GetText144(), StringTable.LookupString391() }, { StringTable.GetText146(), StringTable.LookupString392() }, { StringTable.GetText148(), StringTable.LookupString393() }, { StringTable.GetText150(), StringTable.LookupString394() }, { StringTable.GetText152(), StringTable.LookupString395() }, { StringTable.GetText154(), StringTable.LookupString396() }, { StringTable.GetText156(), StringTable.LookupString389() }, { StringTable.GetText157(), StringTable.LookupString397() }, { StringTable.GetText159(), StringTable.GetText229() } } },
{StringTable.GetText71(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.LookupString398() }, { StringTable.GetText142(), StringTable.LookupString399() }, { StringTable.GetText144(), StringTable.LookupString400() }, { StringTable.GetText146(), StringTable.LookupString401() }, { StringTable.GetText148(), StringTable.LookupString402() }, { StringTable.GetText150(), StringTable.LookupString403() }, { StringTable.GetText152(), StringTable.LookupString404() }, { StringTable.GetText154(), StringTable.LookupString405() }, { StringTable.GetText156(), StringTable.LookupString398() }, { StringTable.GetText157(), StringTable.LookupString406() }, { StringTable.GetText159(), StringTable.LookupString407() } } },
{StringTable.GetText73(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.LookupString408() }, { StringTable.GetText142(), StringTable.LookupString409() }, { StringTable.GetText144(), StringTable.LookupString410() }, { StringTable.GetText146(), StringTable.LookupString411() }, { StringTable.GetText148(), StringTable.LookupString412() }, { StringTable.GetText150(), StringTable.LookupString413() }, { StringTable.GetText152(), StringTable.LookupString414() }, { StringTable.GetText154(), StringTable.LookupString415() }, { StringTable.GetText156(), StringTable.LookupString408() }, { StringTable.GetText157(), StringTable.LookupString416() }, { StringTable.GetText159(), StringTable.LookupString417() } } },
{StringTable.GetText75(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.LookupString418() }, { StringTable.GetText142(), StringTable.LookupString419() }, { StringTable.GetText144(), StringTable.LookupString420() }, { StringTable.GetText146(), StringTable.LookupString421() }, { StringTable.GetText148(), StringTable.LookupString422() }, { StringTable.GetText150(), StringTable.LookupString423() }, { StringTable.GetText152(), StringTable.LookupString424() }, { StringTable.GetText154(), StringTable.GetText187() }, { StringTable.GetText156(), StringTable.LookupString418() }, { StringTable.GetText157(), StringTable.LookupString425() }, { StringTable.GetText159(), StringTable.LookupString426() } } },
{StringTable.GetText77(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.LookupString427() }, { StringTable.GetText142(), StringTable.LookupString428() }, { StringTable.GetText144(), StringTable.LookupString429() }, { StringTable.GetText146(), StringTable.LookupString430() }, { StringTable.GetText148(), StringTable.LookupString431() }, { StringTable.GetText150(), StringTable.LookupString432() }, { StringTable.GetText152(), StringTable.LookupString433() }, { StringTable.GetText154(), StringTable.LookupString434() }, { StringTable.GetText156(), StringTable.LookupString427() }, { StringTable.GetText157(), StringTable.LookupString435() }, { StringTable.GetText159(), StringTable.LookupString436() } } },
{StringTable.GetText79(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.LookupString437() }, { StringTable.GetText142(), StringTable.LookupString438() }, { StringTable.GetText144(), StringTable.LookupString439() }, { StringTable.GetText146(), StringTable.LookupString440() }, { StringTable.GetText148(), StringTable.LookupString441() }, { StringTable.GetText150(), StringTable.LookupString442() }, { StringTable.GetText152(), StringTable.LookupString443() }, { StringTable.GetText154(), StringTable.LookupString444() }, { StringTable.GetText156(), StringTable.LookupString437() }, { StringTable.GetText157(), StringTable.LookupString445() }, { StringTable.GetText159(), StringTable.LookupString446() } } },
{StringTable.GetText81(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.LookupString447() }, { StringTable.GetText142(), StringTable.LookupString448() }, { StringTable.GetText144(), StringTable.LookupString449() }, { StringTable.GetText146(), StringTable.LookupString450() }, { StringTable.GetText148(), StringTable.LookupString451() }, { StringTable.GetText150(), StringTable.LookupString452() }, { StringTable.GetText152(), StringTable.LookupString453() }, { StringTable.GetText154(), StringTable.LookupString454() }, { StringTable.GetText156(), StringTable.LookupString447() }, { StringTable.GetText157(), StringTable.LookupString455() }, { StringTable.GetText159(), StringTable.GetText369() } } },
{StringTable.GetText83(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.LookupString456() }, { StringTable.GetText142(), StringTable.LookupString457() }, { StringTable.GetText144(), StringTable.LookupString458() }, { StringTable.GetText146(), StringTable.LookupString459() }, { StringTable.GetText148(), StringTable.LookupString460() }, { StringTable.GetText150(), StringTable.LookupString461() }, { StringTable.GetText152(), StringTable.LookupString462() }, { StringTable.GetText154(), StringTable.LookupString463() }, { StringTable.GetText156(), StringTable.LookupString456() }, { StringTable.GetText157(), StringTable.LookupString464() }, { StringTable.GetText159(), StringTable.LookupString465() } } },
{StringTable.GetText85(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.LookupString466() }, { StringTable.GetText142(), StringTable.LookupString467() }, { StringTable.GetText144(), StringTable.LookupString468() }, { StringTable.GetText146(), StringTable.LookupString469() }, { StringTable.GetText148(), StringTable.LookupString470() }, { StringTable.GetText150(), StringTable.LookupString471() }, { StringTable.GetText152(), StringTable.LookupString472() }, { StringTable.GetText154(), StringTable.LookupString473() }, { StringTable.GetText156(), StringTable.LookupString466() }, { StringTable.GetText157(), StringTable.LookupString474() }, { StringTable.GetText159(), StringTable.LookupString475() } } },
{StringTable.GetText87(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.LookupString476() }, { StringTable.GetText142(), StringTable.LookupString477() }, { StringTable.GetText144(), StringTable.LookupString478() }, { StringTable.GetText146(), StringTable.LookupString479() }, { StringTable.GetText148(), StringTable.LookupString480() }, { StringTable.GetText150(), StringTable.LookupString481() }, { StringTable.GetText152(), StringTable.LookupString482() }, { StringTable.GetText154(), StringTable.LookupString483() }, { StringTable.GetText156(), StringTable.LookupString476() }, { StringTable.GetText157(), StringTable.LookupString484() }, { StringTable.GetText159(), StringTable.LookupString485() } } },
{StringTable.GetText89(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.LookupString486() }, { StringTable.GetText142(), StringTable.LookupString487() }, { StringTable.GetText144(), StringTable.LookupString488() }, { StringTable.GetText146(), StringTable.LookupString489() }, { StringTable.GetText148(), StringTable.LookupString490() }, { StringTable.GetText150(), StringTable.LookupString491() }, { StringTable.GetText152(), StringTable.LookupString492() }, { StringTable.GetText154(), StringTable.LookupString493() }, { StringTable.GetText156(), StringTable.LookupString486() }, { StringTable.GetText157(), StringTable.LookupString494() }, { StringTable.GetText159(), StringTable.LookupString495() } } },
{StringTable.GetText95(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.LookupString496() }, { StringTable.GetText142(), StringTable.LookupString497() }, { StringTable.GetText144(), StringTable.LookupString498() }, { StringTable.GetText146(), StringTable.LookupString499() }, { StringTable.GetText148(), StringTable.LookupString500() }, { StringTable.GetText150(), StringTable.LookupString501() }, { StringTable.GetText152(), StringTable.LookupString502() }, { StringTable.GetText154(), StringTable.LookupString503() }, { StringTable.GetText156(), StringTable.LookupString496() }, { StringTable.GetText157(), StringTable.LookupString504() }, { StringTable.GetText159(), StringTable.LookupString495() } } },
{StringTable.GetText100(), new Dictionary<string, string>() { { StringTable.GetText140(), StringTable.LookupString505() }, { StringTable.GetText142(), StringTable.LookupString506() }, { StringTable.GetText144(), StringTable.LookupString507() }, { StringTable.GetText146(), StringTable.LookupString508() }, { StringTable.GetText148(), StringTable.LookupString509() }, { StringTable.GetText150(), StringTable.LookupString510() }, { StringTable.GetText152(), StringTable.LookupString511() }, { StringTable.GetText154(), StringTable.LookupString512() }, { StringTable.GetText156(), StringTable.LookupString505() }, { StringTable.GetText157(), StringTable.LookupString513() }, { StringTable.GetText159(), StringTable.LookupString514() } } }
};

			/// <summary>
			/// Each property is a two-level lookup: the row is chosen by Localize.Language and the
			/// column by a fixed key. An unknown language throws KeyNotFoundException; an unknown
			/// column cannot occur, because every row has all eleven keys.
			/// </summary>
			public string Description => content[Localize.Language][StringTable.GetText140()];
			public string description1 => content[Localize.Language][StringTable.GetText142()];
			public string description2 => content[Localize.Language][StringTable.GetText144()];
			public string description3 => content[Localize.Language][StringTable.GetText146()];
			public string helpduration => content[Localize.Language][StringTable.GetText148()];
			public string helpnumberwindows => content[Localize.Language][StringTable.GetText150()];
			public string Instructions => content[Localize.Language][StringTable.GetText152()];
			public string ToolName => content[Localize.Language][StringTable.GetText154()];
			/// <summary>
			/// Reads a different key from Description, but in each row both keys hold the same
			/// string.
			/// </summary>
			public string Description_168 => content[Localize.Language][StringTable.GetText156()];
			public string Description_200 => content[Localize.Language][StringTable.GetText157()];
			public string Cancel => content[Localize.Language][StringTable.GetText159()];

			/// <summary>
			/// A minimal context for Invariant. It is never right-to-left, and its Language can be
			/// set but notifies no one.
			/// </summary>
			private class DefaultLocalizeContext : ILocalizeContext
			{
				/// <summary>
				/// The starting language is the value that SupportedLanguages pairs with the
				/// fallback key used by GetDefaultLanguage and DefaultLanguage.
				/// </summary>
				private string language = StringTable.GetText25();

				public bool IsRTL => false;

				public string Language
				{
					get => language;
					set => language = value;
				}

				/// <summary>
				/// Add and remove are empty, so handlers attached to LanguageChanged are discarded
				/// and never called.
				/// </summary>
				event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
				{
					add { }
					remove { }
				}
			}
		}
		/// <summary>
		/// Maps a lookup key to a pair of a canonical language code and the row key used in
		/// LocalizedContent.content. Some alias keys carry another entry's pair, so several lookup
		/// keys lead to one row and one canonical code. As a static initializer, a duplicate key
		/// here would throw when the type is first used.
		/// </summary>
		public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new()
		{
			{ StringTable.GetText13(), new KeyValuePair<string,string>(StringTable.GetText13(), StringTable.GetText14()) },
			{ StringTable.GetText15(), new KeyValuePair<string,string>(StringTable.GetText15(), StringTable.GetText16()) },
			{ StringTable.GetText17(), new KeyValuePair<string,string>(StringTable.GetText17(), StringTable.GetText18()) },
			{ StringTable.GetText19(), new KeyValuePair<string,string>(StringTable.GetText19(), StringTable.GetText20()) },
			{ StringTable.GetText21(), new KeyValuePair<string,string>(StringTable.GetText21(), StringTable.GetText22()) },
			{ StringTable.GetText23(), new KeyValuePair<string,string>(StringTable.GetText23(), StringTable.GetText24()) },
			{ StringTable.GetText10(), new KeyValuePair<string,string>(StringTable.GetText10(), StringTable.GetText25()) },
			{ StringTable.GetText26(), new KeyValuePair<string,string>(StringTable.GetText26(), StringTable.GetText27()) },
			{ StringTable.GetText28(), new KeyValuePair<string,string>(StringTable.GetText28(), StringTable.GetText29()) },
			{ StringTable.GetText30(), new KeyValuePair<string,string>(StringTable.GetText30(), StringTable.GetText31()) },
			{ StringTable.GetText32(), new KeyValuePair<string,string>(StringTable.GetText32(), StringTable.GetText33()) },
			{ StringTable.GetText34(), new KeyValuePair<string,string>(StringTable.GetText34(), StringTable.GetText35()) },
			{ StringTable.GetText36(), new KeyValuePair<string,string>(StringTable.GetText36(), StringTable.GetText37()) },
			{ StringTable.GetText38(), new KeyValuePair<string,string>(StringTable.GetText38(), StringTable.GetText39()) },
			{ StringTable.GetText40(), new KeyValuePair<string,string>(StringTable.GetText40(), StringTable.GetText41()) },
			{ StringTable.GetText42(), new KeyValuePair<string,string>(StringTable.GetText42(), StringTable.GetText43()) },
			{ StringTable.GetText44(), new KeyValuePair<string,string>(StringTable.GetText44(), StringTable.GetText45()) },
			{ StringTable.GetText46(), new KeyValuePair<string,string>(StringTable.GetText46(), StringTable.GetText47()) },
			{ StringTable.GetText48(), new KeyValuePair<string,string>(StringTable.GetText48(), StringTable.GetText49()) },
			{ StringTable.GetText50(), new KeyValuePair<string,string>(StringTable.GetText50(), StringTable.GetText51()) },
			{ StringTable.GetText52(), new KeyValuePair<string,string>(StringTable.GetText52(), StringTable.GetText53()) },
			{ StringTable.GetText54(), new KeyValuePair<string,string>(StringTable.GetText54(), StringTable.GetText55()) },
			{ StringTable.GetText56(), new KeyValuePair<string,string>(StringTable.GetText56(), StringTable.GetText57()) },
			{ StringTable.GetText58(), new KeyValuePair<string,string>(StringTable.GetText58(), StringTable.GetText59()) },
			{ StringTable.GetText60(), new KeyValuePair<string,string>(StringTable.GetText60(), StringTable.GetText61()) },
			{ StringTable.GetText62(), new KeyValuePair<string,string>(StringTable.GetText60(), StringTable.GetText61()) },
			{ StringTable.GetText63(), new KeyValuePair<string,string>(StringTable.GetText60(), StringTable.GetText61()) },
			{ StringTable.GetText64(), new KeyValuePair<string,string>(StringTable.GetText64(), StringTable.GetText65()) },
			{ StringTable.GetText66(), new KeyValuePair<string,string>(StringTable.GetText66(), StringTable.GetText67()) },
			{ StringTable.GetText68(), new KeyValuePair<string,string>(StringTable.GetText68(), StringTable.GetText69()) },
			{ StringTable.GetText70(), new KeyValuePair<string,string>(StringTable.GetText70(), StringTable.GetText71()) },
			{ StringTable.GetText72(), new KeyValuePair<string,string>(StringTable.GetText72(), StringTable.GetText73()) },
			{ StringTable.GetText74(), new KeyValuePair<string,string>(StringTable.GetText74(), StringTable.GetText75()) },
			{ StringTable.GetText76(), new KeyValuePair<string,string>(StringTable.GetText76(), StringTable.GetText77()) },
			{ StringTable.GetText78(), new KeyValuePair<string,string>(StringTable.GetText78(), StringTable.GetText79()) },
			{ StringTable.GetText80(), new KeyValuePair<string,string>(StringTable.GetText80(), StringTable.GetText81()) },
			{ StringTable.GetText82(), new KeyValuePair<string,string>(StringTable.GetText82(), StringTable.GetText83()) },
			{ StringTable.GetText84(), new KeyValuePair<string,string>(StringTable.GetText84(), StringTable.GetText85()) },
			{ StringTable.GetText86(), new KeyValuePair<string,string>(StringTable.GetText86(), StringTable.GetText87()) },
			{ StringTable.GetText88(), new KeyValuePair<string,string>(StringTable.GetText88(), StringTable.GetText89()) },
			{ StringTable.GetText90(), new KeyValuePair<string,string>(StringTable.GetText88(), StringTable.GetText89()) },
			{ StringTable.GetText91(), new KeyValuePair<string,string>(StringTable.GetText88(), StringTable.GetText89()) },
			{ StringTable.GetText92(), new KeyValuePair<string,string>(StringTable.GetText88(), StringTable.GetText89()) },
			{ StringTable.GetText93(), new KeyValuePair<string,string>(StringTable.GetText88(), StringTable.GetText89()) },
			{ StringTable.GetText94(), new KeyValuePair<string,string>(StringTable.GetText94(), StringTable.GetText95()) },
			{ StringTable.GetText96(), new KeyValuePair<string,string>(StringTable.GetText94(), StringTable.GetText95()) },
			{ StringTable.GetText97(), new KeyValuePair<string,string>(StringTable.GetText94(), StringTable.GetText95()) },
			{ StringTable.GetText98(), new KeyValuePair<string,string>(StringTable.GetText94(), StringTable.GetText95()) },
			{ StringTable.GetText99(), new KeyValuePair<string,string>(StringTable.GetText99(), StringTable.GetText100()) }
		};

		/// <summary>
		/// Computes the language row key from the current culture on the first call and caches it.
		/// Later changes to CurrentCulture are not picked up, and an empty result would be
		/// recomputed on each call.
		/// </summary>
		private static string CreateDefaultLanguage()
		{
			if (string.IsNullOrEmpty(defaultLanguage))
			{
				// For a culture such as en-US, the three inputs are "en", "english(unitedstates)"
				// (lowercased with spaces removed) and "en-US".
				var shortName = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
				var longName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
				var systemCulture = CultureInfo.CurrentCulture.Name;
				defaultLanguage = GetDefaultLanguage(shortName, longName, systemCulture);
			}
			return defaultLanguage;
		}

		/// <summary>
		/// Resolves in this order: a long key that prefixes longName, then an exact match on the
		/// culture name, then the two-letter name, and finally the fallback entry. It returns the
		/// row key from the matching pair, not the lookup key.
		/// </summary>
		static string GetDefaultLanguage(string shortName, string longName, string systemCulture)
		{
			// The fallback uses the entry whose row key is also the starting language of
			// DefaultLocalizeContext.
			var defaultLanguage = new KeyValuePair<string, string>(StringTable.GetText10(), SupportedLanguages[StringTable.GetText10()].Value);
			// Check for regional dialects not working on startup
			foreach (var dialect in SupportedLanguages)
			{
				// Only keys of three or more characters are tried as prefixes, and the first one
				// found returns at once, ahead of any exact culture-name match. Because dictionary
				// enumeration order is not guaranteed, which key wins when two keys both prefix
				// longName is not fixed.
				if (dialect.Key.Length >= 3 && longName.StartsWith(dialect.Key))
					return dialect.Value.Value;
			}

			// ContainsKey and the indexer use the dictionary's default comparer, which is ordinal
			// and case-sensitive, so the culture name must match the key's casing exactly.
			if (SupportedLanguages.ContainsKey(systemCulture))
			{
				defaultLanguage = SupportedLanguages[systemCulture];
			}
			else if (SupportedLanguages.ContainsKey(shortName))
			{
				defaultLanguage = SupportedLanguages[shortName];
			}

			// Returns only the row key of the chosen pair.
			return defaultLanguage.Value;
		}

		/// <summary>
		/// The reverse of GetDefaultLanguage: it finds the first pair whose row key equals the
		/// context's Language and returns that pair's canonical code. If nothing matches, it
		/// returns the fallback code.
		/// </summary>
		private static string DefaultLanguage(ILocalizeContext Localize)
		{
			string languageCode = StringTable.GetText10();
			foreach (var language in SupportedLanguages.Values)
			{
				// The == operator compares ordinally and case-sensitively. Alias entries store the
				// canonical code in their pair, so a match on an alias still yields the canonical
				// code, and the result does not depend on which matching entry is seen first.
				if (language.Value == Localize.Language)
				{
					languageCode = language.Key;
					break;
				}
			}

			return languageCode;
		}
	}
}
