/*
 * Wraps a battery diagnostic as a tool in a test framework. The tool decides whether it may
 * install, runs per battery instance, relays progress and lets the view finish, cancel or stage a
 * calibration. The constructor takes the battery list, the product family and an optional
 * background-initialized UEFI diagnostics manager. That manager drives both the calibration
 * eligibility check and the staging done by RunCalibration. FinishTest, CancelTest and
 * RunCalibration all call ContinueExecution, and OnCdxUpdate re-raises CDX updates as
 * ProgressUpdateEvent. Localization resolves a language from the current culture or the localize
 * context, and texts are read by property name through reflection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using WelroLia.Models;
using Localization;
using Microsoft.JSInterop;
using ToolFrameworkPackage;
using ToolFrameworkPackage.Uefi;
using ILocalizeContext = ToolFrameworkPackage.ILocalizeContext;

namespace WelroLia;

public partial class CDXBatteryLogicTest : ThinCDXWrapper<CDXBatteryLogicTestView>
{
    /// <summary>
    /// Fixed at construction from the guid provider, looked up by this type's name, so every
    /// instance of this class reports the GUID the provider gives for that name.
    /// </summary>
    public override Guid Id => id;
    
    #region Public members

    /// <summary>
    /// Maps a language key to a (canonical key, language value) pair. Several entries reuse another
    /// entry's pair, so those aliases resolve to the same value, and a reverse lookup returns the
    /// canonical key. The GetText15 entry is the fallback in ResolveLanguage and FindLanguageKey.
    /// Because the collection initializer calls Add, the keys must be distinct, or the static
    /// initialization throws.
    /// </summary>
    public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new()
    {
        { ResourceTable.GetText17(), new KeyValuePair<string, string>(ResourceTable.GetText17(), ResourceTable.GetText18()) },
        { ResourceTable.GetText19(), new KeyValuePair<string, string>(ResourceTable.GetText19(), ResourceTable.GetText20()) },
        { ResourceTable.GetText21(), new KeyValuePair<string, string>(ResourceTable.GetText21(), ResourceTable.GetText22()) },
        { ResourceTable.GetText23(), new KeyValuePair<string, string>(ResourceTable.GetText23(), ResourceTable.GetText24()) },
        { ResourceTable.GetText25(), new KeyValuePair<string, string>(ResourceTable.GetText25(), ResourceTable.GetText26()) },
        { ResourceTable.GetText27(), new KeyValuePair<string, string>(ResourceTable.GetText27(), ResourceTable.GetText28()) },
        { ResourceTable.GetText15(), new KeyValuePair<string, string>(ResourceTable.GetText15(), ResourceTable.GetText29()) },
        { ResourceTable.GetText30(), new KeyValuePair<string, string>(ResourceTable.GetText30(), ResourceTable.GetText31()) },
        { ResourceTable.GetText32(), new KeyValuePair<string, string>(ResourceTable.GetText32(), ResourceTable.GetText33()) },
        { ResourceTable.GetText34(), new KeyValuePair<string, string>(ResourceTable.GetText34(), ResourceTable.GetText35()) },
        { ResourceTable.GetText36(), new KeyValuePair<string, string>(ResourceTable.GetText36(), ResourceTable.GetText37()) },
        { ResourceTable.GetText38(), new KeyValuePair<string, string>(ResourceTable.GetText38(), ResourceTable.GetText39()) },
        { ResourceTable.GetText40(), new KeyValuePair<string, string>(ResourceTable.GetText40(), ResourceTable.GetText41()) },
        { ResourceTable.GetText42(), new KeyValuePair<string, string>(ResourceTable.GetText42(), ResourceTable.GetText43()) },
        { ResourceTable.GetText44(), new KeyValuePair<string, string>(ResourceTable.GetText44(), ResourceTable.GetText45()) },
        { ResourceTable.GetText46(), new KeyValuePair<string, string>(ResourceTable.GetText46(), ResourceTable.GetText47()) },
        { ResourceTable.GetText48(), new KeyValuePair<string, string>(ResourceTable.GetText48(), ResourceTable.GetText49()) },
        { ResourceTable.GetText50(), new KeyValuePair<string, string>(ResourceTable.GetText50(), ResourceTable.GetText51()) },
        { ResourceTable.GetText52(), new KeyValuePair<string, string>(ResourceTable.GetText52(), ResourceTable.GetText53()) },
        { ResourceTable.GetText54(), new KeyValuePair<string, string>(ResourceTable.GetText54(), ResourceTable.GetText55()) },
        { ResourceTable.GetText56(), new KeyValuePair<string, string>(ResourceTable.GetText56(), ResourceTable.GetText57()) },
        { ResourceTable.GetText58(), new KeyValuePair<string, string>(ResourceTable.GetText58(), ResourceTable.GetText59()) },
        { ResourceTable.GetText60(), new KeyValuePair<string, string>(ResourceTable.GetText60(), ResourceTable.GetText61()) },
        { ResourceTable.GetText62(), new KeyValuePair<string, string>(ResourceTable.GetText62(), ResourceTable.GetText63()) },
        { ResourceTable.GetText64(), new KeyValuePair<string, string>(ResourceTable.GetText64(), ResourceTable.GetText65()) },
        { ResourceTable.GetText66(), new KeyValuePair<string, string>(ResourceTable.GetText64(), ResourceTable.GetText65()) },
        { ResourceTable.GetText67(), new KeyValuePair<string, string>(ResourceTable.GetText64(), ResourceTable.GetText65()) },
        { ResourceTable.GetText68(), new KeyValuePair<string, string>(ResourceTable.GetText68(), ResourceTable.GetText69()) },
        { ResourceTable.GetText70(), new KeyValuePair<string, string>(ResourceTable.GetText70(), ResourceTable.GetText71()) },
        { ResourceTable.GetText72(), new KeyValuePair<string, string>(ResourceTable.GetText72(), ResourceTable.GetText73()) },
        { ResourceTable.GetText74(), new KeyValuePair<string, string>(ResourceTable.GetText74(), ResourceTable.GetText75()) },
        { ResourceTable.GetText76(), new KeyValuePair<string, string>(ResourceTable.GetText76(), ResourceTable.GetText77()) },
        { ResourceTable.GetText78(), new KeyValuePair<string, string>(ResourceTable.GetText78(), ResourceTable.GetText79()) },
        { ResourceTable.GetText80(), new KeyValuePair<string, string>(ResourceTable.GetText80(), ResourceTable.GetText81()) },
        { ResourceTable.GetText82(), new KeyValuePair<string, string>(ResourceTable.GetText82(), ResourceTable.GetText83()) },
        { ResourceTable.GetText84(), new KeyValuePair<string, string>(ResourceTable.GetText84(), ResourceTable.GetText85()) },
        { ResourceTable.GetText86(), new KeyValuePair<string, string>(ResourceTable.GetText86(), ResourceTable.GetText87()) },
        { ResourceTable.GetText88(), new KeyValuePair<string, string>(ResourceTable.GetText88(), ResourceTable.GetText89()) },
        { ResourceTable.GetText90(), new KeyValuePair<string, string>(ResourceTable.GetText90(), ResourceTable.GetText91()) },
        { ResourceTable.GetText92(), new KeyValuePair<string, string>(ResourceTable.GetText92(), ResourceTable.GetText93()) },
        { ResourceTable.GetText94(), new KeyValuePair<string, string>(ResourceTable.GetText92(), ResourceTable.GetText93()) },
        { ResourceTable.GetText95(), new KeyValuePair<string, string>(ResourceTable.GetText92(), ResourceTable.GetText93()) },
        { ResourceTable.GetText96(), new KeyValuePair<string, string>(ResourceTable.GetText92(), ResourceTable.GetText93()) },
        { ResourceTable.GetText97(), new KeyValuePair<string, string>(ResourceTable.GetText92(), ResourceTable.GetText93()) },
        { ResourceTable.GetText98(), new KeyValuePair<string, string>(ResourceTable.GetText98(), ResourceTable.GetText99()) },
        { ResourceTable.GetText100(), new KeyValuePair<string, string>(ResourceTable.GetText98(), ResourceTable.GetText99()) },
        { ResourceTable.GetText101(), new KeyValuePair<string, string>(ResourceTable.GetText98(), ResourceTable.GetText99()) },
        { ResourceTable.GetText102(), new KeyValuePair<string, string>(ResourceTable.GetText98(), ResourceTable.GetText99()) },
        { ResourceTable.GetText103(), new KeyValuePair<string, string>(ResourceTable.GetText103(), ResourceTable.GetText104()) },
    };
    
    /// <summary>
    /// Raised by OnCdxUpdate with the update percentage cast to an int.
    /// </summary>
    public event EventHandler<ProgressUpdateEventArgs>? ProgressUpdateEvent;
    public event EventHandler<BatteryLogicTestEventArgs>? BatteryLogicTestEvent;
    
    public LocalizedContent Invariant
    {
        // Created on first access without a localize context and reused on every later read.
        get { return invariant ??= new LocalizedContent(); }
    }
    
    public LocalizedContent Localized
    {
        // Built once with whatever Localize holds at first access, then reused; the view's texts
        // come from this instance through GetLocalizedString.
        get { return localized ??= new LocalizedContent(Localize); }
    }
    #endregion

    private readonly Guid id;
    /// <summary>
    /// Tri-state cache for CanRunCalibration: null means the UEFI checks have not run yet.
    /// </summary>
    private bool? _canRunCalibration;
    /// <summary>
    /// Cancelled by CancelTest.
    /// </summary>
    private CancellationTokenSource _cts;
    private readonly BatteryDiagnostic _diagnostic;
    private readonly HardwareData<IBattery> _batteries;
    private readonly IHpProductFamily _productFamily;
    /// <summary>
    /// Optional. When null, CanRunCalibration is false and RunCalibration stages nothing and
    /// requests no restart.
    /// </summary>
    private readonly BackgroundInit<DiagnosticsManager>? _uefiManager;
    private LocalizedContent? invariant;
    private LocalizedContent? localized;
    /// <summary>
    /// Static, so the resolved default language is shared by all instances once computed.
    /// </summary>
    private static string? defaultLanguage;
    /// <summary>
    /// Null when no manager was passed to the constructor; CanRunCalibration and RunCalibration
    /// both check for that before using it.
    /// </summary>
    private DiagnosticsManager? UefiDiagnosticsManager => _uefiManager?.Instance.Result ?? null;
    
    /// <summary>
    /// Reported through ResultMetaData; CancelTest sets its IsCancelled flag.
    /// </summary>
    private CDXMetaData2 _resultMetadata = new();
    protected override IResultMetaData? ResultMetaData => _resultMetadata;
    /// <summary>
    /// One instance name per battery, taken from BatteryNumber in the order the hardware data
    /// yields them.
    /// </summary>
    public override List<string> Instances => _batteries.Data.Select(b => b.BatteryNumber).ToList();
    public bool CanRunCalibration
    {
        get
        {
            // Runs on every read and overwrites the cache, so a non-commercial product gets false
            // even if an earlier read cached another value.
            if (_productFamily.FamilyClass != HPFamilyClass.Commercial)
            {
                _canRunCalibration = false;
            }
            // The UEFI checks run only while the cache is empty, so later reads reuse the first
            // answer.
            if (_canRunCalibration == null)
            {
                if(UefiDiagnosticsManager == null)
                {
                    _canRunCalibration = false;
                }
                else
                {
                    // All four checks are called before they are combined, so each one runs even
                    // when an earlier one already failed.
                    var versionMeetsCriteria = UefiDiagnosticsManager.CheckUefiDiagnosticsVersionMeetsCriteria(1020);
                    var bitlockerMeetsExpectations = UefiDiagnosticsManager.CheckBitLockerMeetsCriteria();
                    var pinCycleMeetsExpectations = UefiDiagnosticsManager.CheckPinCycleMeetsCriteria(9154);
                    var fastBootMeetsExpectations = UefiDiagnosticsManager.CheckFastBootMeetsCriteria();
                    _canRunCalibration = versionMeetsCriteria 
                                         && bitlockerMeetsExpectations 
                                         && pinCycleMeetsExpectations 
                                         && fastBootMeetsExpectations;
                }
            }
            return _canRunCalibration == true; // offer the calibration only when all checks passed
        }
    }

    /// <summary>
    /// Each instance gets its own BatteryDiagnostic and CancellationTokenSource; uefiManager may be
    /// omitted, which disables calibration.
    /// </summary>
    public CDXBatteryLogicTest(
        Task<IJSRuntime> jsRuntimeTask,
        HardwareData<IBattery> batteries,
        IHpProductFamily hpProductFamily,
        IToolGuids guids,
        BackgroundInit<DiagnosticsManager>? uefiManager = null)
        : base(jsRuntimeTask)
    {
        _batteries = batteries;
        _productFamily = hpProductFamily;
        _uefiManager = uefiManager;
        _diagnostic = new BatteryDiagnostic();
        _cts = new CancellationTokenSource();
        id = guids.GetGuid(GetType().Name);
    }
    
    #region Cdx Prerequisites Check

    /// <summary>
    /// Installs only when the cached CDX prerequisites hold and at least one battery is present.
    /// The &amp;&amp; stops at the battery count, so base.ExPreInstall is not consulted when there
    /// are no batteries. Only a prerequisite failure logs a warning.
    /// </summary>
    public override bool ExPreInstall()
    {
        if (!CachedCDXInfo.AreCDXPrerequisitesMet<BatteryDiagnostic>())
        {
            TextLogging.Warning("Battery CDX prerequisites are not met.");
            return false;
        }
        else
        {
            return _batteries.Data.Count() > 0 && base.ExPreInstall();
        }
    }
    #endregion Cdx Prerequisites Check

    //method to be called by ATF, execution happens here
    public override async Task<ITestResult> ExExecuteCommandLine(TimeSpan duration, IFrameworkContext framework,
        string instance = "", string? commandLineArgs = null)
    {
        // Forwards both the command-line arguments and the instance name to ExecuteInstance.
        return await ExecuteInstance(commandLineArgs, instance);
    }
    
    //method to be called by ATF, execution happens here
    public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string? commandLineArgs = null)
    {
        // Forwards only the instance name, so this path runs without command-line arguments.
        return await ExecuteInstance(instance);
    }


    /// <summary>
    /// Returns a new list on every call, and an empty list rather than null when there is no
    /// context. Otherwise it holds the items that SharedData.Borrow passes to the callback, in the
    /// order they are passed.
    /// </summary>
    public List<CDXBatteryData> BuildBatteryInfoList(CDXBatteryExecutionDataContext? context)
    {
        List<CDXBatteryData> batteryResults = new();
        if (context == null)
        {
            return batteryResults;
        }
        context.SharedData.Borrow((battery) =>
        {
            batteryResults.Add(battery);
        });

        return batteryResults;
    }

    /// <summary>
    /// Stages a single "Fast Charge Time" test. When the UEFI manager exists, it adds a note to the
    /// log and requests a restart. ContinueExecution and FrameworkContext.CancelTool run in both
    /// cases, so the tool ends even when nothing was staged.
    /// </summary>
    public void RunCalibration()
    {
            var tests = new List<TestDescription> 
            {
                new("FCO-B", "Fast Charge Time", null, "diaglib", "fct")
            };
            if(UefiDiagnosticsManager!=null)
            {
                UefiDiagnosticsManager.Stage(tests);
                FrameworkContext.LogData += " Calibration will start after completion of this test.";
                // Starts shutdown.exe from the system directory with -r, which requests a restart.
                // Staging comes first so the test is already queued when the restart is requested.
                Process.Start(Path.Combine(Environment.SystemDirectory,"shutdown.exe"),"-r");
            }
            ContinueExecution();
            FrameworkContext.CancelTool();
    }
    /// <summary>
    /// Resumes the waiting execution without changing the result metadata.
    /// </summary>
    public void FinishTest()
    {
        ContinueExecution();
    }

    /// <summary>
    /// IsCancelled is set before execution resumes, so a result built after ContinueExecution is
    /// already marked cancelled. The token is cancelled next, and the framework is told to cancel
    /// last.
    /// </summary>
    public void CancelTest()
    {
        _resultMetadata.IsCancelled = true;
        _cts.Cancel();
        ContinueExecution();
        FrameworkContext.Cancel();

    }
    
    /// <summary>
    /// The cast to int truncates toward zero, so an update of 99.9 percent is reported as 99.
    /// </summary>
    private void OnCdxUpdate(object? sender, CDXUpdateEventArgs args)
    {
        ProgressUpdateEvent?.Invoke(this, new ProgressUpdateEventArgs((int)args.Percentage.Value));
    }

    #region Localization

    /// <summary>
    /// First, any key of three or more characters that begins the lowercased, hyphenated English
    /// culture name wins; "English (United States)" becomes "english-(united-states)". Among
    /// several matching keys, the first in dictionary enumeration order wins. Otherwise the third
    /// argument is looked up as a key, then the first one, and failing both the GetText15 entry's
    /// value is returned.
    /// </summary>
    private static string ResolveLanguage(string newLanguage, string newLanguageLowerCase, string language)
    {
        var value = new KeyValuePair<string, string>(ResourceTable.GetText15(), SupportedLanguages[ResourceTable.GetText15()].Value);
        foreach(var sup in SupportedLanguages)
        {
            if(sup.Key.Length >= 3 && newLanguageLowerCase.StartsWith(sup.Key))
            {
                return sup.Value.Value;
            }
        }
        if (SupportedLanguages.ContainsKey(language))
        {
            value = SupportedLanguages[language];
        }
        else if (SupportedLanguages.ContainsKey(newLanguage))
        {
            value = SupportedLanguages[newLanguage];
        }

        return value.Value;
    }

    /// <summary>
    /// Computed from the current culture on the first call and cached in the static field. An empty
    /// cached value counts as unset and is recomputed. The arguments go in as (two-letter ISO name,
    /// hyphenated English name, culture name), so ResolveLanguage tries the full culture name
    /// before the two-letter code.
    /// </summary>
    private static string GetDefaultLanguage()
    {
        if (string.IsNullOrEmpty(defaultLanguage))
        {
            var language = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            var newLanguageLowerCase = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "-");
            var newLanguage = System.Globalization.CultureInfo.CurrentCulture.Name;
            defaultLanguage = ResolveLanguage(language, newLanguageLowerCase, newLanguage);
        }
        return defaultLanguage;
    }

    /// <summary>
    /// Reverse lookup from the context's language value to its key. For aliased entries it returns
    /// the shared pair's canonical key, because it reads item.Key and stops at the first match. An
    /// unknown language falls back to GetText15.
    /// </summary>
    private static string FindLanguageKey(ToolFrameworkPackage.ILocalizeContext localize)
    {
        var language = ResourceTable.GetText15();
        foreach (var item in SupportedLanguages.Values)
        {
            if (item.Value == localize.Language)
            {
                language = item.Key;
                break;
            }
        }
        return language;
    }

    /// <summary>
    /// Class to hold all localized content for the Cdx framework
    /// </summary>
    public partial class LocalizedContent
    {
        //dictionary of all supported languages
        //the content param is a dictionary of language[key]
        private readonly Dictionary<string, Dictionary<string, string>> content;

        private ILocalizeContext Localize { get; set; }
    }
    

    /// <summary>
    /// Matches the key against the public property names of Localized, ignoring case, so "title"
    /// would find a property named Title. It returns the key itself when no property matches or the
    /// value is null.
    /// </summary>
    public override  string GetLocalizedString(string key){
        // Find the property in LocalizedContent that matches the key
        foreach (var prop in Localized.GetType().GetProperties()){
            if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant())){
                return prop.GetValue(Localized)?.ToString() ?? key;
            }
        }
        return key;
    }

    /// <summary>
    /// Same lookup as GetLocalizedString but against Invariant, which is built without a localize
    /// context.
    /// </summary>
    public override string GetInvariantString(string key){
        foreach (var prop in Invariant.GetType().GetProperties()){
            if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant())){
                return prop.GetValue(Invariant)?.ToString() ?? key;
            }
        }
        return key;
    }

    #endregion
}
