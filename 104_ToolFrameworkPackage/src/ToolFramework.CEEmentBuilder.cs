/*
 * Turns history records into an XML document and writes it as one event-log entry. CEEmentLogger
 * takes a batch of log entries, keeps those sharing the latest start time and hands the
 * HistoryRecord ones to a fresh CEEmentBuilder. The builder's PopulateLog makes one subtest
 * element per record, fills it with CeementInfo values, an aggregated result and name/value
 * elements read from the record's metadata, and numbers it one past the highest existing sequence.
 * WriteEventLogAsync then serializes the whole document, so it must run after PopulateLog.
 */
namespace ToolFrameworkPackage;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml.Linq;
using App.Text;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

#pragma warning disable CA1062
#pragma warning disable CA1031

#region Ceement

public class CEEmentBuilder(IPlatform platform, ISystemInfo systemInfo, ILocalizeContext localizeContext) {
    private readonly IPlatform platform = platform;
    private readonly ISystemInfo systemInfo = systemInfo;
    private readonly ILocalizeContext localizeContext = localizeContext;
    /// <summary>
    /// The document starts with its root element, which the other methods look up by the same
    /// StringTable name, and every subtest is placed under it.
    /// </summary>
    private readonly XDocument xdoc = new(new XElement(StringTable.GetText1()));
    
    /// <summary>
    /// Placing the new element right after the last existing subtest keeps subtests together and in
    /// creation order, and with none yet it is appended to the root.
    /// </summary>
    private void InsertIntoNodes(XElement elem) {
        var lastSub = this.xdoc.Element(StringTable.GetText1())?.Elements(StringTable.GetText2())
            .LastOrDefault();

        if (lastSub == null) {
            this.xdoc.Element(StringTable.GetText1())?.Add(elem);
        }
        else {
            lastSub.AddAfterSelf(elem);
        }
    }

    /// <summary>
    /// Returns one more than the largest sequence attribute among subtests, so existing 1, 2 and 5
    /// give 6, and with no subtests it returns 1; each attribute value must parse as an Int32.
    /// </summary>
    private int GetSubtestSequenceNumber() {
        var nums = this.xdoc.Element(StringTable.GetText1())
            ?.Elements(StringTable.GetText2())
            .Attributes(StringTable.GetText3())
            .Select(static b => Convert.ToInt32(b.Value))
            ;
        return nums is not null && nums.Count() > 0 ? nums.Max() + 1 : 1;
    }

    private static XElement AddName(string name, string value) => new(
        StringTable.GetText4(),
        new System.Collections.Generic.List<object>(){new XAttribute(StringTable.GetText5(), name), new XAttribute(StringTable.GetText6(), value)}
    );

    /// <summary>
    /// The sequence is computed from the current document, so each node must be inserted before the
    /// next one is created or both would get the same number.
    /// </summary>
    private XElement NewSubtestNode() => new(
        StringTable.GetText2(),
        new System.Collections.Generic.List<object>(){new XAttribute(StringTable.GetText5(), StringTable.GetText7()), new XAttribute(StringTable.GetText8(), StringTable.GetText9()), new XAttribute(StringTable.GetText3(), GetSubtestSequenceNumber().ToString())}
    );

