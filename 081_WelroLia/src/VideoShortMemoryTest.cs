/*
 * Runs a video-memory diagnostic tool through the tool framework and supplies its localized text.
 * CdmVideoDiagsBase reads video controllers from injected WMI hardware data. It lets installation
 * go ahead only when at least one controller is found, logs every discovered and integrated
 * controller, and then hands execution to the framework's base ExExecute. VideoShortMemoryTest
 * supplies the subtest kind, a Guid fixed at construction and a command line that embeds a
 * language code found by reverse lookup in SupportedLanguages. Its nested LocalizedContent maps a
 * content language code to a description, instructions and a tool name, which GetLocalizedString
 * and GetInvariantString expose by case-insensitive property name through reflection.
 */
using CIMV2;
using CYBEZO;
using Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Shared plumbing for video diagnostics: controller discovery from HardwareData, logging,
    /// install checks and result metadata; a derived class only has to name its Subtest and supply
    /// the remaining tool members.
    /// </summary>
    public abstract class CdmVideoDiagsBase : CdmToolWrapperBase
    {
        /// <summary>
        /// Source of Win32_VideoController rows; it must be assigned (the derived constructor does
        /// so) before any member that calls DiscoveredVideoControllers runs, or those members throw
        /// a NullReferenceException.
        /// </summary>
        protected HardwareData<Win32_VideoController> HardwareData;

        /// <summary>
        /// Materializes HardwareData.Data into a new list on each call, so each caller gets its own
        /// snapshot and can enumerate it more than once.
        /// </summary>
        protected List<Win32_VideoController> DiscoveredVideoControllers()
        {
            return HardwareData.Data.ToList();
        }

        /// <summary>
        /// Appends to the shared FrameworkContext.LogData: each integrated controller is written
        /// with StringTable.Text1() on both sides, and when the BIOS enumeration returns none, the
        /// single Text2 message is written instead.
        /// </summary>
        protected void LogIntegratedVideoControllers()
        {
            var integratedControllers = CYBEZO_BIOSEnumerations.GetIntegratedVideos();

            if (integratedControllers.Any())
            {
                foreach (var integratedController in integratedControllers)
                {
                    FrameworkContext.LogData += $"{StringTable.Text1()}{integratedController}{StringTable.Text1()}";
                }
            }
            else
            {
                FrameworkContext.LogData += StringTable.Text2();
            }
        }

        /// <summary>
        /// Exposes the Name of at most one controller, taken from LargestSharedMemoryController;
        /// with no discovered controllers the list is empty.
        /// </summary>
        public override List<string> Instances
        {
            get
            {
                return
                    LargestSharedMemoryController()
                        .Select(v => v.Name)
                        .ToList();
            }
        }

        /// <summary>
        /// Builds a fresh metadata object on every read, so it reflects the current process output
        /// and cancellation state at the moment it is asked for.
        /// </summary>
        protected override IResultMetaData ResultMetaData
        {
            get
            {
                var videoResults = new CdmVideoDiagMetadata
                {
                    TestName = Subtest,
                    ExecutionOutput = processExecutionResult.Output,
                    FrameworkCancelledTest = FrameworkContext.Cancelled || FrameworkContext.Cancelling,
                };

                return videoResults;
            }
        }

        /// <summary>
        /// Points DefaultProgramName at the tool executable under the working directory; the result
        /// is the plain concatenation WorkingDirectory + Text0, so any path separator must come
        /// from one of those two values.
        /// </summary>
        public override bool ExInstall()
        {
            DefaultProgramName = FrameworkContext.WorkingDirectory + StringTable.Text0();
            return true;
        }

        /// <summary>
        /// Lets installation proceed only when at least one video controller was discovered; a
        /// machine with an empty HardwareData set returns false.
        /// </summary>
        public override bool ExPreInstall()
        {
            return DiscoveredVideoControllers().Any();
        }

        /// <summary>
        /// Logs the hardware picture first, then runs the tool through the base implementation; the
        /// returned result is whatever the base produced, or the initial BoolTestResult(null) if
        /// the base call throws.
        /// </summary>
        public override async Task<ITestResult> ExExecute(
            TimeSpan duration,
            IFrameworkContext framework,
            string instance = null,
            string commandLineArgs = null
        )
        {
            // Repeats the ExInstall assignment so that execution still has a program path when it
            // starts with DefaultProgramName equal to string.Empty.
            if (DefaultProgramName == string.Empty)
                DefaultProgramName = FrameworkContext.WorkingDirectory + StringTable.Text0();

            // Default outcome, kept when the base execution raises an exception.
            ITestResult result = new BoolTestResult(null);

            // Writes each non-null controller's ToString text to the log before the
            // integrated-controller list, so the log shows discovered hardware ahead of the BIOS
            // view.
            foreach (var data in DiscoveredVideoControllers())
            {
                if (data != null)
                {
                    FrameworkContext.LogData += data.ToString();
                }
            }

            LogIntegratedVideoControllers();

            try
            {
                // Passes the caller's duration, context, instance and arguments through unchanged;
                // any exception is caught by the empty catch below, so the method returns the
                // initial result instead of propagating it.
                result = await base.ExExecute(duration, framework, instance: instance, commandLineArgs: commandLineArgs);
            }
            catch { }

            return result;
        }

        /// <summary>
        /// Lets each concrete diagnostic name which tool it is; ResultMetaData reads it as
        /// TestName.
        /// </summary>
        protected abstract CdmVideoDiagMetadata.ToolName Subtest { get; }

        /// <summary>
        /// Sorts controllers by AdapterRAM in descending order and takes the last element of that
        /// order, wrapping it in a one-item list; when there are no controllers, LastOrDefault
        /// yields null and an empty list is returned.
        /// </summary>
        private IEnumerable<CIMV2.Win32_VideoController> LargestSharedMemoryController()
            => DiscoveredVideoControllers().OrderByDescending(v => v.AdapterRAM).LastOrDefault() is {} v ? new List<CIMV2.Win32_VideoController> { v } : new List<CIMV2.Win32_VideoController>();
    }

    /// <summary>
    /// Concrete video-memory diagnostic; it fixes the subtest kind, claims to handle the duration
    /// itself and builds its command line from the current localization context.
    /// </summary>
    public class VideoShortMemoryTest : CdmVideoDiagsBase
    {
        /// <summary>
        /// Holds per-language user-facing text for this tool, keyed first by a content language
        /// code and then by one of three field keys (Text97, Text99, Text100).
        /// </summary>
        public class LocalizedContent
        {
            private ILocalizeContext Localize {get; set;}

            /// <summary>
            /// Every language entry maps Text97 and Text99 to the same string, so Description and
            /// Instructions read the same text; several codes (Text23, Text25, Text27, Text29)
            /// share the Text114/Text115 strings, and each content code named in SupportedLanguages
            /// has an entry here.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string,string>> {
                {
                    StringTable.Text21(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text98()},
                        {StringTable.Text99(), StringTable.Text98()},
                        {StringTable.Text100(), StringTable.Text101()},
                    }
                },
                {
                    StringTable.Text10(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text102()},
                        {StringTable.Text99(), StringTable.Text102()},
                        {StringTable.Text100(), StringTable.Text103()},
                    }
                },
                {
                    StringTable.Text12(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text104()},
                        {StringTable.Text99(), StringTable.Text104()},
                        {StringTable.Text100(), StringTable.Text105()},
                    }
                },
                {
                    StringTable.Text14(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text106()},
                        {StringTable.Text99(), StringTable.Text106()},
                        {StringTable.Text100(), StringTable.Text107()},
                    }
                },
                {
                    StringTable.Text16(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text108()},
                        {StringTable.Text99(), StringTable.Text108()},
                        {StringTable.Text100(), StringTable.Text109()},
                    }
                },
                {
                    StringTable.Text18(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text110()},
                        {StringTable.Text99(), StringTable.Text110()},
                        {StringTable.Text100(), StringTable.Text111()},
                    }
                },
                {
                    StringTable.Text20(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text112()},
                        {StringTable.Text99(), StringTable.Text112()},
                        {StringTable.Text100(), StringTable.Text113()},
                    }
                },
                {
                    StringTable.Text23(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text114()},
                        {StringTable.Text99(), StringTable.Text114()},
                        {StringTable.Text100(), StringTable.Text115()},
                    }
                },
                {
                    StringTable.Text25(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text114()},
                        {StringTable.Text99(), StringTable.Text114()},
                        {StringTable.Text100(), StringTable.Text115()},
                    }
                },
                {
                    StringTable.Text27(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text114()},
                        {StringTable.Text99(), StringTable.Text114()},
                        {StringTable.Text100(), StringTable.Text115()},
                    }
                },
                {
                    StringTable.Text29(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text114()},
                        {StringTable.Text99(), StringTable.Text114()},
                        {StringTable.Text100(), StringTable.Text115()},
                    }
                },
                {
                    StringTable.Text31(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text116()},
                        {StringTable.Text99(), StringTable.Text116()},
                        {StringTable.Text100(), StringTable.Text117()},
                    }
                },
                {
                    StringTable.Text33(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text118()},
                        {StringTable.Text99(), StringTable.Text118()},
                        {StringTable.Text100(), StringTable.Text119()},
                    }
                },
                {
                    StringTable.Text35(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text120()},
                        {StringTable.Text99(), StringTable.Text120()},
                        {StringTable.Text100(), StringTable.Text121()},
                    }
                },
                {
                    StringTable.Text37(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text122()},
                        {StringTable.Text99(), StringTable.Text122()},
                        {StringTable.Text100(), StringTable.Text123()},
                    }
                },
                {
                    StringTable.Text39(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text124()},
                        {StringTable.Text99(), StringTable.Text124()},
                        {StringTable.Text100(), StringTable.Text125()},
                    }
                },
                {
                    StringTable.Text41(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text126()},
                        {StringTable.Text99(), StringTable.Text126()},
                        {StringTable.Text100(), StringTable.Text127()},
                    }
                },
                {
                    StringTable.Text43(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text128()},
                        {StringTable.Text99(), StringTable.Text128()},
                        {StringTable.Text100(), StringTable.Text129()},
                    }
                },
                {
                    StringTable.Text45(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text130()},
                        {StringTable.Text99(), StringTable.Text130()},
                        {StringTable.Text100(), StringTable.Text131()},
                    }
                },
                {
                    StringTable.Text47(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text132()},
                        {StringTable.Text99(), StringTable.Text132()},
                        {StringTable.Text100(), StringTable.Text133()},
                    }
                },
                {
                    StringTable.Text49(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text134()},
                        {StringTable.Text99(), StringTable.Text134()},
                        {StringTable.Text100(), StringTable.Text135()},
                    }
                },
                {
                    StringTable.Text51(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text136()},
                        {StringTable.Text99(), StringTable.Text136()},
                        {StringTable.Text100(), StringTable.Text137()},
                    }
                },
                {
                    StringTable.Text53(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text138()},
                        {StringTable.Text99(), StringTable.Text138()},
                        {StringTable.Text100(), StringTable.Text139()},
                    }
                },
                {
                    StringTable.Text55(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text140()},
                        {StringTable.Text99(), StringTable.Text140()},
                        {StringTable.Text100(), StringTable.Text141()},
                    }
                },
                {
                    StringTable.Text57(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text142()},
                        {StringTable.Text99(), StringTable.Text142()},
                        {StringTable.Text100(), StringTable.Text143()},
                    }
                },
                {
                    StringTable.Text61(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text144()},
                        {StringTable.Text99(), StringTable.Text144()},
                        {StringTable.Text100(), StringTable.Text145()},
                    }
                },
                {
                    StringTable.Text63(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text146()},
                        {StringTable.Text99(), StringTable.Text146()},
                        {StringTable.Text100(), StringTable.Text147()},
                    }
                },
                {
                    StringTable.Text65(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text148()},
                        {StringTable.Text99(), StringTable.Text148()},
                        {StringTable.Text100(), StringTable.Text149()},
                    }
                },
                {
                    StringTable.Text67(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text150()},
                        {StringTable.Text99(), StringTable.Text150()},
                        {StringTable.Text100(), StringTable.Text151()},
                    }
                },
                {
                    StringTable.Text69(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text152()},
                        {StringTable.Text99(), StringTable.Text152()},
                        {StringTable.Text100(), StringTable.Text153()},
                    }
                },
                {
                    StringTable.Text71(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text154()},
                        {StringTable.Text99(), StringTable.Text154()},
                        {StringTable.Text100(), StringTable.Text155()},
                    }
                },
                {
                    StringTable.Text73(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text156()},
                        {StringTable.Text99(), StringTable.Text156()},
                        {StringTable.Text100(), StringTable.Text157()},
                    }
                },
                {
                    StringTable.Text75(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text158()},
                        {StringTable.Text99(), StringTable.Text158()},
                        {StringTable.Text100(), StringTable.Text159()},
                    }
                },
                {
                    StringTable.Text77(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text160()},
                        {StringTable.Text99(), StringTable.Text160()},
                        {StringTable.Text100(), StringTable.Text161()},
                    }
                },
                {
                    StringTable.Text79(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text162()},
                        {StringTable.Text99(), StringTable.Text162()},
                        {StringTable.Text100(), StringTable.Text163()},
                    }
                },
                {
                    StringTable.Text81(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text164()},
                        {StringTable.Text99(), StringTable.Text164()},
                        {StringTable.Text100(), StringTable.Text165()},
                    }
                },
                {
                    StringTable.Text83(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text166()},
                        {StringTable.Text99(), StringTable.Text166()},
                        {StringTable.Text100(), StringTable.Text167()},
                    }
                },
                {
                    StringTable.Text85(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text168()},
                        {StringTable.Text99(), StringTable.Text168()},
                        {StringTable.Text100(), StringTable.Text169()},
                    }
                },
                {
                    StringTable.Text91(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text170()},
                        {StringTable.Text99(), StringTable.Text170()},
                        {StringTable.Text100(), StringTable.Text171()},
                    }
                },
                {
                    StringTable.Text96(),
                    new Dictionary<string, string> {
                        {StringTable.Text97(), StringTable.Text172()},
                        {StringTable.Text99(), StringTable.Text172()},
                        {StringTable.Text100(), StringTable.Text173()},
                    }
                },
            };

            /// <summary>
            /// Reads Localize.Language on every property access, so a later language change on the
            /// same context object is seen without rebuilding this instance.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }

            /// <summary>
            /// Uses a context fixed to the Text21 language code, which makes this instance the
            /// invariant variant.
            /// </summary>
            public LocalizedContent()
            {
                Localize = new DefaultLocalizeContext();
            }

            /// <summary>
            /// A language code missing from content makes this indexer throw KeyNotFoundException;
            /// the same holds for Instructions and ToolName.
            /// </summary>
            public string Description => content[Localize.Language][StringTable.Text97()];

            public string Instructions => content[Localize.Language][StringTable.Text99()];

            public string ToolName => content[Localize.Language][StringTable.Text100()];

            /// <summary>
            /// Fixed context: Language always returns Text21, assignments are discarded and event
            /// subscriptions are no-ops, so no language-change notification ever fires.
            /// </summary>
            private class DefaultLocalizeContext : ILocalizeContext
            {
                public bool IsRTL => false;
                public string Language { get => StringTable.Text21(); set { } }

                event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
            }
        }

        /// <summary>
        /// Maps a locale key (a culture name, two-letter code or English-name prefix) to a pair of
        /// canonical short code and content language code; alias keys such as Text58 and Text59
        /// reuse the Text56 pair, Text86 to Text89 reuse Text84, and Text92 to Text94 reuse Text90.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>> {
            {
                StringTable.Text9(),
                new KeyValuePair<string, string>(StringTable.Text9(), StringTable.Text10())
            },
            {
                StringTable.Text11(),
                new KeyValuePair<string, string>(StringTable.Text11(), StringTable.Text12())
            },
            {
                StringTable.Text13(),
                new KeyValuePair<string, string>(StringTable.Text13(), StringTable.Text14())
            },
            {
                StringTable.Text15(),
                new KeyValuePair<string, string>(StringTable.Text15(), StringTable.Text16())
            },
            {
                StringTable.Text17(),
                new KeyValuePair<string, string>(StringTable.Text17(), StringTable.Text18())
            },
            {
                StringTable.Text19(),
                new KeyValuePair<string, string>(StringTable.Text19(), StringTable.Text20())
            },
            {
                StringTable.Text5(),
                new KeyValuePair<string, string>(StringTable.Text5(), StringTable.Text21())
            },
            {
                StringTable.Text22(),
                new KeyValuePair<string, string>(StringTable.Text22(), StringTable.Text23())
            },
            {
                StringTable.Text24(),
                new KeyValuePair<string, string>(StringTable.Text24(), StringTable.Text25())
            },
            {
                StringTable.Text26(),
                new KeyValuePair<string, string>(StringTable.Text26(), StringTable.Text27())
            },
            {
                StringTable.Text28(),
                new KeyValuePair<string, string>(StringTable.Text28(), StringTable.Text29())
            },
            {
                StringTable.Text30(),
                new KeyValuePair<string, string>(StringTable.Text30(), StringTable.Text31())
            },
            {
                StringTable.Text32(),
                new KeyValuePair<string, string>(StringTable.Text32(), StringTable.Text33())
            },
            {
                StringTable.Text34(),
                new KeyValuePair<string, string>(StringTable.Text34(), StringTable.Text35())
            },
            {
                StringTable.Text36(),
                new KeyValuePair<string, string>(StringTable.Text36(), StringTable.Text37())
            },
            {
                StringTable.Text38(),
                new KeyValuePair<string, string>(StringTable.Text38(), StringTable.Text39())
            },
            {
                StringTable.Text40(),
                new KeyValuePair<string, string>(StringTable.Text40(), StringTable.Text41())
            },
            {
                StringTable.Text42(),
                new KeyValuePair<string, string>(StringTable.Text42(), StringTable.Text43())
            },
            {
                StringTable.Text44(),
                new KeyValuePair<string, string>(StringTable.Text44(), StringTable.Text45())
            },
            {
                StringTable.Text46(),
                new KeyValuePair<string, string>(StringTable.Text46(), StringTable.Text47())
            },
            {
                StringTable.Text48(),
                new KeyValuePair<string, string>(StringTable.Text48(), StringTable.Text49())
            },
            {
                StringTable.Text50(),
                new KeyValuePair<string, string>(StringTable.Text50(), StringTable.Text51())
            },
            {
                StringTable.Text52(),
                new KeyValuePair<string, string>(StringTable.Text52(), StringTable.Text53())
            },
            {
                StringTable.Text54(),
                new KeyValuePair<string, string>(StringTable.Text54(), StringTable.Text55())
            },
            {
                StringTable.Text56(),
                new KeyValuePair<string, string>(StringTable.Text56(), StringTable.Text57())
            },
            {
                StringTable.Text58(),
                new KeyValuePair<string, string>(StringTable.Text56(), StringTable.Text57())
            },
            {
                StringTable.Text59(),
                new KeyValuePair<string, string>(StringTable.Text56(), StringTable.Text57())
            },
            {
                StringTable.Text60(),
                new KeyValuePair<string, string>(StringTable.Text60(), StringTable.Text61())
            },
            {
                StringTable.Text62(),
                new KeyValuePair<string, string>(StringTable.Text62(), StringTable.Text63())
            },
            {
                StringTable.Text64(),
                new KeyValuePair<string, string>(StringTable.Text64(), StringTable.Text65())
            },
            {
                StringTable.Text66(),
                new KeyValuePair<string, string>(StringTable.Text66(), StringTable.Text67())
            },
            {
                StringTable.Text68(),
                new KeyValuePair<string, string>(StringTable.Text68(), StringTable.Text69())
            },
            {
                StringTable.Text70(),
                new KeyValuePair<string, string>(StringTable.Text70(), StringTable.Text71())
            },
            {
                StringTable.Text72(),
                new KeyValuePair<string, string>(StringTable.Text72(), StringTable.Text73())
            },
            {
                StringTable.Text74(),
                new KeyValuePair<string, string>(StringTable.Text74(), StringTable.Text75())
            },
            {
                StringTable.Text76(),
                new KeyValuePair<string, string>(StringTable.Text76(), StringTable.Text77())
            },
            {
                StringTable.Text78(),
                new KeyValuePair<string, string>(StringTable.Text78(), StringTable.Text79())
            },
            {
                StringTable.Text80(),
                new KeyValuePair<string, string>(StringTable.Text80(), StringTable.Text81())
            },
            {
                StringTable.Text82(),
                new KeyValuePair<string, string>(StringTable.Text82(), StringTable.Text83())
            },
            {
                StringTable.Text84(),
                new KeyValuePair<string, string>(StringTable.Text84(), StringTable.Text85())
            },
            {
                StringTable.Text86(),
                new KeyValuePair<string, string>(StringTable.Text84(), StringTable.Text85())
            },
            {
                StringTable.Text87(),
                new KeyValuePair<string, string>(StringTable.Text84(), StringTable.Text85())
            },
            {
                StringTable.Text88(),
                new KeyValuePair<string, string>(StringTable.Text84(), StringTable.Text85())
            },
            {
                StringTable.Text89(),
                new KeyValuePair<string, string>(StringTable.Text84(), StringTable.Text85())
            },
            {
                StringTable.Text90(),
                new KeyValuePair<string, string>(StringTable.Text90(), StringTable.Text91())
            },
            {
                StringTable.Text92(),
                new KeyValuePair<string, string>(StringTable.Text90(), StringTable.Text91())
            },
            {
                StringTable.Text93(),
                new KeyValuePair<string, string>(StringTable.Text90(), StringTable.Text91())
            },
            {
                StringTable.Text94(),
                new KeyValuePair<string, string>(StringTable.Text90(), StringTable.Text91())
            },
            {
                StringTable.Text95(),
                new KeyValuePair<string, string>(StringTable.Text95(), StringTable.Text96())
            },
        };

        /// <summary>
        /// Created on first read and then reused; it always resolves strings through the fixed
        /// Text21 context.
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                if (invariant is null)
                {
                    invariant = new LocalizedContent();
                }

                return invariant;
            }
        }
        /// <summary>
        /// Captures the inherited Localize reference at first read; later reads return the same
        /// instance, so replacing the Localize object afterwards has no effect here, though
        /// language changes on the captured context do.
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                if (localized is null)
                {
                    localized = new LocalizedContent(Localize);
                }
                return localized;
            }
        }

        /// <summary>
        /// Matches key against the public property names of LocalizedContent (Description,
        /// Instructions, ToolName) without regard to case; for example "TOOLNAME" returns the
        /// ToolName text, while an unknown key such as "title" comes back unchanged.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            var result = key;

            // Only public instance properties are returned, so the private Localize property can
            // never match a key.
            var props = Localized.GetType().GetProperties();

            foreach (var prop in props)
            {
                // No break follows a match, so every property is checked and the last match wins;
                // property names are distinct when ignoring case, so at most one can match.
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    var val = prop?.GetValue(Localized);
                    // A null property value falls back to the key itself rather than yielding
                    // null.
                    result = val is null ? key : val.ToString();
                }
            }

            return result ?? key;
        }

        /// <summary>
        /// Same lookup as GetLocalizedString but against the Text21-only Invariant instance, so its
        /// output does not depend on the user's language.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            var result = key;

            var props = Invariant.GetType().GetProperties();

            foreach (var prop in props)
            {
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    var val = prop?.GetValue(Invariant);
                    result = val is null ? key : val.ToString();
                }
            }

            return result ?? key;
        }

        /// <summary>
        /// Resolves a content language code from culture details in priority order: an English-name
        /// prefix match against keys of three or more characters, then an exact culture name key,
        /// then the two-letter key, and finally the default Text5 entry's content code.
        /// </summary>
        private static string GetSupportedLanguageValue(string twoLetter, string english, string cultureName)
        {
            // Seeded with the Text5 entry so that a culture matching nothing still resolves to
            // Text21, the same code the invariant context uses.
            var currentLanguage = new KeyValuePair<string, string>(StringTable.Text5(), SupportedLanguages[StringTable.Text5()].Value);
            foreach (var language in SupportedLanguages)
            {
                // Short keys are skipped because they serve as two-letter codes; a two-character
                // key would otherwise match any English name that starts with those letters.
                if (language.Key.Length < 3)
                    continue;

                // Returns on the first prefix hit in dictionary enumeration order, ahead of any
                // exact culture-name or two-letter match below.
                if (english.StartsWith(language.Key))
                {
                    return language.Value.Value;
                }
            }

            // An exact culture name is preferred over the two-letter code, so a regional key
            // overrides the broader language key when both exist.
            if (SupportedLanguages.ContainsKey(cultureName))
            {
                currentLanguage = SupportedLanguages[cultureName];
            }
            else if (SupportedLanguages.ContainsKey(twoLetter))
            {
                currentLanguage = SupportedLanguages[twoLetter];
            }

            return currentLanguage.Value;
        }

        /// <summary>
        /// Computes the culture-based language once per process and caches it in the static
        /// defaultLanguage; later calls ignore any change to CultureInfo.CurrentCulture.
        /// </summary>
        private static string GetLocaleLanguage()
        {
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                var twoLetterLanguage = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // The English name is lowercased and has every Text6 occurrence replaced by Text3
                // so that it can be compared by prefix with SupportedLanguages keys.
                var englishLanguage = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(StringTable.Text6(), StringTable.Text3());
                var cultureName = CultureInfo.CurrentCulture.Name;

                defaultLanguage = GetSupportedLanguageValue(twoLetterLanguage, englishLanguage, cultureName);
            }

            return defaultLanguage;
        }


        /// <summary>
        /// Reverse lookup from a content language code back to the canonical short code of the
        /// first matching pair; because alias entries share a pair, a context language of Text57
        /// yields Text56 whichever of the Text56, Text58 or Text59 entries is enumerated first.
        /// </summary>
        private static string GetLocaleTwoLetterLanguage(ILocalizeContext context)
        {
            var localeLanguage = StringTable.Text5();

            foreach (var lang in SupportedLanguages.Values)
            {
                // Compares with ordinal string equality; a language absent from every pair leaves
                // the Text5 default in place.
                if (lang.Value == context.Language)
                {
                    localeLanguage = lang.Key;

                    break;
                }
            }

            return localeLanguage;
        }

        /// <summary>
        /// Identifies this diagnostic as the video memory test in the result metadata built by the
        /// base class.
        /// </summary>
        protected override CdmVideoDiagMetadata.ToolName Subtest => CdmVideoDiagMetadata.ToolName.VideoMemoryTest;

        /// <summary>
        /// Returning true signals that the tool deals with the run duration itself, yet the command
        /// line built below never includes the duration.
        /// </summary>
        public override bool HandlesDuration => true;

        /// <summary>
        /// Builds the command line as Text7, then the short language code for the current Localize
        /// context, then Text8; the duration, logFile and instance parameters do not affect the
        /// result.
        /// </summary>
        public override string GetDefaultCommandLineArgs(TimeSpan duration, string? logFile = null, string? instance = null)
        {
            return StringTable.Text7() + GetLocaleTwoLetterLanguage(Localize) + StringTable.Text8();
        }

        /// <summary>
        /// Places no restriction on what may run alongside this tool: any staged set and candidate
        /// give true.
        /// </summary>
        public bool IsLaunchable(IEnumerable<ITool> staged, ITool candidate)
        {
            return true;
        }

        public override Guid Id => id;

        /// <summary>
        /// Both dependencies are required: guids supplies the tool Id and hardwareData feeds every
        /// controller query in the base class.
        /// </summary>
        public VideoShortMemoryTest(IToolGuids guids, HardwareData<Win32_VideoController> hardwareData)
        {
            // Keys the Guid by the runtime type name, so a subclass of this test would ask for the
            // Guid under its own name.
            id = guids.GetGuid(GetType().Name);

            HardwareData = hardwareData;
        }

        /// <summary>
        /// Backing fields for the lazily created Invariant and Localized instances; each stays null
        /// until its property is first read.
        /// </summary>
        private LocalizedContent? invariant;
        private LocalizedContent? localized;
        /// <summary>
        /// Process-wide cache filled by GetLocaleLanguage; null or empty means it has not been
        /// computed yet.
        /// </summary>
        private static string defaultLanguage = null;

        /// <summary>
        /// Fixed at construction and returned by Id for the lifetime of the instance.
        /// </summary>
        private readonly Guid id;
    }
}
