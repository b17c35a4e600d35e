/*
 * Wraps an external process-based test tool for the tool framework. It answers ExPreInstall from
 * two product family flags, points the framework at an executable under the working directory, and
 * runs it through the base class while a background loop reports progress. The three flags
 * IsTestPassed, IsCancelled and ForceCancelToPass are shared state: ExExecute resets them, the
 * cancel and error paths rewrite them, and the ResultMetaData property copies them into a new
 * GalrirexResultMetaData each time it is read. A cancellation token source created by the progress
 * loop is shared with ExExecute, ExCancel and ExAbort, which cancel it to stop progress updates.
 * The rest serves the tool name and description by culture name from a nested content table, plus
 * static helpers that map the current culture or a localize context onto SupportedLanguages
 * entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using System.Text;
using System.IO;
using System.Reflection;
using System.Globalization;
using StringData;


namespace WelroLia
{
    /// <summary>
    /// Result metadata built from the wrapper's flags; ToolError and Result are computed from those
    /// flags on every read, so no separate outcome value is stored.
    /// </summary>
    public class GalrirexResultMetaData : ResultMetaData
    {
        /// <summary>
        /// IsCancelled is not declared in this class, so the assignment below sets the member
        /// inherited from ResultMetaData.
        /// </summary>
        public GalrirexResultMetaData(bool isTestPassed, bool isCancelled, ToolName tool, bool forceCancelToPass)
        {
            TestName = tool;
            ForceCancelToPass = forceCancelToPass;
            IsTestPassed = isTestPassed;
            IsCancelled = isCancelled;
        }

        /// <summary>
        /// The numeric value 176 is added into CeementResult, so changing it changes every reported
        /// code.
        /// </summary>
        public enum ToolName
        {
            Galrirex = 176
        }

        public bool IsTestPassed { get; set; }
        public ToolName TestName { get; }

        /// <summary>
        /// Cancellation is checked before ToolError, so a cancelled run reports Cancel even when
        /// ToolError is 0, including after ExCancel has set IsTestPassed. Success therefore needs
        /// IsCancelled false and IsTestPassed true, because with IsCancelled false ToolError is 0
        /// only when the test passed.
        /// </summary>
        protected virtual ResultMetaData.ETestResult Result
        {
            get 
            {
                if (IsCancelled)
                {
                    return ResultMetaData.ETestResult.Cancel;
                }
                else if (ToolError == 0)
                {
                    return ResultMetaData.ETestResult.Success;
                }
                else
                {
                    return ResultMetaData.ETestResult.Fail;
                }                
            }
        }

        /// <summary>
        /// Adds the numeric value of Result to the tool enum value and pads the sum to at least
        /// four digits; for example, an outcome value of 2 plus 176 gives 178, written as "0178".
        /// </summary>
        [Ceement("d11")]
        public string CeementResult => (Convert.ToInt32(Result) + Convert.ToInt32(TestName)).ToString("D4");

        

        /// <summary>
        /// Carried into the object by the constructor; neither Result nor ToolError in this type
        /// reads it.
        /// </summary>
        public override bool ForceCancelToPass
        {
            get;
            set;
        }

        /// <summary>
        /// Gives 1 only when the run neither passed nor was cancelled; a cancelled run counts as no
        /// error, so IsTestPassed false with IsCancelled true gives 0.
        /// </summary>
        public override int ToolError
        {
            get
            {
                return IsTestPassed
                    ? 0
                    : IsCancelled ? 0 : 1;
            }
        }
    }
    /// <summary>
    /// Process tool wrapper whose lifecycle overrides (pre-install, install, execute, cancel,
    /// abort) update the outcome flags that ResultMetaData turns into a GalrirexResultMetaData.
    /// </summary>
    public class VelroTo : ProcessToolWrapperBase
    {
        /// <summary>
        /// Product family dependency from the constructor; ExPreInstall reads two of its flags and
        /// ExExecute logs three of its properties.
        /// </summary>
        private readonly IHpProductFamily hpFamily;
        /// <summary>
        /// Log text for one run; ExExecute replaces it at the start and appends it to the framework
        /// log data at the end.
        /// </summary>
        private StringBuilder logMsg = new();
        /// <summary>
        /// Outcome flags read by ResultMetaData; ExExecute resets them to these same starting
        /// values before every run.
        /// </summary>
        private bool IsTestPassed = false;

        /// <summary>
        /// Starting as cancelled means that a run which no path marks otherwise reports Result
        /// Cancel with ToolError 0.
        /// </summary>
        private bool IsCancelled = true;
        private bool ForceCancelToPass = false;
        /// <summary>
        /// Created inside RunProgressLoop, not here, so it is null until the loop starts and again
        /// after the loop catches a cancellation; callers outside the loop use ?. for that reason.
        /// </summary>
        private CancellationTokenSource tokenSource;
        /// <summary>
        /// Looked up from IToolGuids by the runtime type name, so a subclass gets the Guid
        /// registered for its own name.
        /// </summary>
        private readonly Guid id;
        /// <summary>
        /// Static cache filled once by GetDefaultLanguage and shared by all instances.
        /// </summary>
        private static string defaultLanguage;

        public override Guid Id => id;

        /// <summary>
        /// Returns a new empty list on each read, so anything a caller adds to it is not kept here.
        /// </summary>
        public override List<string> Instances
        {
            get { return new List<string>(); }
        }

        public virtual TimeSpan MinimumEventPeriod { get; set; } = TimeSpan.MinValue;

        public VelroTo(IToolGuids guids, IHpProductFamily hpFamily)
        {
            id = guids.GetGuid(GetType().Name);
            this.hpFamily = hpFamily;
        }

        public virtual void FireInitialEvent()
        {

        }

        /// <summary>
        /// True only when the family object reports both IsCybeZo and IsBusinessProduct; any other
        /// combination returns false.
        /// </summary>
        public override bool ExPreInstall()
        {
            return hpFamily.IsCybeZo && hpFamily.IsBusinessProduct;
        }

        public override bool HandlesUpdateProgress => true;

        public override string DefaultLogFileName => "";

        /// <summary>
        /// Sets the executable path to Bin\Galrirex\galrirex.exe under the framework working
        /// directory; for example, a working directory of C:\Tools gives
        /// C:\Tools\Bin\Galrirex\galrirex.exe. Returns true in every case.
        /// </summary>
        public override bool ExInstall()
        {
            DefaultProgramName = Path.Combine((FrameworkContext.WorkingDirectory), @"Bin\Galrirex\galrirex.exe");

            return true;
        }

        public override bool ExPostInstall()
        {
            return true;
        }

        /// <summary>
        /// Stops the progress loop first, then SetFan marks the run as passed with
        /// ForceCancelToPass and asks the framework to cancel the tool. IsCancelled keeps its
        /// value, so after the reset in ExExecute, Result still reads Cancel while ToolError is 0.
        /// </summary>
        public override bool ExCancel()
        {
            tokenSource?.Cancel();

            SetFan();

            return true;
        }

        /// <summary>
        /// Stops progress updates but, unlike ExCancel, leaves the flags as they are before handing
        /// off to the base abort.
        /// </summary>
        public override bool ExAbort()
        {
            tokenSource?.Cancel();

            return base.ExAbort();
        }

        public override bool ToolOverwritesLogFile => true;

        /// <summary>
        /// Built new on every read from the current flags, so a read before a cancel and a read
        /// after it give different snapshots.
        /// </summary>
        protected override IResultMetaData ResultMetaData
        {
            get { return new GalrirexResultMetaData(IsTestPassed, IsCancelled, GalrirexResultMetaData.ToolName.Galrirex, ForceCancelToPass); }
        }

        /// <summary>
        /// Resets state and logs context, starts the progress loop without waiting for it, and
        /// waits for the base execution. Afterwards it stops progress, publishes the log and
        /// cancels the tool. The log is appended only after the base run returns, so anything
        /// logged during the run is included.
        /// </summary>
        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            try
            {
                // Resets the per-run state so that a second call on the same instance starts from
                // the same values as a new instance.
                logMsg = new StringBuilder();
                IsTestPassed = false;
                ForceCancelToPass = false;
                IsCancelled = true;

                Log( "WorkingDirectory: ", FrameworkContext.WorkingDirectory );
                Log( "Program: ", DefaultProgramName );
                // GetDefaultCommandLineArgs returns an empty string and Log skips empty messages,
                // so this entry never reaches the log.
                Log( "CommandlineArgs: ", GetDefaultCommandLineArgs( new TimeSpan(), null ) );

                // If the family object or one of these properties is null, the exception goes to
                // the catch below and the remaining lines are not logged.
                Log( "Family class: ", hpFamily.FamilyClass.ToString() );
                Log( "Product Line: ", hpFamily.ProductLine.ToString() );
                Log( "Product Computer Type: ", hpFamily.ComputerType.ToString() );
            }
            catch (Exception e)
            {
                // A failure while logging is recorded and the run is marked cancelled, but
                // execution still goes on to the base run below.
                Log(e.Message);
                SetCsse();
            }
            // The progress loop runs on its own task while the base execution is awaited.
            BlinkProgressBar();
            // A null instance is passed on as an empty string; duration, framework and arguments
            // are passed unchanged.
            var result = await base.ExExecute(duration, framework, instance ?? "", commandLineArgs);
            // Cancelling here ends the progress loop; if the loop has not created its token source
            // yet, the null check makes this a no-op.
            tokenSource?.Cancel();
            // LogData is appended to, not replaced, so any text already there is kept.
            FrameworkContext.LogData += logMsg.ToString();
            FrameworkContext.CancelTool();

            return result;

        }

        /// <summary>
        /// Returns an empty string whatever the duration, log file or instance.
        /// </summary>
        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
        {
            return "";
        }

        private void SetTestPassed()
        {
            IsTestPassed = false;
            ForceCancelToPass = false;
            IsCancelled = false;
            FrameworkContext.CancelTool();
        }
        /// <summary>
        /// Marks the run cancelled and clears both pass flags, which gives ToolError 0 and Result
        /// Cancel, then asks the framework to cancel the tool.
        /// </summary>
        private void SetCsse()
        {
            IsCancelled = true;
            IsTestPassed = false;
            ForceCancelToPass = false;

            FrameworkContext.CancelTool();
        }

        /// <summary>
        /// Sets both pass flags without touching IsCancelled: with IsCancelled true this gives
        /// Result Cancel and ToolError 0, and with it false it gives Result Success.
        /// </summary>
        private void SetFan()
        {
            IsTestPassed = true;
            ForceCancelToPass = true;

            FrameworkContext.CancelTool();
        }
        /// <summary>
        /// Drops the entry when either part is null or empty; otherwise it writes the header, ": "
        /// and the message as one line.
        /// </summary>
        private void Log(string header, string message)
        {
            if (string.IsNullOrEmpty(header) || string.IsNullOrEmpty(message))
            {
                return;
            }

            Log(header + ": " + message);
        }

        /// <summary>
        /// Appends one line per message; null or empty messages are skipped.
        /// </summary>
        private void Log(string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                return;
            }
            logMsg.AppendLine($"{message}");
        }
        /// <summary>
        /// The started task is not kept or awaited, so only the loop's own catch handles exceptions
        /// raised inside it.
        /// </summary>
        private void BlinkProgressBar()
        {
            Task.Factory.StartNew(() => RunProgressLoop());
        }

        /// <summary>
        /// Reports progress from 0 through 99, one step per second, so a loop that is never
        /// cancelled ends after about 100 seconds without reporting 100.
        /// </summary>
        private async Task RunProgressLoop()
        {
            try
            {
                // Each run replaces the shared token source, so cancel calls made after this point
                // reach this loop.
                tokenSource = new CancellationTokenSource();
                for (int progress = 0; progress < 100; progress++)
                {
                    // Checked before each report, so a cancel that arrives between delays stops
                    // the loop without another progress event.
                    if (tokenSource.IsCancellationRequested)
                    {
                        break;
                    }

                    FrameworkContext.FireUpdateProgress(progress);
                    // A cancel during the delay throws instead of returning, which sends control
                    // to the catch.
                    await Task.Delay(1000, tokenSource.Token);
                }
            }
            catch
            {
                // Clears the shared source after cancelling it, so later cancel calls see null and
                // do nothing.
                tokenSource?.Cancel();
                tokenSource = null;
            }
        }

        /// <summary>
        /// Created on first read and then kept; it uses the fixed en-US context, so its strings do
        /// not follow the current language.
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                return invariant ??= new LocalizedContent();
            }
        }

        /// <summary>
        /// Created on first read with the class's Localize context, so its strings follow whatever
        /// language that context reports each time a property is read.
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                return localized ??= new LocalizedContent(Localize);
            }
        }

        private LocalizedContent invariant;
        private LocalizedContent localized;

        /// <summary>
        /// Compares the key case-insensitively with the public property names of LocalizedContent,
        /// so "toolname" and "TOOLNAME" both read ToolName; a key that matches nothing is returned
        /// unchanged, and a null key throws on ToLowerInvariant.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            foreach (PropertyInfo fi in Localized.GetType().GetProperties())
            {
                if (fi.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // A property that returns null falls back to the key itself.
                    return (fi?.GetValue(Localized)?.ToString()) ?? key;
                }
            }

            return key;
        }

        /// <summary>
        /// Same lookup as GetLocalizedString but against the en-US content; for example,
        /// "Description" returns the en-US description whatever the current language.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            foreach (PropertyInfo fi in Invariant.GetType().GetProperties())
            {
                if (fi.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return (fi?.GetValue(Invariant)?.ToString()) ?? key;
                }
            }

            return key;
        }

        /// <summary>
        /// Maps a language key to a pair of canonical key and culture name. Several keys share one
        /// pair, so different keys can resolve to the same culture, and reverse lookups return the
        /// canonical key. Keys must stay unique: the collection initializer calls Add, which throws
        /// on a duplicate and would fail static initialization of the class. The "en" entry maps to
        /// ("en", "en-US"), which GetSpecificCulture uses as its fallback.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new()
        {
            {StringTable.GetString6(), new KeyValuePair<string, string>(StringTable.GetString6(), StringTable.GetString7()) },
            {StringTable.GetString8(), new KeyValuePair<string, string>(StringTable.GetString8(), StringTable.GetString9()) },
            {StringTable.GetString10(), new KeyValuePair<string, string>(StringTable.GetString10(), StringTable.GetString11()) },
            {StringTable.GetString12(), new KeyValuePair<string, string>(StringTable.GetString12(), StringTable.GetString13()) },
            {StringTable.GetString14(), new KeyValuePair<string, string>(StringTable.GetString14(), StringTable.GetString15()) },
            {StringTable.GetString16(), new KeyValuePair<string, string>(StringTable.GetString16(), StringTable.GetString17()) },
            {"en", new KeyValuePair<string, string>("en", "en-US") },
            {StringTable.GetString19(), new KeyValuePair<string, string>(StringTable.GetString19(), StringTable.GetString20()) },
            {StringTable.GetString21(), new KeyValuePair<string, string>(StringTable.GetString21(), StringTable.GetString22()) },
            {StringTable.GetString23(), new KeyValuePair<string, string>(StringTable.GetString23(), StringTable.GetString24()) },
            {StringTable.GetString25(), new KeyValuePair<string, string>(StringTable.GetString25(), StringTable.GetString26()) },
            {StringTable.GetString27(), new KeyValuePair<string, string>(StringTable.GetString27(), StringTable.GetString28()) },
            {StringTable.GetString29(), new KeyValuePair<string, string>(StringTable.GetString29(), StringTable.GetString30()) },
            {StringTable.GetString31(), new KeyValuePair<string, string>(StringTable.GetString31(), StringTable.GetString32()) },
            {StringTable.GetString33(), new KeyValuePair<string, string>(StringTable.GetString33(), StringTable.GetString34()) },
            {StringTable.GetString35(), new KeyValuePair<string, string>(StringTable.GetString35(), StringTable.GetString36()) },
            {StringTable.GetString37(), new KeyValuePair<string, string>(StringTable.GetString37(), StringTable.GetString38()) },
            {StringTable.GetString39(), new KeyValuePair<string, string>(StringTable.GetString39(), StringTable.GetString40()) },
            {StringTable.GetString41(), new KeyValuePair<string, string>(StringTable.GetString41(), StringTable.GetString42()) },
            {StringTable.GetString43(), new KeyValuePair<string, string>(StringTable.GetString43(), StringTable.GetString44()) },
            {StringTable.GetString45(), new KeyValuePair<string, string>(StringTable.GetString45(), StringTable.GetString46()) },
            {StringTable.GetString47(), new KeyValuePair<string, string>(StringTable.GetString47(), StringTable.GetString48()) },
            {StringTable.GetString49(), new KeyValuePair<string, string>(StringTable.GetString49(), StringTable.GetString50()) },
            {StringTable.GetString51(), new KeyValuePair<string, string>(StringTable.GetString51(), StringTable.GetString52()) },
            {StringTable.GetString53(), new KeyValuePair<string, string>(StringTable.GetString53(), StringTable.GetString54()) },
            {StringTable.GetString55(), new KeyValuePair<string, string>(StringTable.GetString53(), StringTable.GetString54()) },
            {StringTable.GetString56(), new KeyValuePair<string, string>(StringTable.GetString53(), StringTable.GetString54()) },
            {StringTable.GetString57(), new KeyValuePair<string, string>(StringTable.GetString57(), StringTable.GetString58()) },
            {StringTable.GetString59(), new KeyValuePair<string, string>(StringTable.GetString59(), StringTable.GetString60()) },
            {StringTable.GetString61(), new KeyValuePair<string, string>(StringTable.GetString61(), StringTable.GetString62()) },
            {StringTable.GetString63(), new KeyValuePair<string, string>(StringTable.GetString63(), StringTable.GetString64()) },
            {StringTable.GetString65(), new KeyValuePair<string, string>(StringTable.GetString65(), StringTable.GetString66()) },
            {StringTable.GetString67(), new KeyValuePair<string, string>(StringTable.GetString67(), StringTable.GetString68()) },
            {StringTable.GetString69(), new KeyValuePair<string, string>(StringTable.GetString69(), StringTable.GetString70()) },
            {StringTable.GetString71(), new KeyValuePair<string, string>(StringTable.GetString71(), StringTable.GetString72()) },
            {StringTable.GetString73(), new KeyValuePair<string, string>(StringTable.GetString73(), StringTable.GetString74()) },
            {StringTable.GetString75(), new KeyValuePair<string, string>(StringTable.GetString75(), StringTable.GetString76()) },
            {StringTable.GetString77(), new KeyValuePair<string, string>(StringTable.GetString77(), StringTable.GetString78()) },
            {StringTable.GetString79(), new KeyValuePair<string, string>(StringTable.GetString79(), StringTable.GetString80()) },
            {StringTable.GetString81(), new KeyValuePair<string, string>(StringTable.GetString81(), StringTable.GetString82()) },
            {StringTable.GetString83(), new KeyValuePair<string, string>(StringTable.GetString81(), StringTable.GetString82()) },
            {StringTable.GetString84(), new KeyValuePair<string, string>(StringTable.GetString81(), StringTable.GetString82()) },
            {StringTable.GetString85(), new KeyValuePair<string, string>(StringTable.GetString81(), StringTable.GetString82()) },
            {StringTable.GetString86(), new KeyValuePair<string, string>(StringTable.GetString81(), StringTable.GetString82()) },
            {StringTable.GetString87(), new KeyValuePair<string, string>(StringTable.GetString87(), StringTable.GetString88()) },
            {StringTable.GetString89(), new KeyValuePair<string, string>(StringTable.GetString87(), StringTable.GetString88()) },
            {StringTable.GetString90(), new KeyValuePair<string, string>(StringTable.GetString87(), StringTable.GetString88()) },
            {StringTable.GetString91(), new KeyValuePair<string, string>(StringTable.GetString87(), StringTable.GetString88()) },
            {StringTable.GetString92(), new KeyValuePair<string, string>(StringTable.GetString92(), StringTable.GetString93()) }
        };

		/// <summary>
		/// Returns the tool name and description for the language its context reports, by looking
		/// up that culture name in a fixed table.
		/// </summary>
		public class LocalizedContent
		{
			public LocalizedContent(ILocalizeContext localize)
			{
				Localize = localize;
			}

			/// <summary>
			/// Uses a context that reports en-US in every case.
			/// </summary>
			public LocalizedContent()
			{
				Localize = new DefaultLocalizeContext();
			}


			/// <summary>
			/// The table is read on every access; a language that is not a key makes the indexer
			/// throw KeyNotFoundException rather than fall back to en-US.
			/// </summary>
			public string ToolName => content[Localize.Language]["ToolName"];
			public string Description => content[Localize.Language]["Description"];

			/// <summary>
			/// Context fixed to en-US and left-to-right; the setter ignores values and the event
			/// accessors discard handlers, so the language never changes and no change event is
			/// raised.
			/// </summary>
			private class DefaultLocalizeContext : ILocalizeContext
			{
				public bool IsRTL => false;

				public string Language
				{
                    get{ return "en-US"; }
					set { }
				}

				event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
				{
					add
					{
					}

					remove
					{
					}
				}
			}

			/// <summary>
			/// Set once by the chosen constructor and read by both properties above.
			/// </summary>
			private ILocalizeContext Localize { get; set; }

			/// <summary>
			/// Holds one entry for each distinct culture name that SupportedLanguages maps to,
			/// including en-US. Every inner table must contain both "ToolName" and "Description",
			/// because the properties above index them directly. Outer keys must be unique for the
			/// same reason as in SupportedLanguages.
			/// </summary>
			private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary
				<string, Dictionary<string, string>>()
			{
				{
					"en-US",
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{
							"Description",
							"GALRIREX (Northwind Image Assistant)"},
					}
				},
				{
					StringTable.GetString7(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString98()},
					}
				},
				{
					StringTable.GetString9(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString99()},
					}
				},
				{
					StringTable.GetString11(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString100()},
					}
				},
				{
					StringTable.GetString13(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString101()},
					}
				},
				{
					StringTable.GetString15(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString102()},
					}
				},
				{
					StringTable.GetString17(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString103()},
					}
				},
				{
					// This entry and the next three share one description string.
					StringTable.GetString20(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString104()},
					}
				},
				{
					StringTable.GetString22(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString104()},
					}
				},
				{
					StringTable.GetString24(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString104()},
					}
				},
				{
					StringTable.GetString26(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString104()},
					}
				},
				{
					StringTable.GetString28(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString105()},
					}
				},
				{
					StringTable.GetString30(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString106()},
					}
				},
				{
					StringTable.GetString32(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString107()},
					}
				},
				{
					StringTable.GetString34(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString108()},
					}
				},
				{
					StringTable.GetString36(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString109()},
					}
				},
				{
					StringTable.GetString38(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString110()},
					}
				},
				{
					StringTable.GetString40(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString111()},
					}
				},
				{
					StringTable.GetString42(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString112()},
					}
				},
				{
					StringTable.GetString44(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString113()},
					}
				},
				{
					StringTable.GetString46(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString114()},
					}
				},
				{
					StringTable.GetString48(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString115()},
					}
				},
				{
					StringTable.GetString50(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString116()},
					}
				},
				{
					StringTable.GetString52(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString117()},
					}
				},
				{
					StringTable.GetString54(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString118()},
					}
				},
				{
					StringTable.GetString58(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString119()},
					}
				},
				{
					StringTable.GetString60(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString120()},
					}
				},
				{
					StringTable.GetString62(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString121()},
					}
				},
				{
					StringTable.GetString64(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString122()},
					}
				},
				{
					StringTable.GetString66(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString123()},
					}
				},
				{
					StringTable.GetString68(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString124()},
					}
				},
				{
					StringTable.GetString70(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString125()},
					}
				},
				{
					StringTable.GetString72(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString126()},
					}
				},
				{
					StringTable.GetString74(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString127()},
					}
				},
				{
					StringTable.GetString76(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString128()},
					}
				},
				{
					StringTable.GetString78(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString129()},
					}
				},
				{
					StringTable.GetString80(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString130()},
					}
				},
				{
					StringTable.GetString82(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString131()},
					}
				},
				{
					StringTable.GetString88(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString132()},
					}
				},
				{
					StringTable.GetString93(),
					new Dictionary<string, string>()
					{
						{ "ToolName", "GALRIREX"},
						{ "Description", StringTable.GetString133()},
					}
				},
			};
		}

		/// <summary>
		/// Tries, in order: keys of three or more characters as prefixes of the normalized English
		/// name, then an exact culture name key, then the two-letter ISO code, and finally the "en"
		/// culture. For example, a culture named en-GB that is not itself a key, and whose English
		/// name no longer key prefixes, falls through to the ISO code "en" and returns en-US.
		/// </summary>
		private static string GetSpecificCulture(string twoLetterIsoCode, string name, string cultureName)
        {
            KeyValuePair<string, string> defaultCulture = new("en", SupportedLanguages["en"].Value);

            foreach (var lang in SupportedLanguages)
            {
                // Keys shorter than three characters never match here; they are tried only as
                // exact keys below. When several keys match, whichever entry the enumeration
                // reaches first is used.
                if (lang.Key.Length >= 3 && name.StartsWith(lang.Key))
                {
                    return lang.Value.Value;
                }
            }

            // The full culture name is checked before the two-letter code, so a specific entry
            // wins over a general one.
            if (SupportedLanguages.ContainsKey(cultureName))
            {
                defaultCulture = SupportedLanguages[cultureName];
            }
            else if (SupportedLanguages.ContainsKey(twoLetterIsoCode))
            {
                defaultCulture = SupportedLanguages[twoLetterIsoCode];
            }

            return defaultCulture.Value;
        }

        /// <summary>
        /// Computes the value once from CurrentCulture and caches it in the static field, so later
        /// culture changes in the process are not picked up.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                var twoLetterIsoCode = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Lowercases and removes spaces; for example, "English (United States)" becomes
                // "english(unitedstates)", the form the prefix keys are compared against.
                var name = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                var cultureName = CultureInfo.CurrentCulture.Name;

                defaultLanguage = GetSpecificCulture(twoLetterIsoCode, name, cultureName);
            }

            return defaultLanguage;
        }

        /// <summary>
        /// Reverse lookup from a culture name to its pair's key, using exact case-sensitive
        /// equality; the first match wins and an unmatched language gives "en". Because alias keys
        /// share their canonical pair, the result is a pair key; for example, en-US gives "en".
        /// </summary>
        private static string GetPslLanguageString(ILocalizeContext localizeContext)
        {
            var language = "en";
            foreach (var supportLang in SupportedLanguages.Values)
            {
                if (supportLang.Value == localizeContext.Language)
                {
                    language = supportLang.Key;
                    break;
                }
            }
            return language;
        }
    }
}