    /// <summary>
    /// Builds one subtest element: fixed info elements, a session element only when SessionId is
    /// non-empty, then per-record failure and metadata elements and finally the overall result.
    /// Session fields come from the first record, and the time span runs from the earliest start to
    /// the latest stop.
    /// </summary>
    private XElement Builder(IEnumerable<HistoryRecord> hr) {
        var cgHolder = this.NewSubtestNode();

        var info = new ToolFrameworkPackage.Ceement.CeementInfo(systemInfo, platform, localizeContext) {
            LaunchPoint = hr.First()?.SessionData?.LaunchPoint ?? default,
            SessionId = hr.First()?.SessionData?.SessionId ?? StringTable.GetText10(),
            StartTime = hr.Any() ? new DateTime?(hr.Min(static x => x.StartTime)) : null,
            EndTime = hr.Any() ? new DateTime?(hr.Max(static y => y.StopTime)) : null,
        };

        info.AddToElement(cgHolder, StringTable.GetText11());
        info.AddToElement(cgHolder, StringTable.GetText12());
        info.AddToElement(cgHolder, StringTable.GetText13());
        info.AddToElement(cgHolder, StringTable.GetText14());
        info.AddToElement(cgHolder, StringTable.GetText15());
        info.AddToElement(cgHolder, StringTable.GetText16());
        info.AddToElement(cgHolder, StringTable.GetText17());
        info.AddToElement(cgHolder, StringTable.GetText18());
        info.AddToElement(cgHolder, StringTable.GetText19());
        info.AddToElement(cgHolder, StringTable.GetText20());
        info.AddToElement(cgHolder, StringTable.GetText21());
        info.AddToElement(cgHolder, StringTable.GetText22());
        info.AddToElement(cgHolder, StringTable.GetText23());
        info.AddToElement(cgHolder, StringTable.GetText24());
        info.AddToElement(cgHolder, StringTable.GetText25());
        if (!string.IsNullOrEmpty(info.SessionId))
            info.AddToElement(cgHolder, StringTable.GetText26());

        info.Pages = StringTable.GetText27();
        info.AddToElement(cgHolder, StringTable.GetText28());

        if (hr.Any()) {
            // The result starts as Passed and each record can change it: Failed replaces anything
            // before it, and Cancelled gives Incomplete, or Failed|Incomplete when already Failed.
            // Failed then Cancelled yields Failed|Incomplete, while Cancelled then Failed ends as
            // Failed.
            ToolFrameworkPackage.Ceement.SubtestResult result = ToolFrameworkPackage.Ceement.SubtestResult.Passed;
            foreach (var h in hr) {
                if (h.Result == State.Failed)
                    result = ToolFrameworkPackage.Ceement.SubtestResult.Failed;
                if (h.Result == State.Cancelled)
                    result = result == ToolFrameworkPackage.Ceement.SubtestResult.Failed
                        ? ToolFrameworkPackage.Ceement.SubtestResult.Failed | ToolFrameworkPackage.Ceement.SubtestResult.Incomplete
                        : ToolFrameworkPackage.Ceement.SubtestResult.Incomplete;

                // FailureId and ErrorCode are overwritten for each failed record just before the
                // two elements are added, so every failed record writes its own pair.
                if (h.Result == State.Failed) {
                    info.FailureId = h.FailureId;
                    info.ErrorCode = h.ErrorCode;

                    info.AddToElement(cgHolder, StringTable.GetText29());
                    info.AddToElement(cgHolder, StringTable.GetText30());
                }

                AddMetaDataElements(cgHolder, h);
            }

            // The combined enum value is stored as its integer, and the two result elements are
            // written only when there was at least one record.
            info.OverallTestResult = Convert.ToInt32(result);

            info.AddToElement(cgHolder, StringTable.GetText31());
            info.AddToElement(cgHolder, StringTable.GetText32());
        }

        //prep to add it to the log
        return cgHolder;
    }

    /// <summary>
    /// Adds a name/value element for each public metadata property that carries both an attribute
    /// whose type name matches a StringTable text and a CeementAttribute, using the attribute's Key
    /// as the name. An empty key or an empty or null value skips the property, and a getter that
    /// throws skips only that property.
    /// </summary>
    private static void AddMetaDataElements(XElement cgImpliedItems, HistoryRecord h) {
        if (h.MetaData is null)
            return;

        object? parsedObject = null;
        // Metadata that is still a raw JObject is converted to MetaDataType through the restricted
        // binder, and dropped when that type is missing or does not implement IResultMetaData; any
        // other object is used as it is.
        if (h.MetaData.GetType() == typeof(JObject)) {
            if (h.MetaDataType != null && typeof(IResultMetaData).IsAssignableFrom(h.MetaDataType))
                parsedObject = h.MetaData.ToObject(h.MetaDataType, new JsonSerializer { TypeNameHandling = TypeNameHandling.Objects, TypeNameAssemblyFormatHandling = TypeNameAssemblyFormatHandling.Simple, SerializationBinder = MetaDataBinder.Instance });
        }
        else {
            parsedObject = h.MetaData;
        }

        if (parsedObject == null)
            return;

        if (parsedObject is ToolFrameworkPackage.IResultMetaData mdb) {
            var metadataProperties = mdb.GetType().GetProperties();
            foreach (var property in metadataProperties) {
                var hasAttribute = property.GetCustomAttributesData().Any(static x => x.AttributeType.Name.Equals(StringTable.GetText98()));
                var propAttr = property.GetCustomAttributes(typeof(CeementAttribute), false).FirstOrDefault() as CeementAttribute;

                if (!hasAttribute || propAttr is null) continue;

                var propName = propAttr.Key.ToString();

                if (string.IsNullOrEmpty(propName)) continue;

                try {
                    var propVal = property.GetValue(mdb, null)?.ToString();

                    if (string.IsNullOrEmpty(propVal)) {
                        continue;
                    }

                    cgImpliedItems.Add(AddName(propName, propVal));
                }
                catch (Exception) { }
            }

            return;
        }

        return;
    }

