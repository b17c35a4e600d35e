/*
 * Runs a diagnostic on one wireless network adapter and supplies the tool's text in several
 * languages. Instances builds a key for each Wi-Fi adapter from its name, a separator and its
 * adapter index. ExExecute rebuilds the same keys over every device, looks up the chosen one, and
 * drives the diagnostic through PreFlight, Execute and PostFlight while holding a static
 * semaphore, so no two runs overlap in any instance of the class. Progress reaches the framework
 * through an event handler. For text, SupportedLanguages maps culture keys to pairs, each pair's
 * Value selects a table in the nested LocalizedContent, and its properties are read by name
 * through reflection.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Threading;
using System.Threading.Tasks;
using CDXCore;
using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using StringDecoding;
using ToolFrameworkPackage;
using static ToolFrameworkPackage.Extensions;

namespace WelroLia;

/// <summary>
/// Tool wrapper whose per-run state (cancellation source, data context, event context) is replaced
/// on every ExExecute call, so an instance can be run again after a run finishes.
/// </summary>
public class CDXWirelessROMTest : CDXToolWrapperBase
{
    /// <summary>
    /// Maps a lookup key to a pair of canonical key and content key; the Value of each pair must
    /// match a key of LocalizedContent's content table, or the text properties throw. Several keys
    /// share one pair on purpose: the StringEntry052 and StringEntry053 keys resolve exactly like
    /// StringEntry050, and the StringEntry080 to StringEntry083 keys like StringEntry078.
    /// Language(ILocalizeContext) relies on this to map an alias back to its canonical key.
    /// </summary>
    public static readonly Dictionary<string, KeyValuePair<string, string>> SupportedLanguages = new()
    {
        { StringTable.StringEntry003(), new KeyValuePair<string, string>(StringTable.StringEntry003(), StringTable.StringEntry004()) },
        { StringTable.StringEntry005(), new KeyValuePair<string, string>(StringTable.StringEntry005(), StringTable.StringEntry006()) },
        { StringTable.StringEntry007(), new KeyValuePair<string, string>(StringTable.StringEntry007(), StringTable.StringEntry008()) },
        { StringTable.StringEntry009(), new KeyValuePair<string, string>(StringTable.StringEntry009(), StringTable.StringEntry010()) },
        { StringTable.StringEntry011(), new KeyValuePair<string, string>(StringTable.StringEntry011(), StringTable.StringEntry012()) },
        { StringTable.StringEntry013(), new KeyValuePair<string, string>(StringTable.StringEntry013(), StringTable.StringEntry014()) },
        { StringTable.StringEntry000(), new KeyValuePair<string, string>(StringTable.StringEntry000(), StringTable.StringEntry015()) },
        { StringTable.StringEntry016(), new KeyValuePair<string, string>(StringTable.StringEntry016(), StringTable.StringEntry017()) },
        { StringTable.StringEntry018(), new KeyValuePair<string, string>(StringTable.StringEntry018(), StringTable.StringEntry019()) },
        { StringTable.StringEntry020(), new KeyValuePair<string, string>(StringTable.StringEntry020(), StringTable.StringEntry021()) },
        { StringTable.StringEntry022(), new KeyValuePair<string, string>(StringTable.StringEntry022(), StringTable.StringEntry023()) },
        { StringTable.StringEntry024(), new KeyValuePair<string, string>(StringTable.StringEntry024(), StringTable.StringEntry025()) },
        { StringTable.StringEntry026(), new KeyValuePair<string, string>(StringTable.StringEntry026(), StringTable.StringEntry027()) },
        { StringTable.StringEntry028(), new KeyValuePair<string, string>(StringTable.StringEntry028(), StringTable.StringEntry029()) },
        { StringTable.StringEntry030(), new KeyValuePair<string, string>(StringTable.StringEntry030(), StringTable.StringEntry031()) },
        { StringTable.StringEntry032(), new KeyValuePair<string, string>(StringTable.StringEntry032(), StringTable.StringEntry033()) },
        { StringTable.StringEntry034(), new KeyValuePair<string, string>(StringTable.StringEntry034(), StringTable.StringEntry035()) },
        { StringTable.StringEntry036(), new KeyValuePair<string, string>(StringTable.StringEntry036(), StringTable.StringEntry037()) },
        { StringTable.StringEntry038(), new KeyValuePair<string, string>(StringTable.StringEntry038(), StringTable.StringEntry039()) },
        { StringTable.StringEntry040(), new KeyValuePair<string, string>(StringTable.StringEntry040(), StringTable.StringEntry041()) },
        { StringTable.StringEntry042(), new KeyValuePair<string, string>(StringTable.StringEntry042(), StringTable.StringEntry043()) },
        { StringTable.StringEntry044(), new KeyValuePair<string, string>(StringTable.StringEntry044(), StringTable.StringEntry045()) },
        { StringTable.StringEntry046(), new KeyValuePair<string, string>(StringTable.StringEntry046(), StringTable.StringEntry047()) },
        { StringTable.StringEntry048(), new KeyValuePair<string, string>(StringTable.StringEntry048(), StringTable.StringEntry049()) },
        { StringTable.StringEntry050(), new KeyValuePair<string, string>(StringTable.StringEntry050(), StringTable.StringEntry051()) },
        { StringTable.StringEntry052(), new KeyValuePair<string, string>(StringTable.StringEntry050(), StringTable.StringEntry051()) },
        { StringTable.StringEntry053(), new KeyValuePair<string, string>(StringTable.StringEntry050(), StringTable.StringEntry051()) },
        { StringTable.StringEntry054(), new KeyValuePair<string, string>(StringTable.StringEntry054(), StringTable.StringEntry055()) },
        { StringTable.StringEntry056(), new KeyValuePair<string, string>(StringTable.StringEntry056(), StringTable.StringEntry057()) },
        { StringTable.StringEntry058(), new KeyValuePair<string, string>(StringTable.StringEntry058(), StringTable.StringEntry059()) },
        { StringTable.StringEntry060(), new KeyValuePair<string, string>(StringTable.StringEntry060(), StringTable.StringEntry061()) },
        { StringTable.StringEntry062(), new KeyValuePair<string, string>(StringTable.StringEntry062(), StringTable.StringEntry063()) },
        { StringTable.StringEntry064(), new KeyValuePair<string, string>(StringTable.StringEntry064(), StringTable.StringEntry065()) },
        { StringTable.StringEntry066(), new KeyValuePair<string, string>(StringTable.StringEntry066(), StringTable.StringEntry067()) },
        { StringTable.StringEntry068(), new KeyValuePair<string, string>(StringTable.StringEntry068(), StringTable.StringEntry069()) },
        { StringTable.StringEntry070(), new KeyValuePair<string, string>(StringTable.StringEntry070(), StringTable.StringEntry071()) },
        { StringTable.StringEntry072(), new KeyValuePair<string, string>(StringTable.StringEntry072(), StringTable.StringEntry073()) },
        { StringTable.StringEntry074(), new KeyValuePair<string, string>(StringTable.StringEntry074(), StringTable.StringEntry075()) },
        { StringTable.StringEntry076(), new KeyValuePair<string, string>(StringTable.StringEntry076(), StringTable.StringEntry077()) },
        { StringTable.StringEntry078(), new KeyValuePair<string, string>(StringTable.StringEntry078(), StringTable.StringEntry079()) },
        { StringTable.StringEntry080(), new KeyValuePair<string, string>(StringTable.StringEntry078(), StringTable.StringEntry079()) },
        { StringTable.StringEntry081(), new KeyValuePair<string, string>(StringTable.StringEntry078(), StringTable.StringEntry079()) },
        { StringTable.StringEntry082(), new KeyValuePair<string, string>(StringTable.StringEntry078(), StringTable.StringEntry079()) },
        { StringTable.StringEntry083(), new KeyValuePair<string, string>(StringTable.StringEntry078(), StringTable.StringEntry079()) },
        { StringTable.StringEntry084(), new KeyValuePair<string, string>(StringTable.StringEntry084(), StringTable.StringEntry085()) },
        { StringTable.StringEntry086(), new KeyValuePair<string, string>(StringTable.StringEntry084(), StringTable.StringEntry085()) },
        { StringTable.StringEntry087(), new KeyValuePair<string, string>(StringTable.StringEntry084(), StringTable.StringEntry085()) },
        { StringTable.StringEntry088(), new KeyValuePair<string, string>(StringTable.StringEntry084(), StringTable.StringEntry085()) },
        { StringTable.StringEntry089(), new KeyValuePair<string, string>(StringTable.StringEntry089(), StringTable.StringEntry090()) }
    };

    /// <summary>
    /// Static, with a capacity of one, so it is shared by every instance; a second ExExecute call
    /// waits asynchronously until the first releases it.
    /// </summary>
    private static readonly SemaphoreSlim _wirelessSemaphore = new SemaphoreSlim(1, 1);

    /// <summary>
    /// Set once from the tool GUID provider, keyed by the runtime type name.
    /// </summary>
    private readonly Guid id;
    /// <summary>
    /// One diagnostic object per wrapper, reused across runs; only its contexts and token are
    /// recreated.
    /// </summary>
    private NICWirelessROMDiagnostic _diagnostic;
    /// <summary>
    /// Recreated at the start of each run and passed to Execute, so no data carries over from an
    /// earlier run.
    /// </summary>
    private CDXNetworkExecutionDataContext _dataContext;
    /// <summary>
    /// Recreated per run, so the LocalConsumer subscription made in ExExecute belongs to that run's
    /// context only.
    /// </summary>
    private CDXExecutionEventContext _eventContext;
    /// <summary>
    /// Source of both the instance list and the key map used at run time; the two must see the same
    /// devices for a key from Instances to resolve.
    /// </summary>
    protected HardwareData<NetworkDevice> _networkDevices { get; init; }

    /// <summary>
    /// GetType().Name is the runtime type, so a subclass is given the GUID registered under its own
    /// name, not this class's.
    /// </summary>
    public CDXWirelessROMTest(IToolGuids guids, HardwareData<NetworkDevice> networkDevices)
    {
        id = guids.GetGuid(GetType().Name);
        _networkDevices = networkDevices;
        _diagnostic = new IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics.NICWirelessROMDiagnostic();
    }

    public override List<string> Instances
    {
        get
        {
            // Each key is name, separator, adapter index, e.g. an adapter "X" at index 2 becomes
            // "X" + separator + "2"; GetDictionary must build keys in exactly this format or
            // devices[instance] in ExExecute will not find them.
            return _networkDevices.Data
                .Where(c => c.IsWifiAdapter)
                .Select(c => $"{c.Name}{StringTable.StringEntry162()}{c.AdapterIndex}")
                .ToList();
        }
    }

    /// <summary>
    /// Install is allowed only when at least one Wi-Fi adapter is present; with none, Instances is
    /// empty and this returns false.
    /// </summary>
    public override bool ExPreInstall()
    {
        return Instances.Any();
    }

    public override Guid Id => id;

    /// <summary>
    /// The instance argument must be one of the keys produced by Instances; a key that matches no
    /// device makes the dictionary indexer fail before any diagnostic step runs.
    /// </summary>
    public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string? instance = null, string? commandLineArgs = null)
    {
        // Ensure only one wireless execution happens at a time across all CDXWirelessROMTest instances
        await _wirelessSemaphore.WaitAsync();
        // Everything that touches shared fields sits inside try, so the finally block always
        // disposes the token and releases the semaphore, even if lookup or a diagnostic step
        // throws.
        try
        {
            // A fresh source per run, so a cancellation from a failed PreFlight in an earlier run
            // does not leak into this one.
            _cancellationToken = new CancellationTokenSource();
            _dataContext = new CDXNetworkExecutionDataContext();
            _eventContext = new CDXExecutionEventContext();
            // Reports zero progress before any diagnostic step, using the same prefix that
            // LocalConsumer uses for later updates.
            OutputDataReceived($"{StringTable.StringEntry091()}{0}");
            // Built over all devices, not just Wi-Fi ones, so the key format rather than the
            // filter decides the match; ToDictionary throws on two devices with the same name and
            // index.
            IInstanceDictionary<NetworkDevice> devices = GetDictionary(_networkDevices.Data);
            // Name and DUID come straight from the device; Type is derived by GetDeviceType and is
            // empty for a device that is neither Ethernet nor Wi-Fi.
            CDXDeviceIdMapper.CDXNICDeviceIdentifier deviceID = new CDXDeviceIdMapper.CDXNICDeviceIdentifier()
            {
                Name = devices[instance].Name,
                DUID = devices[instance].PnpDeviceId,
                Type = GetDeviceType(devices[instance])
            };

            // A failed PreFlight does not skip the later steps; it cancels the token, and Execute
            // and PostFlight then receive an already cancelled token.
            if (!(_diagnostic.PreFlight(_cancellationToken.Token, deviceID).IsSuccess))
            {
                _cancellationToken.Cancel();
            }
            // Subscribed before Execute so every progress update raised during that call is
            // forwarded to LocalConsumer.
            _eventContext.ExecutionUpdates += LocalConsumer;
            var result = _diagnostic.Execute(_cancellationToken.Token, deviceID, _eventContext, _dataContext);
            // PostFlight runs after Execute returns, with the same token and device ID; its return
            // value is not inspected.
            _diagnostic.PostFlight(_cancellationToken.Token, deviceID);
            // The result is handed to the framework first, then reduced to a pass/fail test result
            // for the caller.
            FrameworkContext.ConsumeCDXExecutionResult(result);
            return result.ToBoolResult();
        }
        catch (CDXException ex)
        {
            // Only CDXException is converted to a result; any other exception passes through the
            // finally block and reaches the caller.
            FrameworkContext.ConsumeCDXException(ex);
            return ex.ToBoolResult();
        }
        finally
        {
            // Disposed and replaced rather than left disposed, so the field always holds a usable
            // source between runs.
            _cancellationToken.Dispose();
            _cancellationToken = new CancellationTokenSource();
            // Released last, after the token swap, so the next waiting run starts only once this
            // run's state is reset.
            _wirelessSemaphore.Release();
        }
    }

    /// <summary>
    /// Ethernet is tested first, so a device flagged as both Ethernet and Wi-Fi is reported as
    /// Ethernet; a device with neither flag yields an empty string.
    /// </summary>
    private string GetDeviceType(NetworkDevice networkDevice)
    {
        string result = string.Empty;

        if (networkDevice.IsEthernetAdapter)
        {
            result = DeviceType.ETHERNET.ToString();
        }
        else if (networkDevice.IsWifiAdapter)
        {
            result = DeviceType.WIRELESS.ToString();               
        }
        return result;
    }

    private IInstanceDictionary<NetworkDevice> GetDictionary(IEnumerable<NetworkDevice> devices)
    {
        // Key format must stay identical to the one in Instances; for example name "X", index 2
        // gives the same key in both places.
        return new InstanceDictionary<NetworkDevice>(devices.ToDictionary(c => $"{c.Name}{StringTable.StringEntry162()}{c.AdapterIndex}", c=>c));
    }

    #region localization
    /// <summary>
    /// Created on first use by the Invariant getter.
    /// </summary>
    LocalizedContent? invariant;
    /// <summary>
    /// Content built with the default context, so it always reads the StringEntry015 table
    /// regardless of the current UI language.
    /// </summary>
    public LocalizedContent Invariant
    {
        get
        {
            if (null == invariant)
                invariant = new LocalizedContent();
            return invariant;
        }
    }
    /// <summary>
    /// Created on first use and then kept, so a later change to the Localize context object is seen
    /// through the same instance.
    /// </summary>
    LocalizedContent? localized;
    /// <summary>
    /// Built over the Localize context, so the table it reads follows that context's Language value
    /// at the time a property is read.
    /// </summary>
    public LocalizedContent Localized
    {
        get
        {
            if (null == localized)
                localized = new LocalizedContent(Localize);
            return localized;
        }
    }
    /// <summary>
    /// Matches the key against the public property names of LocalizedContent without regard to
    /// case, e.g. "toolname" finds ToolName; an unmatched key is returned unchanged.
    /// </summary>
    public override string GetLocalizedString(string key)
    {
        foreach (var property in Localized.GetType().GetProperties())
        {
            if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
            {
                // Reading a property invokes its getter, which indexes content by the context
                // language; a language with no table makes that lookup throw instead of falling
                // back to the key.
                return property?.GetValue(Localized)?.ToString() ?? key;
            }
        }
        return key;
    }
    /// <summary>
    /// Same case-insensitive property lookup as GetLocalizedString, but over the invariant content,
    /// so it never depends on the current language.
    /// </summary>
    public override string GetInvariantString(string key)
    {
        foreach (var property in Invariant.GetType().GetProperties())
        {
            if (property.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
            {
                return property?.GetValue(Invariant)?.ToString() ?? key;
            }
        }
        return key;
    }

    /// <summary>
    /// Cache for Language(); filled on the first call and reused afterwards, so a culture change
    /// after that call has no effect.
    /// </summary>
    private static string defaultLanguage;
    /// <summary>
    /// Resolves a language in three stages: first any key of three or more characters that begins
    /// the English culture name, then an exact culture name such as a region-qualified name, then
    /// the two-letter code; the StringEntry000 entry's content key is the fallback when none match.
    /// </summary>
    private static string DefaultLanguage(string languageCode, string englishName, string cultureName)
    {
        // Preloads the fallback pair so the method returns the StringEntry000 content key when
        // neither culture name nor language code is a key.
        KeyValuePair<string, string> result = new KeyValuePair<string, string>(StringTable.StringEntry000(), SupportedLanguages[StringTable.StringEntry000()].Value);

        foreach (var item in SupportedLanguages)
        {
            // Short keys are excluded from the prefix test, so a two-letter code cannot match the
            // start of an unrelated English name; the first matching key in enumeration order wins
            // and returns at once.
            if (item.Key.Length >= 3 && englishName.StartsWith(item.Key))
            {
                return item.Value.Value;
            }
        }
        // Culture name is tried before the two-letter code, so a region-specific key, when
        // present, takes priority over a plain language key.
        if (SupportedLanguages.ContainsKey(cultureName))
        {
            result = SupportedLanguages[cultureName];
        }
        else if (SupportedLanguages.ContainsKey(languageCode))
        {
            result = SupportedLanguages[languageCode];
        }
        // Returns the pair's Value, i.e. a content table key, not the lookup key itself.
        return result.Value;
    }

    private static string Language()
    {
        // An empty or null cache triggers resolution; since DefaultLanguage always returns a pair
        // Value, later calls reuse it unless that Value is empty.
        if (string.IsNullOrEmpty(defaultLanguage))
        {
            string languageCode = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            // The English name is lowercased and passed through a replacement before the prefix
            // test, so keys compared against it must be written in that normalized form.
            string englishName = CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(StringTable.StringEntry001(), StringTable.StringEntry002());
            string cultureName = CultureInfo.CurrentCulture.Name;
            defaultLanguage = DefaultLanguage(languageCode, englishName, cultureName);
        }
        return defaultLanguage;
    }
    /// <summary>
    /// Reverse lookup: finds the first pair whose Value equals the context language and returns the
    /// pair's Key, so an alias entry resolves to its canonical key; with no match it returns the
    /// StringEntry000 key.
    /// </summary>
    private static string Language(ILocalizeContext context)
    {
        string language = StringTable.StringEntry000();
        foreach (var item in SupportedLanguages.Values)
        {
            if (item.Value == context.Language)
            {
                language = item.Key;
                break;
            }
        }
        return language;
    }

    private void LocalConsumer(object s, CDXUpdateEventArgs e)
    {
        // A null percentage is reported as 0, so every update produces a message with a number
        // after the prefix.
        OutputDataReceived($"{StringTable.StringEntry091()}{(e.Percentage.HasValue ? e.Percentage : 0)}");
    }

    #endregion
    /// <summary>
    /// Holds one table per content key, each with the same three text entries, and picks the table
    /// by the context's Language every time a property is read.
    /// </summary>
    public class LocalizedContent(ILocalizeContext localize)
    {
        /// <summary>
        /// Keys here are the Values of SupportedLanguages; the StringEntry052, StringEntry053 and
        /// StringEntry080 to StringEntry088 aliases need no tables of their own because their pairs
        /// point at shared Values. Description and Instructions share a string in every table.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> content
            = new Dictionary<string, Dictionary<string, string>>()
            {
                {
                    StringTable.StringEntry015(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry093() },
                        { nameof(Instructions), StringTable.StringEntry093() },
                        { nameof(ToolName), StringTable.StringEntry096() }
                    }
                },
                {
                    StringTable.StringEntry004(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry097() },
                        { nameof(Instructions), StringTable.StringEntry097() },
                        { nameof(ToolName), StringTable.StringEntry098() }
                    }
                },
                {
                    StringTable.StringEntry006(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry099() },
                        { nameof(Instructions), StringTable.StringEntry099() },
                        { nameof(ToolName), StringTable.StringEntry100() }
                    }
                },
                {
                    StringTable.StringEntry008(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry101() },
                        { nameof(Instructions), StringTable.StringEntry101() },
                        { nameof(ToolName), StringTable.StringEntry102() }
                    }
                },
                {
                    StringTable.StringEntry010(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry103() },
                        { nameof(Instructions), StringTable.StringEntry103() },
                        { nameof(ToolName), StringTable.StringEntry104() }
                    }
                },
                {
                    StringTable.StringEntry012(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry105() },
                        { nameof(Instructions), StringTable.StringEntry105() },
                        { nameof(ToolName), StringTable.StringEntry106() }
                    }
                },
                {
                    StringTable.StringEntry014(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry107() },
                        { nameof(Instructions), StringTable.StringEntry107() },
                        { nameof(ToolName), StringTable.StringEntry108() }
                    }
                },
                {
                    StringTable.StringEntry017(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry109() },
                        { nameof(Instructions), StringTable.StringEntry109() },
                        { nameof(ToolName), StringTable.StringEntry110() }
                    }
                },
                {
                    StringTable.StringEntry019(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry109() },
                        { nameof(Instructions), StringTable.StringEntry109() },
                        { nameof(ToolName), StringTable.StringEntry110() }
                    }
                },
                {
                    StringTable.StringEntry021(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry109() },
                        { nameof(Instructions), StringTable.StringEntry109() },
                        { nameof(ToolName), StringTable.StringEntry110() }
                    }
                },
                {
                    StringTable.StringEntry023(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry109() },
                        { nameof(Instructions), StringTable.StringEntry109() },
                        { nameof(ToolName), StringTable.StringEntry110() }
                    }
                },
                {
                    StringTable.StringEntry025(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry111() },
                        { nameof(Instructions), StringTable.StringEntry111() },
                        { nameof(ToolName), StringTable.StringEntry112() }
                    }
                },
                {
                    StringTable.StringEntry027(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry113() },
                        { nameof(Instructions), StringTable.StringEntry113() },
                        { nameof(ToolName), StringTable.StringEntry114() }
                    }
                },
                {
                    StringTable.StringEntry029(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry115() },
                        { nameof(Instructions), StringTable.StringEntry115() },
                        { nameof(ToolName), StringTable.StringEntry116() }
                    }
                },
                {
                    StringTable.StringEntry031(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry117() },
                        { nameof(Instructions), StringTable.StringEntry117() },
                        { nameof(ToolName), StringTable.StringEntry118() }
                    }
                },
                {
                    StringTable.StringEntry033(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry119() },
                        { nameof(Instructions), StringTable.StringEntry119() },
                        { nameof(ToolName), StringTable.StringEntry120() }
                    }
                },
                {
                    StringTable.StringEntry035(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry121() },
                        { nameof(Instructions), StringTable.StringEntry121() },
                        { nameof(ToolName), StringTable.StringEntry122() }
                    }
                },
                {
                    StringTable.StringEntry037(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry123() },
                        { nameof(Instructions), StringTable.StringEntry123() },
                        { nameof(ToolName), StringTable.StringEntry124() }
                    }
                },
                {
                    StringTable.StringEntry039(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry125() },
                        { nameof(Instructions), StringTable.StringEntry125() },
                        { nameof(ToolName), StringTable.StringEntry116() }
                    }
                },
                {
                    StringTable.StringEntry041(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry126() },
                        { nameof(Instructions), StringTable.StringEntry126() },
                        { nameof(ToolName), StringTable.StringEntry127() }
                    }
                },
                {
                    StringTable.StringEntry043(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry128() },
                        { nameof(Instructions), StringTable.StringEntry128() },
                        { nameof(ToolName), StringTable.StringEntry129() }
                    }
                },
                {
                    StringTable.StringEntry045(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry130() },
                        { nameof(Instructions), StringTable.StringEntry130() },
                        { nameof(ToolName), StringTable.StringEntry131() }
                    }
                },
                {
                    StringTable.StringEntry047(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry132() },
                        { nameof(Instructions), StringTable.StringEntry132() },
                        { nameof(ToolName), StringTable.StringEntry133() }
                    }
                },
                {
                    StringTable.StringEntry049(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry134() },
                        { nameof(Instructions), StringTable.StringEntry134() },
                        { nameof(ToolName), StringTable.StringEntry104() }
                    }
                },
                {
                    StringTable.StringEntry051(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry135() },
                        { nameof(Instructions), StringTable.StringEntry135() },
                        { nameof(ToolName), StringTable.StringEntry104() }
                    }
                },
                {
                    StringTable.StringEntry055(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry136() },
                        { nameof(Instructions), StringTable.StringEntry136() },
                        { nameof(ToolName), StringTable.StringEntry116() }
                    }
                },
                {
                    StringTable.StringEntry057(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry137() },
                        { nameof(Instructions), StringTable.StringEntry137() },
                        { nameof(ToolName), StringTable.StringEntry138() }
                    }
                },
                {
                    StringTable.StringEntry059(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry139() },
                        { nameof(Instructions), StringTable.StringEntry139() },
                        { nameof(ToolName), StringTable.StringEntry138() }
                    }
                },
                {
                    StringTable.StringEntry061(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry140() },
                        { nameof(Instructions), StringTable.StringEntry140() },
                        { nameof(ToolName), StringTable.StringEntry116() }
                    }
                },
                {
                    StringTable.StringEntry063(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry141() },
                        { nameof(Instructions), StringTable.StringEntry141() },
                        { nameof(ToolName), StringTable.StringEntry142() }
                    }
                },
                {
                    StringTable.StringEntry065(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry143() },
                        { nameof(Instructions), StringTable.StringEntry143() },
                        { nameof(ToolName), StringTable.StringEntry144() }
                    }
                },
                {
                    StringTable.StringEntry067(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry145() },
                        { nameof(Instructions), StringTable.StringEntry145() },
                        { nameof(ToolName), StringTable.StringEntry146() }
                    }
                },
                {
                    StringTable.StringEntry069(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry147() },
                        { nameof(Instructions), StringTable.StringEntry147() },
                        { nameof(ToolName), StringTable.StringEntry148() }
                    }
                },
                {
                    StringTable.StringEntry071(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry149() },
                        { nameof(Instructions), StringTable.StringEntry149() },
                        { nameof(ToolName), StringTable.StringEntry104() }
                    }
                },
                {
                    StringTable.StringEntry073(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry150() },
                        { nameof(Instructions), StringTable.StringEntry150() },
                        { nameof(ToolName), StringTable.StringEntry151() }
                    }
                },
                {
                    StringTable.StringEntry075(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry152() },
                        { nameof(Instructions), StringTable.StringEntry152() },
                        { nameof(ToolName), StringTable.StringEntry153() }
                    }
                },
                {
                    StringTable.StringEntry077(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry154() },
                        { nameof(Instructions), StringTable.StringEntry154() },
                        { nameof(ToolName), StringTable.StringEntry155() }
                    }
                },
                {
                    StringTable.StringEntry079(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry156() },
                        { nameof(Instructions), StringTable.StringEntry156() },
                        { nameof(ToolName), StringTable.StringEntry157() }
                    }
                },
                {
                    StringTable.StringEntry085(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry158() },
                        { nameof(Instructions), StringTable.StringEntry158() },
                        { nameof(ToolName), StringTable.StringEntry159() }
                    }
                },
                {
                    StringTable.StringEntry090(),
                    new Dictionary<string, string>()
                    {
                        { nameof(Description), StringTable.StringEntry160() },
                        { nameof(Instructions), StringTable.StringEntry160() },
                        { nameof(ToolName), StringTable.StringEntry161() }
                    }
                }
            };
        /// <summary>
        /// Settable privately but only assigned from the constructor parameter in the code shown.
        /// </summary>
        private ILocalizeContext Localize { get; set; } = localize;
        /// <summary>
        /// Parameterless form used by Invariant; it fixes the language to the StringEntry015 table
        /// through DefaultLocalizeContext.
        /// </summary>
        public LocalizedContent():this(new DefaultLocalizeContext())
        {
        }
        /// <summary>
        /// Throws KeyNotFoundException if Localize.Language is not one of the content table keys.
        /// </summary>
        public string Description => content[Localize.Language][nameof(Description)];
        public string Instructions => content[Localize.Language][nameof(Instructions)];
        public string ToolName => content[Localize.Language][nameof(ToolName)];

        /// <summary>
        /// Minimal context with a fixed starting language and no change notification, used when no
        /// real localization context is supplied.
        /// </summary>
        private class DefaultLocalizeContext : ILocalizeContext
        {
            /// <summary>
            /// Starts at the same content key that SupportedLanguages gives for the StringEntry000
            /// fallback entry, so default and fallback text agree.
            /// </summary>
            private string language = StringTable.StringEntry015();

            /// <summary>
            /// Always left-to-right for the default context.
            /// </summary>
            public bool IsRTL => false;

            public string Language
            {
                get => language;
                // A new value is stored but no change event is raised, and the next property read
                // on LocalizedContent uses it directly.
                set => language = value;
            }

            /// <summary>
            /// Explicit implementation with empty accessors: handlers can be added and removed but
            /// are never kept or invoked.
            /// </summary>
            event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
            {
                add { }
                remove { }
            }
        }
    }
}
