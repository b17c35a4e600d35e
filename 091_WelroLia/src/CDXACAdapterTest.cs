/*
 * Runs an AC adapter diagnostic through the CDX client library as a framework test, and supplies
 * the test's interface texts in many languages. ExPreInstall admits the test only when the CDX
 * prerequisites are met and at least one battery entry exists. ExExecute builds a device
 * identifier from the instance string, runs PreFlight, Execute and PostFlight on a
 * SmartACAdaptorDiagnostic under one shared cancellation source, and forwards progress through
 * OnUpdateViewModel. ExCancel and ExAbort cancel that same source, which ExExecute replaces after
 * every run. For texts, SupportedLanguages maps language codes to display names, the nested
 * LocalizedContent looks those display names up in its own table with English as fallback, and
 * GetLocalizedString and GetInvariantString reach its properties by name through reflection.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using WelroLia.Models;
using WelroLia.Views;
using Microsoft.JSInterop;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Globalization;

namespace WelroLia
{
	/// <summary>
	/// Test wrapper bound to CDXACAdapterTestView through its base class. SupportedLanguages maps
	/// each language code to a pair of a code and a display name. The display names are the same
	/// LanguageDefaults constants that key the LocalizedContent table, so a code resolves to texts
	/// in two steps. Several codes share one display name, and the pairs for AR_AE, AR_EG, AR_IQ
	/// and SA carry AR_SA as their code.
	/// </summary>
	public class CDXACAdapterTest : ThinCDXWrapper<CDXACAdapterTestView>
	{
		#region Variables

		/// <summary>
		/// A set of supported languages for test execution.
		/// </summary>
		public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
		{
			{LanguageDefaults.ZH_CN, new KeyValuePair<string, string>(LanguageDefaults.ZH_CN, LanguageDefaults.CHINESE_SIMPLIFIED)},
			{LanguageDefaults.ZH_TW, new KeyValuePair<string, string>(LanguageDefaults.ZH_TW, LanguageDefaults.CHINESE_TRADITIONAL)},
			{LanguageDefaults.FR, new KeyValuePair<string, string>(LanguageDefaults.FR, LanguageDefaults.FRENCH)},
			{LanguageDefaults.DE, new KeyValuePair<string, string>(LanguageDefaults.DE, LanguageDefaults.GERMAN)},
			{LanguageDefaults.IT, new KeyValuePair<string, string>(LanguageDefaults.IT, LanguageDefaults.ITALIAN)},
			{LanguageDefaults.JA, new KeyValuePair<string, string>(LanguageDefaults.JA, LanguageDefaults.JAPANESE)},
			{LanguageDefaults.EN, new KeyValuePair<string, string>(LanguageDefaults.EN, LanguageDefaults.ENGLISH)},
			{LanguageDefaults.KO, new KeyValuePair<string, string>(LanguageDefaults.KO, LanguageDefaults.KOREAN)},
			{LanguageDefaults.PT_BR, new KeyValuePair<string, string>(LanguageDefaults.PT_BR, LanguageDefaults.PORTUGUESE_BRAZIL)},
			{LanguageDefaults.RU, new KeyValuePair<string, string>(LanguageDefaults.RU, LanguageDefaults.RUSSIAN)},
			{LanguageDefaults.ES, new KeyValuePair<string, string>(LanguageDefaults.ES, LanguageDefaults.SPAIN_SPANISH)},
			{LanguageDefaults.ES_LatinAmerica, new KeyValuePair<string, string>(LanguageDefaults.ES_LatinAmerica, LanguageDefaults.SPAIN_SPANISH)},
			{LanguageDefaults.ES_Mexico, new KeyValuePair<string, string>(LanguageDefaults.ES_Mexico, LanguageDefaults.SPAIN_SPANISH)},
			{LanguageDefaults.ES_Spain, new KeyValuePair<string, string>(LanguageDefaults.ES_Spain, LanguageDefaults.SPAIN_SPANISH)},
			{LanguageDefaults.ES_AmericanSpanish, new KeyValuePair<string, string>(LanguageDefaults.ES_AmericanSpanish, LanguageDefaults.SPAIN_SPANISH)},
			{LanguageDefaults.PT_Brazilian, new KeyValuePair<string, string>(LanguageDefaults.PT_Brazilian, LanguageDefaults.PORTUGUESE_BRAZIL)},
			{LanguageDefaults.PT_BR_ISO2, new KeyValuePair<string, string>(LanguageDefaults.PT_BR_ISO2, LanguageDefaults.PORTUGUESE_BRAZIL)},
			{LanguageDefaults.TA, new KeyValuePair<string, string>(LanguageDefaults.TA, LanguageDefaults.TAMIL)},
			{LanguageDefaults.CS, new KeyValuePair<string, string>(LanguageDefaults.CS, LanguageDefaults.CZECH)},
			{LanguageDefaults.ND, new KeyValuePair<string, string>(LanguageDefaults.ND, LanguageDefaults.DUTCH)},
			{LanguageDefaults.FI, new KeyValuePair<string, string>(LanguageDefaults.FI, LanguageDefaults.FINNISH)},
			{LanguageDefaults.EL, new KeyValuePair<string, string>(LanguageDefaults.EL, LanguageDefaults.GREEK)},
			{LanguageDefaults.HU, new KeyValuePair<string, string>(LanguageDefaults.HU, LanguageDefaults.HUNGARIAN)},
			{LanguageDefaults.IS, new KeyValuePair<string, string>(LanguageDefaults.IS, LanguageDefaults.ICELANDICH)},
			{LanguageDefaults.KK, new KeyValuePair<string, string>(LanguageDefaults.KK, LanguageDefaults.KAZAKH)},
			{LanguageDefaults.NO, new KeyValuePair<string, string>(LanguageDefaults.NO, LanguageDefaults.NORWEGIAN)},
			{LanguageDefaults.PL, new KeyValuePair<string, string>(LanguageDefaults.PL, LanguageDefaults.POLISH)},
			{LanguageDefaults.RO, new KeyValuePair<string, string>(LanguageDefaults.RO, LanguageDefaults.ROMANIAN)},
			{LanguageDefaults.SI, new KeyValuePair<string, string>(LanguageDefaults.SI, LanguageDefaults.SLOVENIAN)},
			{LanguageDefaults.VI, new KeyValuePair<string, string>(LanguageDefaults.VI, LanguageDefaults.VIETNAMESE)},
			{LanguageDefaults.FA, new KeyValuePair<string, string>(LanguageDefaults.FA, LanguageDefaults.FARSI)},
			{LanguageDefaults.IW, new KeyValuePair<string, string>(LanguageDefaults.IW, LanguageDefaults.HEBREW)},
			{LanguageDefaults.HE, new KeyValuePair<string, string>(LanguageDefaults.HE, LanguageDefaults.HEBREW)},
			{LanguageDefaults.TH , new KeyValuePair<string, string>(LanguageDefaults.TH,LanguageDefaults.THAI)},
			{LanguageDefaults.TR, new KeyValuePair<string, string>(LanguageDefaults.TR, LanguageDefaults.TURKISH)},
			{LanguageDefaults.AR, new KeyValuePair<string, string>(LanguageDefaults.AR, LanguageDefaults.ARABIC)},
			{LanguageDefaults.AR_SA, new KeyValuePair<string, string>(LanguageDefaults.AR_SA, LanguageDefaults.ARABIC)},
			{LanguageDefaults.AR_AE, new KeyValuePair<string, string>(LanguageDefaults.AR_SA, LanguageDefaults.ARABIC)},
			{LanguageDefaults.AR_EG, new KeyValuePair<string, string>(LanguageDefaults.AR_SA, LanguageDefaults.ARABIC)},
			{LanguageDefaults.AR_IQ, new KeyValuePair<string, string>(LanguageDefaults.AR_SA, LanguageDefaults.ARABIC)},
			{LanguageDefaults.SA, new KeyValuePair<string, string>(LanguageDefaults.AR_SA, LanguageDefaults.ARABIC)},
			{LanguageDefaults.UK_UA, new KeyValuePair<string, string>(LanguageDefaults.UK_UA, LanguageDefaults.UKRAINIAN)},
		};
        #endregion

        /// <summary>
        /// Raised from Handle_ExecutionUpdates for each progress update CDX reports during Execute,
        /// carrying a status and the percentage as a double. The null-conditional invoke makes it a
        /// no-op when nothing is subscribed.
        /// </summary>
        public event EventHandler<UpdateACAdapterTestViewModelEventArgs> OnUpdateViewModel;

        /// <summary>
        /// Passes jsRuntimeTask to the base and creates the diagnostic and a first cancellation
        /// source up front, so an ExCancel or ExAbort before any run still has a source to cancel.
        /// </summary>
        public CDXACAdapterTest(Task<IJSRuntime> jsRuntimeTask, IPower power, HardwareData<IBattery> batteries, IToolGuids guids) : base(jsRuntimeTask)
		{
			// One diagnostic instance is kept for the object's lifetime and reused by every
			// ExExecute call.
			this._diagnostic = new SmartACAdaptorDiagnostic();
			// Kept for ExPreInstall, which needs at least one battery entry before the test is
			// offered.
			this.Batteries = batteries;
			this._cts = new CancellationTokenSource();
			// The Guid is looked up by the runtime type name, so a derived type would get the Guid
			// registered under its own name rather than this class's.
			this.id = guids.GetGuid(GetType().Name);
		}

		/// <summary>
		/// Not readonly: ExExecute replaces it at the start and at the end of each run, and
		/// ExCancel and ExAbort cancel whichever instance is current at that moment.
		/// </summary>
		private CancellationTokenSource _cts;
		private readonly Guid id;
		private readonly SmartACAdaptorDiagnostic _diagnostic;
		private readonly HardwareData<IBattery> Batteries;

		/// <summary>
		/// Returns the Guid fixed in the constructor; it does not change between runs.
		/// </summary>
		public override Guid Id => id;

		/// <summary>
		/// Conditions are checked left to right with short-circuit &amp;&amp;, so battery data is
		/// enumerated only when the CDX prerequisites are met, and the base check runs last.
		/// </summary>
		public override bool ExPreInstall()
		{
			// Count() walks the whole battery sequence, but any entry at all is enough: one
			// battery gives 1 > 0, and an empty sequence gives 0 and rejects the test.
			return CachedCDXInfo.AreCDXPrerequisitesMet<SmartACAdaptorDiagnostic>() && Batteries.Data.Count() > 0 && base.ExPreInstall();
		}

		/// <summary>
		/// Runs the three diagnostic phases synchronously on the calling thread and awaits only the
		/// driver-info finalization. The instance argument becomes the device's DUID, so an empty
		/// instance yields an empty DUID.
		/// </summary>
		public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string commandLineArgs = null)
		{
			// Started before the diagnostic so the system driver query runs alongside it. The task
			// is awaited only on the success path at FinalizeDriverInfoAsync, so the CDXException
			// path returns without finalizing it.
			var driverInfoTask = DriverInfoLogger.StartDriverQueryAsync(DriverCategory.System);
			// A new source for this run. A cancel issued before ExExecute started hit the previous
			// source and therefore does not stop this run.
			_cts = new CancellationTokenSource();

			try
			{
				// Identifies the target device by the instance string alone.
				var device = new CDXDeviceIdMapper.CDXBatteryDeviceIdentifier()
				{
					DUID = instance
				};

				// PreFlight runs first, with the same token and device that Execute and PostFlight
				// use after it.
				var status = _diagnostic.PreFlight(_cts.Token, device).IsSuccess;

				// Per-run event context. The handler is attached before Execute, so every progress
				// update raised during Execute is forwarded to OnUpdateViewModel.
				var cdxContext = new CDXExecutionEventContext();
				cdxContext.ExecutionUpdates += Handle_ExecutionUpdates;
				// A fresh battery data context for each run is handed to Execute.
				var sacDataContext = new CDXBatteryExecutionDataContext();
				// Execute returns when the diagnostic finishes or stops on the token. A
				// CDXException thrown here skips PostFlight and jumps straight to the catch.
				var result = _diagnostic.Execute(_cts.Token, device, cdxContext, sacDataContext);
				// Reached only after Execute returned normally, so PostFlight does not run on the
				// exception path.
				_diagnostic.PostFlight(_cts.Token, device);
				// The result is recorded on the framework context before driver info is finalized,
				// so both land on the same context in that order.
				FrameworkContext.ConsumeCDXExecutionResult(result);
				// Awaits the driver query begun at the top and records its output on the framework
				// context.
				await DriverInfoLogger.FinalizeDriverInfoAsync(FrameworkContext, driverInfoTask, DriverCategory.System);
				// Converts the CDX result to the framework's ITestResult.
				return result.ToBoolResult();
			}
			catch (CDXException ex)
			{
				// A CDXException from any phase is recorded and turned into a result instead of
				// propagating. Other exception types pass through, and the finally block still
				// runs for them.
				FrameworkContext.ConsumeCDXException(ex);
				return ex.ToBoolResult();
			}
			finally
			{
				// Disposed and replaced on every exit path. A later ExCancel or ExAbort then calls
				// Cancel on a live source rather than a disposed one, which would throw
				// ObjectDisposedException.
				_cts.Dispose();
				_cts = new CancellationTokenSource();
			}
		}

		/// <summary>
		/// Turns a CDX progress update into a status and a percentage for OnUpdateViewModel
		/// subscribers.
		/// </summary>
		private void Handle_ExecutionUpdates(object sender, CDXUpdateEventArgs e)
		{
			// Status is Completed only when the truncated percentage divided by ten exceeds 10.
			// For example, 100 gives 100 / 10 = 10, not > 10, so the status is InProgress. 109.9
			// truncates to 109 and also gives 10, so it stays InProgress. 110 gives 11, which
			// makes it Completed.
			TestExecutionStatus driverTestExecutionStatus = (int)e.Percentage.Value / 10 > 10 ? TestExecutionStatus.Completed : TestExecutionStatus.InProgress;
			// The percentage is passed on unrounded as a double, while the status test above uses
			// the truncated integer.
			OnUpdateViewModel?.Invoke(this, new UpdateACAdapterTestViewModelEventArgs(driverTestExecutionStatus, (double)e.Percentage.Value));
		}

		/// <summary>
		/// Cancels the current run's token before the base handling. It has an effect inside the
		/// diagnostic only where PreFlight, Execute or PostFlight observe the token.
		/// </summary>
		public override bool ExCancel()
		{
			_cts.Cancel();
			return base.ExCancel();
		}

		/// <summary>
		/// Same cancellation as ExCancel, followed by the base abort handling.
		/// </summary>
		public override bool ExAbort()
		{
			_cts.Cancel();
			return base.ExAbort();
		}

		#region Language Content Properties

		/// <summary>
		/// Backing fields for the lazily created Invariant and Localized. Each stays null until it
		/// is first read, and after that the same instance is reused.
		/// </summary>
		LocalizedContent invariant;
		LocalizedContent localized;

		/// <summary>
		/// Gets invariant content without culture translation.
		/// Please only use for end user messages when the system language is unsupported.
		/// </summary>
		public LocalizedContent Invariant
		{
			// Created on first access with the parameterless constructor, which fixes the language
			// to English.
			get
			{
				if (invariant == null)
					invariant = new LocalizedContent();
				return invariant;
			}
		}

		/// <summary>
		/// Gets the test content localized to the defined language.
		/// </summary>
		public LocalizedContent Localized
		{
			// Created on first access around the Localize context. Because Text reads that
			// context's Language on every call, the returned texts follow later language changes
			// rather than the language at creation time.
			get
			{
				if (localized == null)
					localized = new LocalizedContent(Localize);
				return localized;
			}
		}

		/// <summary>
		/// For localization purposes
		/// </summary>
		public override string GetLocalizedString(string key)
		{
			// The public properties of LocalizedContent are its seven text properties. Localize is
			// private, so it is not among them and cannot be reached by key.
			var properties = Localized.GetType().GetProperties();
			foreach (var property in properties)
			{
				// The match ignores case, so the keys "cancel", "CANCEL" and "Cancel" all select
				// the Cancel property. The key must not be null, since it is lowercased here.
				if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
				{
					// A null property value falls back to the key itself. If the context language
					// has no entry in the content table, the getter returns the English text.
					return property?.GetValue(Localized)?.ToString() ?? key;
				}
			}
			// An unknown key, such as "Title", is returned unchanged, so callers see the key
			// itself instead of an error.
			return key;
		}

		/// <summary>
		/// For localization purposes
		/// </summary>
		public override string GetInvariantString(string key)
		{
			// Same reflection lookup as GetLocalizedString, applied to the English-only Invariant
			// content.
			var properties = Invariant.GetType().GetProperties();
			foreach (var property in properties)
			{
				if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
				{
					// Always English text, whatever the context language is; a null value falls
					// back to the key.
					return property?.GetValue(Invariant)?.ToString() ?? key;
				}
			}
			// Unmatched keys come back exactly as given.
			return key;
		}

		#endregion

		#region String GetDefaultLanguage()
		/// <summary>
		/// cache the default language to reduce cpu complexity
		/// </summary>
		private static string defaultLanguage;

		/// <summary>
		/// Picks a display name from three culture strings, in priority order. First comes any
		/// SupportedLanguages code of three or more characters that name starts with. Next is an
		/// exact code match on twoLetterISOLanguageName, then an exact match on englishName. If
		/// none of these match, the result is English.
		/// </summary>
		private static string GetDefaultLanguageByDefaultCase(string englishName, string name, string twoLetterISOLanguageName)
		{
			// Starts as the English pair, which is what the method returns when the prefix pass
			// and both exact lookups find nothing.
			KeyValuePair<string, string> captureOutput = new KeyValuePair<string, string>(LanguageDefaults.EN, SupportedLanguages[LanguageDefaults.EN].Value);
			// Prefix pass over all entries; the first matching code in the dictionary's
			// enumeration order wins.
			foreach (var lang in SupportedLanguages)
			{
				// Codes shorter than three characters are left out of the prefix pass, so they can
				// match only through the exact lookups below.
				if (lang.Key.Length >= 3)
				{
					// string.StartsWith(string) compares with the current culture and is
					// case-sensitive, so a code that differs from the start of name only in letter
					// case does not match.
					if (name.StartsWith(lang.Key))
					{
						// Returns the pair's display name, not its code, ending the search at
						// once.
						return lang.Value.Value;
					}
				}
			}

			// An exact match on twoLetterISOLanguageName takes precedence over englishName.
			// ContainsKey uses the default case-sensitive comparer.
			if (SupportedLanguages.ContainsKey(twoLetterISOLanguageName))
			{
				captureOutput = SupportedLanguages[twoLetterISOLanguageName];
			}
			else if (SupportedLanguages.ContainsKey(englishName))
			{
				// Consulted only when the two-letter lookup found no key.
				captureOutput = SupportedLanguages[englishName];
			}

			// Display name of the chosen pair, which is the English display name when nothing
			// matched.
			return captureOutput.Value;
		}

		/// <summary>
		/// Obtains the current operating systems native language.
		/// </summary>
		/// <returns>the current operating systems native language.</returns>
		private static string GetDefaultLanguage()
		{
			// Computed once per process and stored in the static field. An empty result counts as
			// not cached and is recomputed on the next call, and later changes to CurrentCulture
			// are not picked up.
			if (String.IsNullOrEmpty(defaultLanguage))
			{
				#region default values
				string twoLetterISOLanguageName = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
				// Lowercases and strips the United States suffix, so "English (United States)"
				// becomes "english (united states)" and then "english". Other regions keep their
				// suffix, for example "english (united kingdom)".
				string englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" (united states)", "");
				// Full culture name, such as "en-US".
				string name = CultureInfo.CurrentCulture.Name;
				#endregion

				#region inner functions
				// Stores the result in the static cache, so later calls skip the culture reads.
				defaultLanguage = GetDefaultLanguageByDefaultCase(twoLetterISOLanguageName, englishName, name);
				#endregion
			}
			return defaultLanguage;
		}
		#endregion

		#region inner functions
		#region string ExecutionLanguage(ILocalizeContext localize)
		/// <summary>
		/// Reverse lookup from a context's display-name Language back to a language code. It
		/// returns the EN code when no pair carries that display name.
		/// </summary>
		static string ExecutionLanguage(ILocalizeContext localize)
		{
			var language = LanguageDefaults.EN;

			#region inner functions
			// Scans the values rather than the keys because the match is on the display name.
			// Several pairs share one display name, so the first one in enumeration order decides
			// which code comes back.
			foreach (var lang in SupportedLanguages.Values)
			{
				// Exact, case-sensitive string equality against localize.Language; localize must
				// not be null.
				if (lang.Value == localize.Language)
				{
					language = lang.Key;
					// Stops at the first match, so later pairs with the same display name are
					// never considered.
					break;
				}
			}
            #endregion

            return language;
		}
        #endregion
        #endregion

        #region LocalizedContent
        /// <summary>
        /// Supplies the test's interface texts for one language. The language comes from the
        /// context's Language; a Language with no key in the content table gets English texts.
        /// </summary>
        public class LocalizedContent
        {
            #region ILocalizeContext Localize
            /// <summary>
            /// Context whose Language is read on every text lookup. It is private, so the
            /// reflection in GetLocalizedString does not expose it as a key.
            /// </summary>
            ILocalizeContext Localize { get; set; }
            #endregion

            /// <summary>
            /// Follows the given context, including later changes to its Language. A null context
            /// fails only later, when a text property is read.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }

			/// <summary>
			/// Fixed-English variant, used for Invariant.
			/// </summary>
			public LocalizedContent()
            {
                Localize = new DefaultLocalizeContext();
            }

            /// <summary>
            /// Minimal context: English, left-to-right, and a LanguageChanged event whose empty add
            /// and remove accessors drop every subscriber, so nothing is ever notified.
            /// </summary>
            private class DefaultLocalizeContext : ILocalizeContext
            {
                public bool IsRTL => false;
                /// <summary>
                /// Has a setter, so this context's language can be changed, but LanguageChanged
                /// still raises nothing when that happens.
                /// </summary>
                public string Language { get; set; } = LanguageDefaults.ENGLISH;

                event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
            }

            #region Dictionary<string, Dictionary<string, string>> content

			/// <summary>
			/// The outer key is a language display name from LanguageDefaults, the same constants
			/// used as the Value side of SupportedLanguages. The inner keys come from nameof on the
			/// text properties, so renaming a property keeps table and getter aligned. Each
			/// language entry shown supplies all seven keys, and the table is built anew for each
			/// LocalizedContent instance.
			/// </summary>
			readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
			{
                {LanguageDefaults.ENGLISH, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Cancel" },
                        {nameof(Continue),"Continue"},
                        {nameof(Description),"The test evaluates the performance of the AC adapter, asking the device to transition from System Sleep to Running."},
                        {nameof(Instructions),"Make sure to connect the your notebook to the AC adapter. The fan will be active during test execution, when the time is up the system will transition from System Sleep to S0 (running)."},
                        {nameof(Progress),"Progress"},
                        {nameof(TestInProgress),"System Sleep" },
                        {nameof(ToolName),"Drop Test" }
                    }
                },
                {LanguageDefaults.CHINESE_SIMPLIFIED, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"停止测试" },
                        {nameof(Continue),"开始测试"},
                        {nameof(Description),"测试计算机的性能，转换到睡眠/休眠模式/恢复一定次数。"},
                        {nameof(Instructions),"确保计算机正好在充电。"},
                        {nameof(Progress),"进展"},
                        {nameof(TestInProgress),"系统睡眠" },
                        {nameof(ToolName),"DFX2 SLP/HIBERNATE/RESUME" }
                    }
                },
                {LanguageDefaults.CHINESE_TRADITIONAL, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"停止測試" },
                        {nameof(Continue),"開始測試"},
                        {nameof(Description),"測試電腦的性能，轉換到睡眠/休眠模式/恢復一定次數。"},
                        {nameof(Instructions),"確保電腦正好在充電。"},
                        {nameof(Progress),"進展"},
                        {nameof(TestInProgress),"系統睡眠" },
                        {nameof(ToolName),"DFX2 SLP/HIBERNATE/RESUME" }
                    }
                },
                {LanguageDefaults.FRENCH, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Arrêter le Test" },
                        {nameof(Continue),"Continuer" },
                        {nameof(Description), "Testez les performances de l’ordinateur et le faire passer en mode veille ou en hibernation, puis le reprendre." },
                        {nameof(Instructions), "Assurez-vous que l’ordinateur est bien chargé." },
                        {nameof(Progress),"Progrès"},
                        {nameof(TestInProgress),"En Veille" },
                        {nameof(ToolName), "DFX2 SLP/HIBERNATE/RESUMEVeille/Hibernation/Reprise"}
                    }
                },
                {LanguageDefaults.GERMAN, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Test stoppen" },
                        {nameof(Continue),"Weiter" },
                        {nameof(Description), "Testen Sie die Performance des Computers in der Sleep/Standby- oder Hibernation-Version. Testen Sie zudem, ob der Computer schnell in den Sleep/Standby- oder Hibernation-Modus wechselt." },
                        {nameof(Instructions),"Versichern Sie sich, dass der Computer gerade geladen wird" },
                        {nameof(Progress),"Fortschritt"},
                        {nameof(TestInProgress),"Im Ruhezustand" },
                        {nameof(ToolName), "Sleep/Standby/Hibernation-Modus/Wiederaufnahme"}
                    }
                },
                {LanguageDefaults.ITALIAN, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Interruzione del test" },
                        {nameof(Continue),"Continua" },
                        {nameof(Description), "Testate le prestazioni dalla versione Sospensione/Standby o Ibernazione." },
                        {nameof(Instructions),"Assicuratevi che il sistema sia sotto carica." },
                        {nameof(Progress),"Avanzamento"},
                        {nameof(TestInProgress),"In sospensione" },
                        {nameof(ToolName), "Sospensione/Standby/Modalità Ibernazione/Ripresa"}
                    }
                },
                {LanguageDefaults.JAPANESE, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"テスト停止" },
                        {nameof(Continue),"次へ" },
                        {nameof(Description), "スリープ・スタンバイ（S3）とハイバネーション（S4）を実行することで、エラーや誤作動が発生しないか確認する。繰り返しの回数は、テストの内容によって異なる" },
                        {nameof(Instructions),"コンピューターの接続を確認してください" },
                        {nameof(Progress),"進捗状況"},
                        {nameof(TestInProgress),"スリープ状態" },
                        {nameof(ToolName), "DFX2 スリープ/スタンバイ/休眠モード/レジューム"}
                    }
                },
                {LanguageDefaults.KOREAN, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"테스트 중지" },
                        {nameof(Continue),"실행" },
                        {nameof(Description), "PC가 슬립 모드, 대기, 최대절전, 재개 설정이 가능한지 확인합니다. " },
                        {nameof(Instructions),"PC의 충전 여부를 확인하십시오." },
                        {nameof(Progress),"진행률"},
                        {nameof(TestInProgress),"대기상태" },
                        {nameof(ToolName), "DFX2 슬립/스탠바이/최대절전/재개"},
                    }
                },
                {LanguageDefaults.PORTUGUESE_BRAZIL, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Parar o teste" },
                        {nameof(Continue),"Continue" },
                        {nameof(Description), "Este teste verifica o desempenho do modo de suspensão/ hibernação, retomada e do modo de espera do computador." },
                        {nameof(Instructions),"Certifique-se de que o computador esteja conectado à energia." },
                        {nameof(Progress),"Conclusão"},
                        {nameof(TestInProgress),"Suspensão" },
                        {nameof(ToolName), "Suspensão/Espera/Modo de Hibernação/Retomada"},
                    }
                },
                {LanguageDefaults.RUSSIAN, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Остановить тест" },
                        {nameof(Continue),"Запустить тест" },
                        {nameof(Description), "Во время проверки оценивается производительность ноутбука при переключении между спящими режимами: «Сон», «Гибернация», «Резюме»" },
                        {nameof(Instructions),"Проверьте подключение ноутбука к внешнему электропитанию" },
                        {nameof(Progress),"Выполнение"},
                        {nameof(TestInProgress),"Режимы сна" },
                        {nameof(ToolName), "DFX2 SLP/HIBERNATE/RESUMEЕжимы сна (Сон/Гибернация/Резюме)"},
                    }
                },
                {LanguageDefaults.SPAIN_SPANISH, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Cancelar Prueba" },
                        {nameof(Continue),"Iniciar Prueba" },
                        {nameof(Description), "Esta prueba verifica el desempeño del modo suspensión/hibernacion/retomada (también denominado como standby) y standby de la PC" },
                        {nameof(Instructions),"Asegúrese que la PC está en el modo de carga." },
                        {nameof(Progress),"Progreso"},
                        {nameof(TestInProgress),"Suspensión" },
                        {nameof(ToolName), "Suspensión/hibernación/retomada(también denominado como standby)"},
                    }
                },
                {LanguageDefaults.TAMIL, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"சோதனையை நிறுத்து" },
                        {nameof(Continue),"சோதனையைத் தொடங்குக.." },
                        {nameof(Description), "பி­சிக்கு 'தூக்க நிலைக்கு செல்லுதல்/ஹைபர்நேட் கொள்ளளவில் இருக்குதல்/ மீண்டும் தொடங்குதல்' பணியினை அமல்படுத்தவும். பி­சி.ன் செயல்பாட்டினை மேம்படுத்தவும். மீண்டும் தொங்கவைத்தல் முறையில் பி­சி.ஐ சரிபார்த்து மேம்படுத்தவும்." },
                        {nameof(Instructions),"உங்கள் பி­சி.யில் பேட்டரி மாற்று விபரத்தை சரி பாருங்கள்" },
                        {nameof(Progress),"முன்னேற்றம்"},
                        {nameof(TestInProgress),"தூக்க நிலை" },
                        {nameof(ToolName), "DFX2 SLP/HIBERNATE/RESUME தூக் கநிறை/ஒத்திவைப்பு/மீண்டும்"},
                    }
                },
                {LanguageDefaults.CZECH, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Zastavit test" },
                        {nameof(Continue),"Spustit test" },
                        {nameof(Description), "Tento test hodnotí výkonnost režimů systému Sleep (Pohotovostní režim), Hibernation (Hibernace) a Resume (Obnovení) při zkouškách rekonfigurace notebooku." },
                        {nameof(Instructions),"Zkontrolujte, zda je notebook připojen k adaptéru střídavého proudu." },
                        {nameof(Progress),"Pokrok" },
                        {nameof(TestInProgress),"System Sleep" },
                        {nameof(ToolName), "DFX2 SLP/HIBERNATE/RESUME Režimy Sleep (Spánek)/Hibernate (Režim hibernace)/Resume (Opětovné zapnutí)"},
                    }
                },
                {LanguageDefaults.DUTCH, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Voer de test uit" },
                        {nameof(Continue),"Voer de test uit" },
                        {nameof(Description), "Hiermee test u de prestaties in de sleep/standby-modus (of te wel de slaapstand), hibernate-modus (of te wel de slaaptoestand) en resume-modus (of te wel de modus 'wat u had bezig bent', er zijn een specifiek aantal herhalingen voor elke modus." },
                        {nameof(Instructions),"Controleer of uw pc is aangesloten op de voedingsbron." },
                        {nameof(Progress),"Voortgang" },
                        {nameof(TestInProgress),"System Sleep" },
                        {nameof(ToolName), "DFX2 SLP/HIBERNATE/RESUME Sleep/Standby-modus/Hibernate-modus/Resume-modus"},
                    }
                },
                {LanguageDefaults.FINNISH, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Keskeytä testi" },
                        {nameof(Continue),"Jatka" },
                        {nameof(Description), "Testi arvioi kannettavan tietokoneen Sleep/Standby-tilan, Hibernation-tilan ja Resume-tilan suorituskyvyn toimitustilakokeissa. Kussakin tilassa toistoja on tiettrulla määrllä." },
                        {nameof(Instructions),"Varmista, että kannettava tietokone on kytkettynä sähköverkkoon." },
                        {nameof(Progress),"Edistyminen" },
                        {nameof(TestInProgress),"Horrostila" },
                        {nameof(ToolName), "DFX2 SLP/HIBERNATE/RESUME Horrostila/Valmiustila/Pysäytystila/Toisto (palautus)"},
                    }
                },
                {LanguageDefaults.GREEK, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Διακοπή δοκιμής" },
                        {nameof(Continue),"Εκκίνηση δοκιμής" },
                        {nameof(Description), "Με τη δοκιμή εξετάζεται η απόδοση του φορητού υπολογιστή σε λειτουργία αναμονής (ύπνου)/αδρανοποίησης/αναστήψας. Σε κάθε λειτουργία υπάρχει μία αντίστοιχη δοκιμή." },
                        {nameof(Instructions),"Βεβαιωθείτε ότι ο φορητός σας υπολογιστής είναι συνδεδεμένος στην πρίζα." },
                        {nameof(Progress),"Πρόοδος" },
                        {nameof(TestInProgress),"Λειτουργία αναμονής" },
                        {nameof(ToolName), "DFX2 SLP/HIBERNATE/RESUME Λειτουργία αναμονής/Λειτουργία αδρανοποίησης/Λειτουργία αναστήψας"},
                    }
                },
                {LanguageDefaults.HUNGARIAN, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Teszt leállítása" },
                        {nameof(Continue),"Teszt indítása" },
                        {nameof(Description), "E teszt megvizsgálja alvó/készenléti üzemmódba (Sleep/Standby) kapcsolás, szundikáló (Hibernation) és újraébredő (Resume) üzemmód működését, visszaszámlálások szerint." },
                        {nameof(Instructions),"Ellenőrizze, hogy a notebook elektromos aljzatba van-e csatlakoztatva." },
                        {nameof(Progress),"Folyamatjelző" },
                        {nameof(TestInProgress),"Elalvás" },
                        {nameof(ToolName), "DFX2 SLP/HIBERNATE/RESUME Alvó/Készenléti/Szundikáló/Újraébredés"},
                    }
                },
               {LanguageDefaults.ICELANDICH, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Hætta við prófun" },
                        {nameof(Continue),"Hefja prófun" },
                        {nameof(Description), "Þetta próf kannar virkni Sleep/Standby, Hibernation og Resume-ham fartölvunnar í skilum kannana." },
                        {nameof(Instructions),"Ekki gleyma að tengja fartölvuna við rafmagnstengi." },
                        {nameof(Progress),"Framvinda" },
                        {nameof(TestInProgress),"Sefham" },
                        {nameof(ToolName), "DFX2 SLP/HIBERNATE/RESUME Sefhamur/Átak af Hvíld/Framhaldsham"},
                    }
                },
                {LanguageDefaults.KAZAKH, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Тестілеуден бас тарту" },
                        {nameof(Continue),"Тестілеуді бастау" },
                        {nameof(Description), "Бұл тест ноутбуктің күту (Sleep/Standby), гибернация (Hibernation) және қалпына келтіру (Resume) режимінде өнімділігін бағалайды." },
                        {nameof(Instructions),"Ноутбуктің розеткаға қосылған екенін тексеріңіз." },
                        {nameof(Progress),"Процесс" },
                        {nameof(TestInProgress),"Ұйқы" },
                        {nameof(ToolName), "DFX2 SLP/HIBERNATE/RESUME Ұйқы күту/Күту режимі/Гибернация режимі/Қайта қосу"},
                    }
                },
                {LanguageDefaults.NORWEGIAN, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Stopp testingen" },
                        {nameof(Continue),"Start testingen" },
                        {nameof(Description), "Denne testingen evaluerer PCens ytelse i hvilemodus/dvalemodus og gjenopptagingsmodus i reconfigureringstestin." },
                        {nameof(Instructions),"Kontroller at kontakten til notatmaskinen er satt til." },
                        {nameof(Progress),"Progress" },
                        {nameof(TestInProgress),"System Sleep" },
                        {nameof(ToolName), "DFX2 SLP/HIBERNATE/RESUME Hvile/Dvale/Gjenopptagingsmodus"},
                    }
                },
                {LanguageDefaults.POLISH, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Zatrzymaj test" },
                        {nameof(Continue),"Uruchom test" },
                        {nameof(Description), "Ten test wyzwala tryb Sleep/Standby, Hibernation i Resume i sprawdza, jak system wykonuje te sekwencje. Test kończy się po wykonaniu zdefiniowanej przez użytkownika liczby sekwencji. Obsługuje także pomiar ilościowy dla poszczególnych trybów operacyjnych." },
                        {nameof(Instructions),"Sprawdź, czy system jest podłączony do zasilania." },
                        {nameof(Progress),"Postęp" },
                        {nameof(TestInProgress),"Tryb uśpienia" },
                        {nameof(ToolName), "DFX2 SLP/HIBERNATE/RESUME Tryb uśpienia/Tryb oczekiwania/Tryb hibernacji/Bezpośrednio do pracy"},
                    }
                },
                 {LanguageDefaults.ROMANIAN, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Opreşte testul" },
                        {nameof(Continue),"Porneşte testul" },
                        {nameof(Description), "Acest test evaluează performanţele în modul Sleep/Standby, Hibernation şi Resume ale notebook-ului cu testarea timpilor de reconfigurare. Asigură testarea ciclurică, pe timpi, a notebook-ului în aceste 3 configurări" },
                        {nameof(Instructions),"Verificaţi dacă notebook-ul este alimentat de la priză." },
                        {nameof(Progress),"Progres" },
                        {nameof(TestInProgress),"Modul Sleep" },
                        {nameof(ToolName), "DFX2 SLP/HIBERNATE/RESUME Modul Sleep/Stand by/de Hibernare/Reluare"},
                    }
                },
                {LanguageDefaults.UKRAINIAN, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Припинитиьитт" },
                        {nameof(Continue),"Запустити тест" },
                        {nameof(Description), "Цей тест допомагає визначити як система працює при переході в режими очікування, гібернації і відновленні. Цикли відновлення встановлюються користувачем." },
                        {nameof(Instructions),"Переконайтеся,, що адаптер змінного струму підключено." },
                        {nameof(Progress),"Прогрес" },
                        {nameof(TestInProgress),"Очікування" },
                        {nameof(ToolName), "DFX2 SLP/HIBERNATE/RESUME Режими очікування перемикаються/Режим очікування/Режим глибокого сну/Режим відновлення"},
                    }
                },
                {LanguageDefaults.VIETNAMESE, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Dừng kiểm tra" },
                        {nameof(Continue),"Chạy kiểm tra" },
                        {nameof(Description), "Kiểm tra này đánh giá hiệu suất của hệ thống ở chế độ ngủ/chờ/ngủ đông/khôi phục và thời điểm thực hiện kiểm tra của từng chế độ đó." },
                        {nameof(Instructions),"Hãy đảm bảo rằng máy tính xách tay đang kết nối với nguồn điện." },
                        {nameof(Progress),"Tiến độ" },
                        {nameof(TestInProgress),"Chế độ ngủ" },
                        {nameof(ToolName), "Chế độ ngủ/Chờ/Ngủ đông/Khôi phục"},
                    }
                },
                {LanguageDefaults.FARSI, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"توقف تست" },
                        {nameof(Continue),"شروع تست" },
                        {nameof(Description), "این تست عملکرد حالتهای خواب یا آمادگی، خواب زمستانی و ازسرگیری سیستم را در تستهای پیکربندی مجدد ارزیابی میکند."},
                        {nameof(Instructions),"از ایکه لپتاپ شما ابیر کاری میکند اطمینان حاصل کنید."},
                        {nameof(Progress),"پیشبرد" },
                        {nameof(TestInProgress),"در خواب فرو رفتهاید" },
                        {nameof(ToolName), "DFX2 SLP/HIBERNATE/RESUME حالت خواب/حالت آمادگی/حالت خواب زمستانی/ازسرگیری سیستم"},
                    }
                },
                {LanguageDefaults.HEBREW, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"הפסקת הבדיקה" },
                        {nameof(Continue),"התחלת בדיקה" },
                        {nameof(Description), "בדיקה זאת בוחנת את ביצועי מצבי השהיה/המתנה/תרדמת/המשך וזמני הבדיקה ובחינת מוכנות המערכת" },
                        {nameof(Instructions),"וודא שהמחשב שלך מחובר למקור מתח" },
                        {nameof(Progress),"התקדמות" },
                        {nameof(TestInProgress),"במצב המתנה" },
                        {nameof(ToolName), "DFX2 SLP/HIBERNATE/RESUME מצב המתנה/מצב המתנה/מצב מתרדמת/המשך"},
                    }
                },
                {LanguageDefaults.THAI, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"หยุดการตรวจ" },
                        {nameof(Continue),"เริ่มการตรวจ" },
                        {nameof(Description), "การตรวจเช็คนี้จะตรวจสอบประสิทธิภาพโน๊ตบุ๊คในรูปแบบการนอน/สแตนบาย/การจำศีล/เรียกคืน ซึ่งทำการทดสอบการปรับตั้งค่าใหม่" },
                        {nameof(Instructions),"ตรวจสอบว่าโน๊ตบุ๊คของท่านเสียบปลั๊กอยู่" },
                        {nameof(Progress),"การดำเนินการ" },
                        {nameof(TestInProgress),"โหมดสลีป" },
                        {nameof(ToolName), "DFX2 SLP/HIBERNATE/RESUME โหมดสลีป/โหมดสแตนบาย/โหมดการจำศีล/การกลับมาดำเนินการต่อ"},
                    }
                },
                {LanguageDefaults.TURKISH, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"Testi İptal Edin" },
                        {nameof(Continue),"Testi Başlatın" },
                        {nameof(Description), "Test, bir Dizüstü bilgisayarın Sleep/Standby (Uyku Modu/Bekleme Modu), Hibernation (Hazırda Bekletme Modu) ve Resume (Devam Etme) modu arasındaki geçiş performansını kontrol eder. Her modda belirlenmiş sayıda geçiş vardır."},
                        {nameof(Instructions),"Dizüstü bilgisayarın güç adaptörüne bağlı olduğundan emin olun." },
                        {nameof(Progress),"İlerleme" },
                        {nameof(TestInProgress),"Uyku Modu" },
                        {nameof(ToolName), "DFX2 SLP/HIBERNATE/RESUME Uyku/Bekleme/Hazırda Bekletme/Devam Etme Modları"},
                    }
                },
                {LanguageDefaults.ARABIC, new Dictionary<string, string>
                    {
                        {nameof(Cancel),"اوقف الاختبار" },
                        {nameof(Continue),"ابدأ الاختبار" },
                        {nameof(Description), "صممت هذه الهدف لمساعدتك في إجراء فحوصات مرور الأجهزة والتي تتضمن أنماط النوم/الانتظار والسبات" },
                        {nameof(Instructions),"احرص على أن يكون جهازك الكمبيوتر المحمول متصلا بمصدر تيار كهربائي." },
                        {nameof(Progress),"التقدم في العمل" },
                        {nameof(TestInProgress),"وضع السكون" },
                        {nameof(ToolName), "DFX2 SLP/HIBERNATE/RESUMEالاستعداد/السبات/المتابعة"},
                    }
                },
            };

            #endregion

            #region Methods
            /// <summary>
            /// Text for the context language, or English when that language has no entry.
            /// </summary>
            private string Text(string key)
            {
                // The fallback uses the English table whenever Localize.Language has no entry.
                // Language must not be null, since Dictionary.TryGetValue throws on a null key.
                Dictionary<string, string> texts;
                if (!content.TryGetValue(Localize.Language, out texts))
                    texts = content[LanguageDefaults.ENGLISH];
                // The indexer throws KeyNotFoundException for a key missing from the chosen table.
                // The property getters pass only their own names, and every table contains those
                // names.
                return texts[key];
            }

            /// <summary>
            /// Cancel
            /// </summary>
            public string Cancel { get { return Text(nameof(Cancel)); } }

            /// <summary>
            /// Continue
            /// </summary>
            public string Continue { get { return Text(nameof(Continue)); } }

            /// <summary>
            /// Description
            /// </summary>
            public string Description { get { return Text(nameof(Description)); } }

            /// <summary>
            /// Instructions
            /// </summary>
            public string Instructions { get { return Text(nameof(Instructions)); } }

            /// <summary>
            /// Progress
            /// </summary>
            public string Progress { get { return Text(nameof(Progress)); } }

            /// <summary>
            /// TestInProgress
            /// </summary>
            public string TestInProgress { get { return Text(nameof(TestInProgress)); } }

            /// <summary>
            /// ToolName
            /// </summary>
            public string ToolName { get { return Text(nameof(ToolName)); } }
            #endregion
        }
        #endregion
    }
}