    /// <summary>
    /// Binds the "$type" names of stored metadata only to types of this package and of the
    /// assemblies built on it, or to generic types over those and primitives, so records written
    /// with type names still read back while the data cannot name any other type.
    /// </summary>
    private sealed class MetaDataBinder : Newtonsoft.Json.Serialization.DefaultSerializationBinder {
        public static readonly MetaDataBinder Instance = new();

        public override Type BindToType(string? assemblyName, string typeName) {
            var type = base.BindToType(assemblyName, typeName);
            return IsAllowed(type) ? type : throw new JsonSerializationException($"Type '{typeName}' is not allowed in metadata.");
        }

        /// <summary>
        /// Primitives and string pass; a generic type passes when it comes from the core library or
        /// a package assembly and each type argument passes in turn, so List&lt;string&gt; is
        /// accepted; any other type must come from a package assembly.
        /// </summary>
        private static bool IsAllowed(Type type) => type.IsPrimitive || type == typeof(string) || (type.IsGenericType
            ? (type.Assembly == typeof(object).Assembly || IsPackageAssembly(type.Assembly)) && type.GetGenericArguments().All(IsAllowed)
            : IsPackageAssembly(type.Assembly));

        /// <summary>
        /// An assembly counts as a package assembly if it defines IResultMetaData or directly
        /// references an assembly with that simple name.
        /// </summary>
        private static bool IsPackageAssembly(Assembly assembly) => assembly == typeof(IResultMetaData).Assembly
            || assembly.GetReferencedAssemblies().Any(static a => a.Name == typeof(IResultMetaData).Assembly.GetName().Name);
    }

    private CEEmentBuilder AddSubtestResult(IEnumerable<HistoryRecord> hr) {
        this.InsertIntoNodes(this.Builder(hr));
        return this;
    }

    public override string ToString() => this.xdoc.ToString();

    public async Task WriteEventLogAsync() {
        try {
            //catch any errors, no logging is acceptable
            var logString = this.ToString();
            // The whole document goes out as a single entry, with the same string passed in both
            // of the last two arguments.
            await new EventLogger(StringTable.GetText33()).InformationAsync(StringTable.GetText99(), EventLoggerInstanceId.Ceement, logString, logString);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Each record goes in as a one-element list, so every record gets its own subtest element and
    /// result rather than one shared aggregate.
    /// </summary>
    public void PopulateLog(IEnumerable<HistoryRecord> records) {
        foreach (var hr in records)
            this.AddSubtestResult([hr]);
    }
}

public class CEEmentLogger(IPlatform platform, ISystemInfo systemInfo, ILocalizeContext localizeContext) : ILogWriter {
    private readonly IPlatform platform = platform;
    private readonly ISystemInfo systemInfo = systemInfo;
    private readonly ILocalizeContext localizeContext = localizeContext;
    
    public async Task WriteLog(IEnumerable<EventLogEntryBase> records) {
        if (!records.Any()) { return; }
        // Only entries whose StartTime equals the latest one are kept, so with times T1, T1 and a
        // later T2 only the T2 entry is logged; entries that are not HistoryRecord are dropped
        // afterwards.
        var mostRecentStartTime = records.Max(static x => x.StartTime);
        var recordsFromThisRun = records.Where(x => x.StartTime == mostRecentStartTime);
        // A new builder for each call keeps elements from earlier batches out of the written
        // document.
        var ceementBuilder = new CEEmentBuilder(this.platform, this.systemInfo, this.localizeContext);
        ceementBuilder.PopulateLog(recordsFromThisRun.OfType<HistoryRecord>());

        await ceementBuilder.WriteEventLogAsync();
    }
}

#endregion

#pragma warning restore CA1062
#pragma warning restore CA1031
