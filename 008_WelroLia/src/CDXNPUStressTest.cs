/*
 * Runs an NPU stress diagnostic for the tool framework and supplies the tool's text in several
 * languages. ExExecute picks an NPU by DeviceId and builds a device identifier from it. It then
 * calls PreFlight, Execute and PostFlight in that order on one NPUStressDiagnostic instance, hands
 * the result to the framework and logs driver information for the NPU category. Each
 * SupportedLanguages pair has a Value that also keys the tables inside LocalizedContent. Invariant
 * and Localized create those content objects lazily, and GetLocalizedString and GetInvariantString
 * read their properties by name through reflection. Static helpers turn the current culture into a
 * pair Value and cache it, or map a context language back to a pair Key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;

using ToolFrameworkPackage;

using static System.Globalization.CultureInfo;
using static Strings.StringTable;

namespace WelroLia
{
    /// <summary>
    /// Adapts the stress diagnostic to CDXToolWrapperBase, which exposes Id, Instances,
    /// ExPreInstall, ExExecute and the two string lookups overridden here.
    /// </summary>
    public class CDXNPUStressTest : CDXToolWrapperBase
    {
        /// <summary>
        /// Created once in the constructor and reused by every ExExecute call, so PreFlight,
        /// Execute and PostFlight always run on the same diagnostic object.
        /// </summary>
        private readonly NPUStressDiagnostic _diagnostic;
        /// <summary>
        /// Set once in the constructor from the tool GUID source and returned unchanged by Id.
        /// </summary>
        private readonly Guid id;
        /// <summary>
        /// The NPUs this tool can target; Instances and ExExecute both read its Data sequence.
        /// </summary>
        protected HardwareData<INpu> Npus { get; init; }
        /// <summary>
        /// Replaced with a new context at the start of every ExExecute run, so no data from an
        /// earlier run is passed to Execute.
        /// </summary>
        private CDXCPUExecutionDataContext _dataContext;
        /// <summary>
        /// Also recreated every run, so the progress handler attached in ExExecute is subscribed
        /// only once per context and earlier subscriptions stay on discarded contexts.
        /// </summary>
        private CDXExecutionEventContext _eventContext;
        /// <summary>
        /// Static cache for GetDefaultLanguage, shared by all instances; null or empty means it has
        /// not been computed yet.
        /// </summary>
        private static string? defaultLanguage;

        /// <summary>
        /// One entry per NPU, in Data order. ExExecute compares its instance argument against these
        /// DeviceId values.
        /// </summary>
        public override List<string> Instances
            => Npus.Data.Select(n => n.DeviceId).ToList();

        /// <summary>
        /// Each entry maps a key to a pair whose Value is a LocalizedContent table key and whose
        /// Key is returned by language(). Several keys share a pair: the GetString52 and
        /// GetString53 entries reuse the GetString50 pair, GetString80 to GetString83 reuse the
        /// GetString78 pair, and GetString86 to GetString88 reuse the GetString84 pair. A reverse
        /// lookup through language() therefore yields the shared pair's Key, never the alias key.
        /// Each Value used here also keys a table in LocalizedContent.content.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new()
        { { GetString3(), new KeyValuePair<string, string>(GetString3(), GetString4()) },
            { GetString5(), new KeyValuePair<string, string>(GetString5(), GetString6()) },
            { GetString7(), new KeyValuePair<string, string>(GetString7(), GetString8()) },
            { GetString9(), new KeyValuePair<string, string>(GetString9(), GetString10()) },
            { GetString11(), new KeyValuePair<string, string>(GetString11(), GetString12()) },
            { GetString13(), new KeyValuePair<string, string>(GetString13(), GetString14()) },
            { GetString0(), new KeyValuePair<string, string>(GetString0(), GetString15()) },
            { GetString16(), new KeyValuePair<string, string>(GetString16(), GetString17()) },
            {
                GetString18(), new KeyValuePair<string, string>(GetString18(), GetString19())
            },
            {
                GetString20(), new KeyValuePair<string, string>(GetString20(), GetString21())
            },
            {
                GetString22(), new KeyValuePair<string, string>(GetString22(), GetString23())
            },
            {
                GetString24(), new KeyValuePair<string, string>(GetString24(), GetString25())
            },
            {
                GetString26(), new KeyValuePair<string, string>(GetString26(), GetString27())
            },
            {
                GetString28(), new KeyValuePair<string, string>(GetString28(), GetString29())
            },
            {
                GetString30(), new KeyValuePair<string, string>(GetString30(), GetString31())
            },
            {
                GetString32(), new KeyValuePair<string, string>(GetString32(), GetString33())
            },
            {
                GetString34(), new KeyValuePair<string, string>(GetString34(), GetString35())
            },
            {
                GetString36(), new KeyValuePair<string, string>(GetString36(), GetString37())
            },
            {
                GetString38(), new KeyValuePair<string, string>(GetString38(), GetString39())
            },
            {
                GetString40(), new KeyValuePair<string, string>(GetString40(), GetString41())
            },
            {
                GetString42(), new KeyValuePair<string, string>(GetString42(), GetString43())
            },
            {
                GetString44(), new KeyValuePair<string, string>(GetString44(), GetString45())
            },
            {
                GetString46(), new KeyValuePair<string, string>(GetString46(), GetString47())
            },
            {
                GetString48(), new KeyValuePair<string, string>(GetString48(), GetString49())
            },
            {
                GetString50(), new KeyValuePair<string, string>(GetString50(), GetString51())
            },
            {
                GetString52(), new KeyValuePair<string, string>(GetString50(), GetString51())
            },
            {
                GetString53(), new KeyValuePair<string, string>(GetString50(), GetString51())
            },
            {
                GetString54(), new KeyValuePair<string, string>(GetString54(), GetString55())
            },
            {
                GetString56(), new KeyValuePair<string, string>(GetString56(), GetString57())
            },
            {
                GetString58(), new KeyValuePair<string, string>(GetString58(), GetString59())
            },
            {
                GetString60(), new KeyValuePair<string, string>(GetString60(), GetString61())
            },
            {
                GetString62(), new KeyValuePair<string, string>(GetString62(), GetString63())
            },
            {
                GetString64(), new KeyValuePair<string, string>(GetString64(), GetString65())
            },
            {
                GetString66(), new KeyValuePair<string, string>(GetString66(), GetString67())
            },
            {
                GetString68(), new KeyValuePair<string, string>(GetString68(), GetString69())
            },
            {
                GetString70(), new KeyValuePair<string, string>(GetString70(), GetString71())
            },
            {
                GetString72(), new KeyValuePair<string, string>(GetString72(), GetString73())
            },
            {
                GetString74(), new KeyValuePair<string, string>(GetString74(), GetString75())
            },
            {
                GetString76(), new KeyValuePair<string, string>(GetString76(), GetString77())
            },
            {
                GetString78(), new KeyValuePair<string, string>(GetString78(), GetString79())
            },
            {
                GetString80(), new KeyValuePair<string, string>(GetString78(), GetString79())
            },
            {
                GetString81(), new KeyValuePair<string, string>(GetString78(), GetString79())
            },
            {
                GetString82(), new KeyValuePair<string, string>(GetString78(), GetString79())
            },
            {
                GetString83(), new KeyValuePair<string, string>(GetString78(), GetString79())
            },
            {
                GetString84(), new KeyValuePair<string, string>(GetString84(), GetString85())
            },
            {
                GetString86(), new KeyValuePair<string, string>(GetString84(), GetString85())
            },
            {
                GetString87(), new KeyValuePair<string, string>(GetString84(), GetString85())
            },
            {
                GetString88(), new KeyValuePair<string, string>(GetString84(), GetString85())
            },
            {
                GetString89(), new KeyValuePair<string, string>(GetString89(), GetString90())
            }};

        /// <summary>
        /// Returns the GUID resolved in the constructor, so it stays the same for the life of the
        /// object.
        /// </summary>
        public override Guid Id => id;

        /// <summary>
        /// Takes the NPU collection from the caller and does not query hardware itself.
        /// </summary>
        public CDXNPUStressTest(IToolGuids guids, HardwareData<INpu> npus)
        {
            // GetType() gives the runtime type, so a derived class is looked up under its own name
            // instead of CDXNPUStressTest.
            id = guids.GetGuid(GetType().Name);
            _diagnostic = new NPUStressDiagnostic();
            Npus = npus;

        }

        /// <summary>
        /// Handles progress events from the event context during Execute and forwards them as
        /// output text.
        /// </summary>
        private void Diagnostic_ExecutionUpdates(object? sender, CDXUpdateEventArgs e)
        {
            // A missing percentage is reported as 0. For example, Percentage 42 produces the
            // GetString91 prefix followed by 42, and null produces the prefix followed by 0.
            OutputDataReceived($"{GetString91()}{(e.Percentage.HasValue ? e.Percentage : 0)}");
        }

        /// <summary>
        /// Returns true when at least one NPU is present. ExExecute needs such an NPU, because it
        /// falls back to the first one.
        /// </summary>
        public override bool ExPreInstall()
            => Instances.Any();

        /// <summary>
        /// Runs the diagnostic against the NPU whose DeviceId matches instance, or the first NPU
        /// when none matches. It returns the bool-converted CDX
        /// result, or the converted CDXException. Other exception types propagate after the finally
        /// block.
        /// </summary>
        public override async Task<ITestResult> ExExecute(TimeSpan duration,
            IFrameworkContext framework,
            string instance = "",
            string? commandLineArgs = null)
        {
            // Starts the driver query before the try block so it can run alongside the diagnostic.
            // Only the success path awaits it through FinalizeDriverInfoAsync; the CDXException
            // path returns without it.
            var driverInfoTask = DriverInfoLogger.StartDriverQueryAsync(
                DriverCategory.Npu
            );

            // Only CDXException is caught. Any other exception leaves after the finally block has
            // replaced the cancellation source.
            try
            {
                //Setup CDX settings
                _cancellationToken = new CancellationTokenSource();
                // A fresh data context per run, passed to Execute.
                _dataContext = new CDXCPUExecutionDataContext();
                _eventContext = new CDXExecutionEventContext();

                // Info line written before the device is chosen, so it appears even when the NPU
                // lookup then throws.
                TextLogging.Info($"Starting NPU stress diagnostic with CDX execution engine", null);
                // An exact DeviceId match wins. Otherwise the first NPU is used, so an empty
                // instance string or an unknown one targets Data's first element. When Data is
                // empty the result is null and the member access below throws.
                var npu = Npus.Data.FirstOrDefault(n => n.DeviceId == instance) ?? Npus.Data.FirstOrDefault()!;
                // A null DeviceId is replaced with GetString2(), and Manufacturer is passed as its
                // ToString() text.
                var cDxDeviceIdentifier = new ToolFrameworkPackage.CDXDeviceIdMapper.CDXNPUDeviceIdentifier()
                {
                    DeviceID = npu.DeviceId ?? GetString2(),
                    Manufacturer = npu.Manufacturer.ToString()
                };

                // PreFlight runs with the fresh token. A failed result only cancels the token and
                // does not return early.
                if (!_diagnostic.PreFlight(_cancellationToken.Token, cDxDeviceIdentifier).IsSuccess)
                {
                    // After this cancel, Execute and PostFlight still run, but they receive an
                    // already cancelled token.
                    _cancellationToken.Cancel();
                };

                // Subscribed before Execute so that progress raised during execution reaches
                // Diagnostic_ExecutionUpdates.
                _eventContext.ExecutionUpdates += Diagnostic_ExecutionUpdates;

                // Runs synchronously on the calling thread, with the same token and identifier
                // that PreFlight used.
                var result = _diagnostic.Execute(_cancellationToken.Token,
                                                cDxDeviceIdentifier,
                                                _eventContext,
                                                _dataContext);

                // Its return value is ignored, so the outcome of Execute decides the tool result
                // whether PostFlight succeeds or not.
                _diagnostic.PostFlight(_cancellationToken.Token, cDxDeviceIdentifier);

                // The framework consumes the raw CDX result before it is turned into a bool result
                // below.
                FrameworkContext.ConsumeCDXExecutionResult(result);

                // Awaits the driver query started at the top and records its data against
                // FrameworkContext for the NPU category.
                await DriverInfoLogger.FinalizeDriverInfoAsync(
                     FrameworkContext,
                     driverInfoTask,
                     DriverCategory.Npu
                );

                // Get tool result
                return result.ToBoolResult();
            }
            catch (IXVEVO.Vision.Utils.CDXClientInterface.Api.CDXException e)
            {
                // Logs the message text only. Full exception details go to the framework on the
                // next line.
                TextLogging.Error("CDX exception occurred during stress test execution: " + e.Message, null);
                // The framework gets the exception itself, matching how the success path passes
                // the result through ConsumeCDXExecutionResult.
                FrameworkContext.ConsumeCDXException(e);
                // A CDXException becomes a test result instead of propagating to the caller.
                return e.ToBoolResult();
            }
            finally
            {
                // Dispose of the cancellation token source to avoid memory leaks
                _cancellationToken.Dispose();
                // Leaves a new, uncancelled source in the field after every run, including failed
                // ones. The next ExExecute replaces it again at the start of its try block.
                _cancellationToken = new CancellationTokenSource();
            }
        }

        /// <summary>
        /// Content fixed to the DefaultLocalizeContext language, GetString15(), whatever the user's
        /// language is.
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                // Created on first access and reused afterwards.
                invariant ??= new LocalizedContent();
                return invariant;
            }
        }

        /// <summary>
        /// Content that follows the Localize context. Its Language is read on every property
        /// access, so a change of language on that same context is reflected without rebuilding
        /// this object.
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                // Captures the Localize instance current at first access. If Localize is later
                // replaced, this cached object keeps the old context.
                localized ??= new LocalizedContent(Localize);
                return localized;
            }
        }

        /// <summary>
        /// Backing field for Invariant; stays null until the getter runs.
        /// </summary>
        private LocalizedContent? invariant;
        /// <summary>
        /// Backing field for Localized; stays null until the getter runs.
        /// </summary>
        private LocalizedContent? localized;

        /// <summary>
        /// Holds one string table per language key and returns the entry for the current
        /// Localize.Language through four properties. A language that is not a key of content makes
        /// the dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public class LocalizedContent(ILocalizeContext localize)
        {
            /// <summary>
            /// A fixed context used by the parameterless constructor. Its language defaults to the
            /// GetString15 table, which is also the Value paired with GetString0 in
            /// SupportedLanguages.
            /// </summary>
            private class DefaultLocalizeContext : ILocalizeContext
            {
                /// <summary>
                /// Always reports left-to-right layout.
                /// </summary>
                public bool IsRTL => false;
                /// <summary>
                /// Settable, but nothing in this class assigns it after construction.
                /// </summary>
                public string Language { get; set; } = GetString15();
                /// <summary>
                /// Explicit interface event with empty accessors: handlers can be added and
                /// removed, but they are never stored or raised.
                /// </summary>
                event PropertyChangedEventHandler? ILocalizeContext.LanguageChanged
                {
                    // Discards the handler.
                    add { }
                    // Discards the handler as well, so removing a handler that was never added is
                    // harmless.
                    remove { }
                }
            }
            /// <summary>
            /// Chains to the primary constructor with a DefaultLocalizeContext, which is how
            /// Invariant gets its fixed language.
            /// </summary>
            public LocalizedContent() : this(new DefaultLocalizeContext()) { }
            /// <summary>
            /// Private, so Type.GetProperties() in GetLocalizedString and GetInvariantString does
            /// not return it. Only the four public string properties can match a key.
            /// </summary>
            private ILocalizeContext Localize { get; set; } = localize;
            /// <summary>
            /// Keyed by the Values of the SupportedLanguages pairs. Each inner table has the same
            /// four keys, and Description and Instructions always hold the same string. Some
            /// languages share strings: GetString17 through GetString23 share one set, and
            /// GetString95 and GetString106 appear as INSTANCE_PREFIX for several languages.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new()
            {
                { GetString15(), new Dictionary<string, string>
                            {
                                { "Description", GetString93() },
                                { "INSTANCE_PREFIX", GetString95() },
                                { "Instructions", GetString93() },
                                { "ToolName", GetString98() }
                            }
                },
                { GetString4(), new Dictionary<string, string>
                            {
                                { "Description", GetString99() },
                                { "INSTANCE_PREFIX", GetString100() },
                                { "Instructions", GetString99() },
                                { "ToolName", GetString101() }
                            }
                },
                { GetString6(), new Dictionary<string, string>
                            {
                                { "Description", GetString102() },
                                { "INSTANCE_PREFIX", GetString103() },
                                { "Instructions", GetString102() },
                                { "ToolName", GetString104() }
                            }
                },
                { GetString8(), new Dictionary<string, string>
                            {
                                { "Description", GetString105() },
                                { "INSTANCE_PREFIX", GetString106() },
                                { "Instructions", GetString105() },
                                { "ToolName", GetString107() }
                            }
                },
                { GetString10(), new Dictionary<string, string>
                            {
                                { "Description", GetString108() },
                                { "INSTANCE_PREFIX", GetString95() },
                                { "Instructions", GetString108() },
                                { "ToolName", GetString109() }
                            }
                },
                { GetString12(), new Dictionary<string, string>
                            {
                                { "Description", GetString110() },
                                { "INSTANCE_PREFIX", GetString111() },
                                { "Instructions", GetString110() },
                                { "ToolName", GetString112() }
                            }
                },
                { GetString14(), new Dictionary<string, string>
                            {
                                { "Description", GetString113() },
                                { "INSTANCE_PREFIX", GetString114() },
                                { "Instructions", GetString113() },
                                { "ToolName", GetString115() }
                            }
                },
                { GetString17(), new Dictionary<string, string>
                            {
                                { "Description", GetString116() },
                                { "INSTANCE_PREFIX", GetString117() },
                                { "Instructions", GetString116() },
                                { "ToolName", GetString118() }
                            }
                },
                        {GetString19(), new Dictionary<string, string>
                    {
                        { "Description", GetString116() },
                        { "INSTANCE_PREFIX", GetString117() },
                        { "Instructions", GetString116() },
                        { "ToolName", GetString118() }
                    }
                },
                {GetString21(), new Dictionary<string, string>
                    {
                        { "Description", GetString116() },
                        { "INSTANCE_PREFIX", GetString117() },
                        { "Instructions", GetString116() },
                        { "ToolName", GetString118() }
                    }
                },
                {GetString23(), new Dictionary<string, string>
                    {
                        { "Description", GetString116() },
                        { "INSTANCE_PREFIX", GetString117() },
                        { "Instructions", GetString116() },
                        { "ToolName", GetString118() }
                    }
                },
                {GetString25(), new Dictionary<string, string>
                    {
                        { "Description", GetString119() },
                        { "INSTANCE_PREFIX", GetString120() },
                        { "Instructions", GetString119() },
                        { "ToolName", GetString121() }
                    }
                },
                {GetString27(), new Dictionary<string, string>
                    {
                        { "Description", GetString122() },
                        { "INSTANCE_PREFIX", GetString123() },
                        { "Instructions", GetString122() },
                        { "ToolName", GetString124() }
                    }
                },
                {GetString29(), new Dictionary<string, string>
                    {
                        { "Description", GetString125() },
                        { "INSTANCE_PREFIX", GetString126() },
                        { "Instructions", GetString125() },
                        { "ToolName", GetString127() }
                    }
                },
                {GetString31(), new Dictionary<string, string>
                    {
                        { "Description", GetString128() },
                        { "INSTANCE_PREFIX", GetString129() },
                        { "Instructions", GetString128() },
                        { "ToolName", GetString130() }
                    }
                },
                {GetString33(), new Dictionary<string, string>
                    {
                        { "Description", GetString131() },
                        { "INSTANCE_PREFIX", GetString106() },
                        { "Instructions", GetString131() },
                        { "ToolName", GetString132() }
                    }
                },
                {GetString35(), new Dictionary<string, string>
                    {
                        { "Description", GetString133() },
                        { "INSTANCE_PREFIX", GetString134() },
                        { "Instructions", GetString133() },
                        { "ToolName", GetString135() }
                    }
                },
                {GetString37(), new Dictionary<string, string>
                    {
                        { "Description", GetString136() },
                        { "INSTANCE_PREFIX", GetString137() },
                        { "Instructions", GetString136() },
                        { "ToolName", GetString138() }
                    }
                },
                {GetString39(), new Dictionary<string, string>
                    {
                        { "Description", GetString139() },
                        { "INSTANCE_PREFIX", GetString140() },
                        { "Instructions", GetString139() },
                        { "ToolName", GetString141() }
                    }
                },
                {GetString41(), new Dictionary<string, string>
                    {
                        { "Description", GetString142() },
                        { "INSTANCE_PREFIX", GetString143() },
                        { "Instructions", GetString142() },
                        { "ToolName", GetString144() }
                    }
                },
                {GetString43(), new Dictionary<string, string>
                    {
                        { "Description", GetString145() },
                        { "INSTANCE_PREFIX", GetString146() },
                        { "Instructions", GetString145() },
                        { "ToolName", GetString147() }
                    }
                },
                {GetString45(), new Dictionary<string, string>
                    {
                        { "Description", GetString148() },
                        { "INSTANCE_PREFIX", GetString149() },
                        { "Instructions", GetString148() },
                        { "ToolName", GetString150() }
                    }
                },
                {GetString47(), new Dictionary<string, string>
                    {
                        { "Description", GetString151() },
                        { "INSTANCE_PREFIX", GetString152() },
                        { "Instructions", GetString151() },
                        { "ToolName", GetString153() }
                    }
                },
                {GetString49(), new Dictionary<string, string>
                    {
                        { "Description", GetString154() },
                        { "INSTANCE_PREFIX", GetString95() },
                        { "Instructions", GetString154() },
                        { "ToolName", GetString109() }
                    }
                },
                {GetString51(), new Dictionary<string, string>
                    {
                        { "Description", GetString155() },
                        { "INSTANCE_PREFIX", GetString156() },
                        { "Instructions", GetString155() },
                        { "ToolName", GetString157() }
                    }
                },
                {GetString55(), new Dictionary<string, string>
                    {
                        { "Description", GetString158() },
                        { "INSTANCE_PREFIX", GetString106() },
                        { "Instructions", GetString158() },
                        { "ToolName", GetString159() }
                    }
                },
                {GetString57(), new Dictionary<string, string>
                    {
                        { "Description", GetString160() },
                        { "INSTANCE_PREFIX", GetString161() },
                        { "Instructions", GetString160() },
                        { "ToolName", GetString162() }
                    }
                },
                {GetString59(), new Dictionary<string, string>
                    {
                        { "Description", GetString163() },
                        { "INSTANCE_PREFIX", GetString161() },
                        { "Instructions", GetString163() },
                        { "ToolName", GetString164() }
                    }
                },
                {GetString61(), new Dictionary<string, string>
                    {
                        { "Description", GetString165() },
                        { "INSTANCE_PREFIX", GetString106() },
                        { "Instructions", GetString165() },
                        { "ToolName", GetString166() }
                    }
                },
                {GetString63(), new Dictionary<string, string>
                    {
                        { "Description", GetString167() },
                        { "INSTANCE_PREFIX", GetString168() },
                        { "Instructions", GetString167() },
                        { "ToolName", GetString169() }
                    }
                },
                {GetString65(), new Dictionary<string, string>
                    {
                        { "Description", GetString170() },
                        { "INSTANCE_PREFIX", GetString106() },
                        { "Instructions", GetString170() },
                        { "ToolName", GetString171() }
                    }
                },
                {GetString67(), new Dictionary<string, string>
                    {
                        { "Description", GetString172() },
                        { "INSTANCE_PREFIX", GetString106() },
                        { "Instructions", GetString172() },
                        { "ToolName", GetString173() }
                    }
                },
                {GetString69(), new Dictionary<string, string>
                    {
                        { "Description", GetString174() },
                        { "INSTANCE_PREFIX", GetString106() },
                        { "Instructions", GetString174() },
                        { "ToolName", GetString175() }
                    }
                },
                {GetString71(), new Dictionary<string, string>
                    {
                        { "Description", GetString176() },
                        { "INSTANCE_PREFIX", GetString95() },
                        { "Instructions", GetString176() },
                        { "ToolName", GetString177() }
                    }
                },
                {GetString73(), new Dictionary<string, string>
                    {
                        { "Description", GetString178() },
                        { "INSTANCE_PREFIX", GetString179() },
                        { "Instructions", GetString178() },
                        { "ToolName", GetString180() }
                    }
                },
                {GetString75(), new Dictionary<string, string>
                    {
                        { "Description", GetString181() },
                        { "INSTANCE_PREFIX", GetString182() },
                        { "Instructions", GetString181() },
                        { "ToolName", GetString183() }
                    }
                },
                {GetString77(), new Dictionary<string, string>
                    {
                        { "Description", GetString184() },
                        { "INSTANCE_PREFIX", GetString103() },
                        { "Instructions", GetString184() },
                        { "ToolName", GetString185() }
                    }
                },
                {GetString79(), new Dictionary<string, string>
                    {
                        { "Description", GetString186() },
                        { "INSTANCE_PREFIX", GetString187() },
                        { "Instructions", GetString186() },
                        { "ToolName", GetString188() }
                    }
                },
                {GetString85(), new Dictionary<string, string>
                              {
                                  { "Description", GetString189() },
                                  { "INSTANCE_PREFIX", GetString190() },
                                  { "Instructions", GetString189() },
                                  { "ToolName", GetString191() }
                              }
                },
                {GetString90(), new Dictionary<string, string>
                    {
                        { "Description", GetString192() },
                        { "INSTANCE_PREFIX", GetString193() },
                        { "Instructions", GetString192() },
                        { "ToolName", GetString194() }
                    }
                }
            };

            /// <summary>
            /// Looks up the current language on each call, then the fixed inner key.
            /// </summary>
            public string Description => content[Localize.Language]["Description"];
            /// <summary>
            /// Same two-step lookup as Description, for the instance prefix entry.
            /// </summary>
            public string INSTANCE_PREFIX => content[Localize.Language]["INSTANCE_PREFIX"];
            /// <summary>
            /// Returns the same string as Description for every language in content.
            /// </summary>
            public string Instructions => content[Localize.Language]["Instructions"];
            /// <summary>
            /// Same two-step lookup, for the tool name.
            /// </summary>
            public string ToolName => content[Localize.Language]["ToolName"];
        }

        /// <summary>
        /// Matches key against property names of LocalizedContent without regard to case. For
        /// example, "toolname" or "TOOLNAME" returns ToolName in the current Localize language. An
        /// unmatched key, such as "Name", is returned as given.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            // Reflection returns only the public instance properties: Description,
            // INSTANCE_PREFIX, Instructions and ToolName.
            var properties = Localized.GetType().GetProperties();

            foreach (var property in properties)
            {
                // Both sides are lowercased with the invariant culture, so the match does not
                // depend on the current culture.
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // Reading the property can throw KeyNotFoundException when the context
                    // language is not in content. A null value falls back to the key.
                    return property?.GetValue(Localized)?.ToString() ?? key;
                }
            }

            // No property matched, so the key itself is the result.
            return key;
        }

        /// <summary>
        /// Same case-insensitive property match as GetLocalizedString, but read from Invariant, so
        /// the text always comes from the GetString15 table.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            // Lists the same four public properties as the localized lookup.
            var properties = Invariant.GetType().GetProperties();

            foreach (var property in properties)
            {
                // The same invariant-culture lowercase comparison as the localized lookup.
                if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    // A null value falls back to the key.
                    return property?.GetValue(Invariant)?.ToString() ?? key;
                }
            }

            // No property matched, so the key is returned unchanged.
            return key;
        }
        /// <summary>
        /// Resolves a culture to a pair Value in three stages. First, the first key of at least
        /// three characters that fullName starts with wins outright. Next comes an exact match on
        /// the culture name. Last comes the two-letter code. The GetString0 entry is the fallback.
        /// For example, if both "fr-CA" and "fr" were keys and no long-key prefix matched, region
        /// "fr-CA" would be chosen over "fr".
        /// </summary>
        private static string ToSupportedLanguage(string languageCode, string fullName, string region)
        {
            // Presets the fallback. Indexing SupportedLanguages with GetString0() throws if that
            // key is absent, before any matching starts.
            KeyValuePair<string, string> result = new(GetString0(), SupportedLanguages[GetString0()].Value);
            foreach (var language in SupportedLanguages)
            {
                // Keys shorter than three characters are skipped here, so short keys can only
                // match through region or languageCode below. The comparison is culture-sensitive
                // and case-sensitive, and fullName arrives already lowercased.
                if (language.Key.Length >= 3 && fullName.StartsWith(language.Key))
                {
                    // Returns immediately, so a name prefix takes priority over region and
                    // language code matches.
                    return language.Value.Value;
                }
            }

            // Region is checked before languageCode, so a specific culture entry wins over a
            // generic language entry.
            if (SupportedLanguages.ContainsKey(region))
            {
                result = SupportedLanguages[region];
            }
            else if (SupportedLanguages.ContainsKey(languageCode))
            {
                result = SupportedLanguages[languageCode];
            }

            // Returns the pair's Value, the form used as a LocalizedContent key, not the
            // dictionary key.
            return result.Value;
        }
        /// <summary>
        /// Computes the default language once from CurrentCulture and caches it in the static
        /// field. Later culture changes are not picked up unless the cache is null or empty.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                // Two-letter ISO code of the current culture, for example "fr" for fr-CA.
                var languageCode = CurrentCulture.TwoLetterISOLanguageName;
                // The English culture name is lowercased, for example "french (canada)", then
                // GetString1() is replaced with GetString2() before the prefix matching in
                // ToSupportedLanguage.
                var fullName = CurrentCulture.EnglishName.ToLowerInvariant().Replace(GetString1(), GetString2());
                // The full culture name, for example "fr-CA", used for the exact region match.
                var region = CurrentCulture.Name;
                defaultLanguage = ToSupportedLanguage(languageCode, fullName, region);
            }
            // Returns the cached value on every later call.
            return defaultLanguage;
        }
        /// <summary>
        /// Reverse lookup: finds the first pair whose Value equals the context's Language and
        /// returns that pair's Key, not the dictionary key. For the aliased entries, a Value shared
        /// by GetString50, GetString52 and GetString53 resolves to GetString50.
        /// </summary>
        private static string language(ILocalizeContext localize)
        {
            // Fallback when no pair Value matches the context language.
            var rv = GetString0();
            foreach (var languages in SupportedLanguages.Values)
            {
                // Exact, case-sensitive string comparison against the context language.
                if (languages.Value == localize.Language)
                {
                    rv = languages.Key;
                    // Stops at the first match, so among pairs with equal Values the first one
                    // enumerated decides the result.
                    break;
                }
            }
            // Either the matched pair Key or the GetString0 fallback.
            return rv;
        }
    }
}
