/*
 * Maps test states to display labels, opens support and information pages in the system's default
 * handler by looking up their addresses in a name-keyed table, and builds or saves the HTML log
 * from the history records. Both log methods first await the background-initialized history, so
 * neither can produce output until that initialization has finished. The final method picks the
 * streamlined interaction mode from the machine's product line, as reported by the injected system
 * information.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace ZALRIRA.LegacySkin.Shared
{
	public class ViewModel
	{

		private readonly ZALRIRA.SharedLocalizer.SharedLocalizerContext.LocalizedContent Localizer;
		private readonly BackgroundInit<IHistory> History;
		private readonly global::Interfaces.IHTMLLogger Logger;
		private readonly Microsoft.JSInterop.IJSRuntime JSRuntime;
		private readonly IDiscovery discovery;
		private readonly ISystemInformation SystemInformation;

		public NavigationManager NavigationManager { get; set; }


		/// <summary>
		/// Most keys are the exact names of the public methods below that pass nameof to
		/// PopWebPage, so renaming one of those methods without renaming its key breaks the lookup.
		/// Several keys share one address, and a missing key throws KeyNotFoundException in
		/// PopWebPage.
		/// </summary>
		public Dictionary<string, string> urlMap = new Dictionary<string, string>(){
			{ "privacy", "https://www.vendor.example/privacy" },
			{ "pcdiags", "https://www.vendor.example/pcdiags" },
			{ "PopWebPageAudioMicrophoneTroubleshooting", "https://support.vendor.example/document/ish_1659562-1439556-16" },
			{ "PopWebPageAudioMicrophoneProblems", "https://support.vendor.example/document/c03421813" },
			{ "PopWebPageAudioNoSoundFromComputer", "https://support.vendor.example/document/c05112033" },
			{ "PopWebPageAudioNoSoundFromSpeakers", "https://support.vendor.example/document/c04973149" },
			{ "PopWebPageWebcamDocuments", "https://support.vendor.example/document/c03430151" },
			{ "PopWebPageUsbDocuments", "https://support.vendor.example/document/c03430151" },
			{ "PopWebPageKbdTroubleshooting", "https://support.vendor.example/document/c03738933" },
			{ "PopWebPageWiredKbdTroubleshooting", "https://support.vendor.example/document/c03460546" },
			{ "PopWebPageWirelessKbdTroubleshooting", "https://support.vendor.example/document/c00006821" },
			{ "PopWebPageTroubleshootingMouseProblems", "https://support.vendor.example/document/c03385353" },
			{ "PopWebPageWirelessKeyboardAndMouseConnectionIssues", "https://support.vendor.example/document/c00006821" },
			{ "PopWebPageHPNotebookPCsUsingTheTouchPadOrClickPad", "https://support.vendor.example/document/c04648748" },
			{ "PopWebPagePrivacyStatement", "https://www.vendor.example/privacy" },
			{ "ContactHpSupport", "https://support.vendor.example/failureid" },
			{ "BrowseIxtaRixWebsite", "https://www.vendor.example/pcdiags" },
			{ "PopWebPageSmartHealthSupport", "https://www.vendor.example/services/smart-support" },
			{ "PopWebPageCustomerSupport", "https://support.vendor.example" },
			{ "PopWebPageVirtualAgent", "https://virtualagent.vendor.example/" },
		};

		public ViewModel(IDiscovery director, ZALRIRA.SharedLocalizer.SharedLocalizerContext.LocalizedContent localizer, BackgroundInit<IHistory> history, global::Interfaces.IHTMLLogger Logger, 
			Microsoft.JSInterop.IJSRuntime JSRuntime, NavigationManager navigationManager, ISystemInformation systemInformation)
		{
			discovery = director;
			Localizer = localizer;
			History = history;
			this.Logger = Logger;
			this.JSRuntime = JSRuntime;
			this.NavigationManager = navigationManager;
			this.SystemInformation = systemInformation;
		}


		/// <summary>
		/// Four different failure states all collapse to "Failed", and any state not listed,
		/// including ones added to the enum later, falls through to "Ready". For example,
		/// State.InstallError gives "Failed" and State.Running gives "Executing".
		/// </summary>
		public static string GetStateName(State testStatus) => testStatus switch
		{
			State.Failed or State.InstallationFailed or State.ExecutionFailed or State.InstallError => "Failed",
			State.Canceled => "Cancelled",
			State.Passed => "Passed",
			State.Running => "Executing",
			_ => "Ready",
		};

		/// <summary>
		/// Only "Failed", "Passed" and "Cancelled" produce text, as localized strings uppercased in
		/// the current culture, while "Executing" and "Ready" fall to the default arm and give an
		/// empty string. For example, State.ExecutionFailed becomes "Failed", which returns
		/// Localizer.Failed in upper case.
		/// </summary>
		public string GetLocalizedStateName(State result)
		{
			var check = GetStateName(result);
			return check switch
			{
				"Failed" => Localizer.Failed.ToUpper(System.Globalization.CultureInfo.CurrentCulture),
				"Passed" => Localizer.Passed.ToUpper(System.Globalization.CultureInfo.CurrentCulture),
				"Cancelled" => Localizer.Canceled.ToUpper(System.Globalization.CultureInfo.CurrentCulture),
				"NotRun" => "-",
				_ => "",
			};
		}

		/// <summary>
		/// Runs Process.Start on a thread-pool thread with shell execution, so the OS opens the URL
		/// with its default handler. Any exception is swallowed and gives null, so the caller never
		/// learns that a launch failed.
		/// </summary>
		private static Task<Process?> StartBrowser(string url) =>Task.Run(() => {
			Process? ret;
			try
			{
				ret = Process.Start(new ProcessStartInfo(url) { UseShellExecute = true, CreateNoWindow = true });
			}
			catch (System.Exception)
			{
				ret = null;
			}

			return ret;
		});

		private void PopWebPage(string name)
		{
			// The dictionary lookup runs on the caller's thread before the task starts, so an
			// unknown name throws here. The returned task is not awaited, so the page opens in the
			// background.
			StartBrowser(urlMap[name]);
		}

		public void PopWebPagePrivacyStatement()
		{
			// Uses the literal key "privacy" rather than this method's name.
			PopWebPage("privacy");
		}
		public void PopWebPageAudioNoSoundFromComputer()
		{
			PopWebPage(nameof(PopWebPageAudioNoSoundFromComputer));
		}
		public void PopWebPageSmartHealthSupport()
		{
			PopWebPage(nameof(PopWebPageSmartHealthSupport));
		}
		public void PopWebPageCustomerSupport()
		{
			PopWebPage(nameof(PopWebPageCustomerSupport));
		}
		public void PopWebPageVirtualAgent()
		{
			PopWebPage(nameof(PopWebPageVirtualAgent));
		}
		public void PopWebPageAudioNoSoundFromSpeakers()
		{
			PopWebPage(nameof(PopWebPageAudioNoSoundFromSpeakers));
		}
		public void PopWebPageAudioMicrophoneProblems()
		{
			PopWebPage(nameof(PopWebPageAudioMicrophoneProblems));
		}
		public void PopWebPageAudioMicrophoneTroubleshooting()
		{
			PopWebPage(nameof(PopWebPageAudioMicrophoneTroubleshooting));
		}
		public void PopWebPageKbdTroubleshooting()
		{
			PopWebPage(nameof(PopWebPageKbdTroubleshooting));
		}
		public void PopWebPageWiredKbdTroubleshooting()
		{
			PopWebPage(nameof(PopWebPageWiredKbdTroubleshooting));
		}
		public void PopWebPageWirelessKbdTroubleshooting()
		{
			PopWebPage(nameof(PopWebPageWirelessKbdTroubleshooting));
		}
		public void PopBrowseIxtaRixWebsite()
		{
			// The key is a literal that differs from this method's name, so nameof would not find
			// it.
			PopWebPage("BrowseIxtaRixWebsite");
		}
		public void PopWebPageTroubleshootingMouseProblems()
		{
			PopWebPage(nameof(PopWebPageTroubleshootingMouseProblems));
		}

		public void PopWebPageHPNotebookPCsUsingTheTouchPadOrClickPad()
		{
			PopWebPage(nameof(PopWebPageHPNotebookPCsUsingTheTouchPadOrClickPad));
		}
		public void PopWebPageWirelessKeyboardAndMouseConnectionIssues()
		{
			PopWebPage(nameof(PopWebPageWirelessKeyboardAndMouseConnectionIssues));
		}
		public void PopWebPageWebcamDocuments()
		{
			PopWebPage(nameof(PopWebPageWebcamDocuments));
		}
		public void PopWebPageUsbDocuments()
		{
			PopWebPage(nameof(PopWebPageUsbDocuments));
		}


		/// <summary>
		/// Returns the same standalone HTML that ExportLogs saves, built from the records once the
		/// history is ready.
		/// </summary>
		public async Task<string> LogFile() {
			var history = await History.Instance;
			return Logger.GetLogAsStandalone(history.Records);
		}

		public async Task ExportLogs()
		{
			var history = await History.Instance;
			string logString = Logger.GetLogAsStandalone(history.Records);
			// The file is always offered under the fixed name logs.html through the browser-side
			// JS interop helper.
			await Interop.SaveAs(JSRuntime, "logs.html", logString);
		}

		/// <summary>
		/// If SystemInformation is null, each comparison is a null nullable-enum against a value
		/// and is false, so the method returns false. Otherwise it returns true only for the three
		/// product lines listed.
		/// </summary>
		public bool MustStreamLineInteraction() => 
			SystemInformation?.HpProductFamily.ProductLine == HPProductLine.StreamLine|| 
			SystemInformation?.HpProductFamily.ProductLine == HPProductLine.Workstation|| 
			SystemInformation?.HpProductFamily.ProductLine == HPProductLine.Retail_kiosk;
	}
}
