/*
 * Exposes run and machine details as properties tagged with Ceement keys, and turns any one of
 * them into an XML element by reflection. Most tagged values are read live from the injected
 * ISystemInfo, IPlatform and ILocalizeContext each time they are accessed. Callers set SessionId,
 * LaunchPoint, OverallTestResult, the time stamps and the error fields. GetAttribute looks up a
 * property's key, then its value, and builds an element carrying both. AddToElement appends that
 * element to a parent, so passing each name in List through AddToElement emits only tagged
 * properties with non-empty values.
 */
using System.Reflection;
using System.Xml.Linq;

namespace ToolFrameworkPackage.Ceement
{
    public class CeementInfo
    {
        private ISystemInfo SystemInfo { get; }
        private IPlatform Platform { get; }
        private ILocalizeContext LocalizeContext { get; }

        /// <summary>
        /// Only stores the three services; the derived properties query them on every read, so
        /// their values reflect state when the element is built, not at construction.
        /// </summary>
        public CeementInfo(ISystemInfo systemInfo, IPlatform platform, ILocalizeContext localizeContext)
        {
            SystemInfo = systemInfo;
            Platform = platform;
            LocalizeContext = localizeContext;
        }

        #region Fields
        /// <summary>
        /// Starts empty, and GetAttribute returns null for an empty value, so no element is emitted
        /// until a caller sets it.
        /// </summary>
        [Ceement("a6")]
        public string SessionId { get; set; } = string.Empty;

        [CeementAttribute("a0")]
        public string ApplicationName => SystemInfo.CurrentProcessName;

        [CeementAttribute("a1")]
        public string ApplicationVersion
        {
            get
            {
                var version = SystemInfo.ApplicationVersion;
                return version == null ? string.Empty : $"{version.Major}.{version.Minor}.{version.PatchLevel}.{version.Revision}";
            }
        }

        [CeementAttribute("a2")]
        public string ApplicationType
        {
            get
            {
                // Only two values are produced: "UWP" when IPlatform reports it, "Win32"
                // otherwise.
                if (Platform.IsRunningAsUWP)
                {

                    return "UWP";
                }
                else
                {
                    return "Win32";
                }
            }
        }

        [CeementAttribute("a3")]
        public int LaunchPoint { get; set; }

        [CeementAttribute("a4")]
        public string ApplicationRuntime
        {
            get
            {
                // Empty unless both time stamps are set.
                if (EndTime != null && StartTime != null)
                {
                    // Force a minimum run time of 1 second
                    var sec = EndTime.Value - StartTime.Value;
                    if (sec.TotalSeconds < 1)
                    {
                        // Reading this property has a side effect: any span under one second,
                        // including a negative one, moves EndTime to StartTime plus one second,
                        // and later reads of EndTime see that value.
                        EndTime = StartTime.Value.AddSeconds(1);
                    }

                    TimeSpan duration = EndTime.Value.Subtract(StartTime.Value);
                    return $"{duration.Days}.{duration.Hours}.{duration.Minutes}.{duration.Seconds}";
                }

                return string.Empty;
            }
        }

        [CeementAttribute("a5")]
        public int ApplicationLaunchResult
        {
            // 1 when OverallTestResult equals the integer value of SubtestResult.Failed, 0 for
            // every other value.
            get => OverallTestResult == Convert.ToInt32(SubtestResult.Failed) ? 1 : 0;
        }

        [CeementAttribute("d0")]
        public int OverallTestResult { get; set; }

        /// <summary>
        /// Null while StartTime is unset, which GetCeementValue turns into TagValue.NotSet;
        /// otherwise the text follows DateTime.ToString for the current culture.
        /// </summary>
        [CeementAttribute("p0")]
        public string? SequenceStartTime => StartTime?.ToString();

        [CeementAttribute("p1")]
        public string BiosReleaseDate => SystemInfo.BiosReleaseDate;

        [CeementAttribute("p2")]
        public string BiosVersion => SystemInfo.BiosVersion;

        [CeementAttribute("p3")]
        public string KBCVersion => SystemInfo.KBCVersion;

        [CeementAttribute("p4")]
        public string SATAMode => SystemInfo.SATAMode;

        [CeementAttribute("p5")]
        public string Language => LocalizeContext.Language;

        [CeementAttribute("p6")]
        public string SerialNumber => SystemInfo.SerialNumber;

        [CeementAttribute("p7")]
        public string Model => SystemInfo.Model;

        [CeementAttribute("p8")]
        public string Sku => SystemInfo.Sku;

        [CeementAttribute("p502")]
        public string FeatureByte => SystemInfo.FeatureByte;

        [Ceement("b")]
        public string Pages { get; set; } = string.Empty;

        [Ceement("e0")]
        public string ErrorCode { get; set; } = string.Empty;

        [Ceement("z0")]
        public string FailureId { get; set; } = string.Empty;

        /// <summary>
        /// Untagged, so GetAttribute returns null for both; they only feed SequenceStartTime and
        /// ApplicationRuntime.
        /// </summary>
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        #endregion

        #region get attributes
        /// <summary>
        /// Returns null when the name matches no public property or the property carries no Ceement
        /// attribute; otherwise returns the key text of the first CeementAttribute found.
        /// </summary>
        private static string? GetCeementKey(object obj, string property)
        {
            var prop = obj.GetType().GetProperty(property);
            if (prop == null)
            {
                return null;
            }

            if (prop.GetCustomAttributesData().Any(b => b.AttributeType.Name.Equals(nameof(CeementAttribute))))
            {
                return (prop.GetCustomAttributes(typeof(CeementAttribute), false)
                    .FirstOrDefault() as CeementAttribute)?.Key?.ToString();
            }

            return null;
        }

        private static string? GetCeementValue(object obj, string property)
        {
            var prop = obj.GetType().GetProperty(property);
            if (prop == null)
            {
                return null;
            }

            // A null value is reported as TagValue.NotSet rather than dropped, and anything else
            // goes through ToString, so the int properties become decimal text. The getter runs
            // twice, once for this check and once for the text.
            if (prop.GetValue(obj, null) == null)
            {
                return TagValue.NotSet;
            }

            return prop.GetValue(obj, null)?.ToString();
        }

        /// <summary>
        /// No key or an empty value yields null; otherwise an element named TagName.Data whose
        /// TagName.Id and TagName.Value attributes hold the key and the text. It works on any
        /// object, not only CeementInfo.
        /// </summary>
        public static System.Xml.Linq.XElement? GetAttribute(object obj, string property)
        {
            var id = GetCeementKey(obj, property);
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            var value = GetCeementValue(obj, property);
            if (value == null || string.IsNullOrEmpty(value))
            {
                return null;
            }

            return new System.Xml.Linq.XElement(TagName.Data, new List<XAttribute>()
            {
                new(TagName.Id, id),
                new(TagName.Value, value)
            });
        }

        /// <summary>
        /// Returns null only for a null elem; otherwise returns elem itself, with a child appended
        /// when the property gives a tagged, non-empty value, so calls can be chained.
        /// </summary>
        public System.Xml.Linq.XElement? AddToElement(System.Xml.Linq.XElement elem, string property)
        {
            if (elem == null)
            {
                return null;
            }

            var attr = GetAttribute(this, property);
            if (attr != null)
            {
                elem.Add(attr);
            }

            return elem;
        }

        /// <summary>
        /// Names of every public property of the runtime type, including untagged ones such as
        /// StartTime, EndTime and List itself, which AddToElement passes over.
        /// </summary>
        public IEnumerable<string> List => GetType().GetProperties().Select(b => b.Name);
        #endregion
    }
}
