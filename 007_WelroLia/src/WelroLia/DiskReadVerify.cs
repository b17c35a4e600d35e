/*
 * Runs a raw read check on a physical disk as a framework tool and reports progress, timing and
 * pass or fail. ExExecute sets up fresh cancellation and result state for each run. DiskRead then
 * opens the disk device, asks it for its geometry and reads one sector at evenly spaced positions,
 * firing progress as it goes. Any read error or one-second timeout ends the run as a failure.
 * ExCancel and ExAbort trip the shared cancellation source, which the read loop checks between
 * reads and while waiting on one. Display strings come from the nested LocalizedContent tables,
 * picked by a language display name that SupportedLanguages maps from culture names.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32.SafeHandles;
using Windows.Win32.System.Ioctl;
using Windows.Win32;

namespace WelroLia
{
    /// <summary>
    /// Instances name physical disks without the `\\.\` prefix. ExExecute receives one of those
    /// names, and DiskRead rebuilds the device path from it by putting the prefix back.
    /// </summary>
    public class DiskReadVerify : ToolBase
    {
        /// <summary>
        /// Created on first use by the Invariant property and always serves English text.
        /// </summary>
        private LocalizedContent invariant;
        /// <summary>
        /// Created on first use by the Localized property and follows the Localize context's
        /// current language.
        /// </summary>
        private LocalizedContent localized;
        /// <summary>
        /// Disk inventory given at construction. Instances, GetDeviceId and the drive list logged
        /// by ExExecute all read it.
        /// </summary>
        private IInstanceDictionary<IHdd> Hdds { get; init; }
        /// <summary>
        /// Replaced at the start of each ExExecute, so a cancel from an earlier run does not stop
        /// the next one. The initial instance gives ExCancel something to cancel before any run has
        /// started.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
        /// <summary>
        /// Result data for the current run. ExExecute swaps in a new object per run, and
        /// ResultMetaData stamps it before handing it out.
        /// </summary>
        private DiskReadMetaData metaData = new DiskReadMetaData();

        public DiskReadVerify(IInstanceDictionary<IHdd> hdds)
        {
            Hdds = hdds;
        }

        /// <summary>
        /// Reads one sector at each of about readCount evenly spaced positions across the disk,
        /// synchronously on the caller's thread. It returns normally on completion or cancellation,
        /// and errors surface as exceptions. Example: with 60,000,000 sectors and readCount 30000,
        /// blockSize is 2000, so sectors 0, 2000, 4000 … 59,998,000 are read, 30000 reads in all.
        /// When the sector count does not divide evenly, the floored stride adds one more read.
        /// </summary>
        private unsafe void DiskRead(string instance, int readCount=30000)
        {
            // Asks the device for a DISK_GEOMETRY_EX through DeviceIoControl with no input buffer,
            // letting the call fill the local struct in place through its address.
            DISK_GEOMETRY_EX GetGEOMETRY(FileStream fs)
            {
                DISK_GEOMETRY_EX dg = new();
                bool bResult = PInvoke.DeviceIoControl(
                fs.SafeFileHandle, 0x000700A0, null,
                0, &dg, (uint)sizeof(DISK_GEOMETRY_EX), null, null);
                // A false return is turned into an exception, which ExExecute reports as a failed
                // test.
                if (!bResult)
                {
                    // The message carries the Win32 error code read right after the call, and
                    // ExExecute copies that message into the failed result.
                    throw new Exception($"DeviceIoControl error {Marshal.GetLastWin32Error()}");
                }
                return dg;
            }

            using FileStream fs = new FileStream(@"\\.\" + instance, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 0, FileOptions.WriteThrough | FileOptions.Asynchronous);
            // The stream opened just above uses the `\\.\` device path. It allows shared read and
            // write access, so other openers of the disk are not shut out. It uses asynchronous
            // mode, so each ReadAsync can be waited on with a timeout. The geometry query runs
            // against this stream's handle.
            DISK_GEOMETRY_EX dg = GetGEOMETRY(fs);
            // Sampling starts at the first sector.
            uint startSector = 0;
            // Sector count is cylinders × tracks per cylinder × sectors per track, e.g. 1000 × 255
            // × 63 = 16,065,000. The loop stays strictly below this value.
            long endSector = dg.Geometry.Cylinders * dg.Geometry.TracksPerCylinder * dg.Geometry.SectorsPerTrack;
            // Stride between sampled sectors. Integer division drops any remainder, e.g.
            // 16,065,000 / 30000 gives 535.
            long blockSize = (endSector - startSector) / readCount;
            // Holds exactly one sector. Each read overwrites it and its contents are never
            // inspected; only whether the read completes in time matters.
            byte[] buf = new byte[dg.Geometry.BytesPerSector];

            for(long s = startSector; s < endSector;s+= blockSize)
            {
                // Checked before each seek, so a cancel between reads stops the loop without
                // starting another read.
                if (cancellationTokenSource.IsCancellationRequested)
                    break;
                // Byte offset is the sector index times the sector size, e.g. sector 2000 with
                // 512-byte sectors seeks to 1,024,000.
                fs.Seek(s* dg.Geometry.BytesPerSector, SeekOrigin.Begin);
                try
                {
                    // The read must finish within 1000 ms. Wait returns false on timeout and
                    // throws if the token is cancelled while it waits.
                    if (!fs.ReadAsync(buf, 0, (int)dg.Geometry.BytesPerSector).Wait(1000, cancellationTokenSource.Token))
                    {
                        // A timeout is reported with the sector index rather than the byte offset,
                        // and ExExecute turns it into a failing result.
                        throw new Exception($"Failed to read sector {s}");
                    }
                }
                catch (Exception)
                {
                    // A cancel during the wait surfaces here as an exception and ends the loop
                    // quietly. Any other exception, including a faulted read, goes up to
                    // ExExecute.
                    if (cancellationTokenSource.IsCancellationRequested)
                        break;
                    else
                        throw;
                }

                // Progress fires roughly every tenth of the run. With readCount 30000 the divisor
                // is 3000, so sample indexes 0, 3000, 6000 … report. With blockSize 2000, s =
                // 6,000,000 is sample 3000, so it reports.
                if (s / blockSize % (readCount / 10) == 0)
                {
                    // Percentage of sectors passed, rounded to the nearest whole number. E.g. s =
                    // 6,000,000 of 60,000,000 sectors gives 10.
                    var pr = (int)Math.Round(100.0 * s / endSector);
                    FrameworkContext.FireUpdateProgress(pr);
                }
            }
            // Reached both on normal completion and after a cancel break, so a returning DiskRead
            // always ends by reporting 100.
            FrameworkContext.FireUpdateProgress(100);
        }

        public override List<string> Instances
        {
            get
            {
                // Only entries with a non-empty DriveLetter count. Each maps to its PhysicalDrive
                // path with the `\\.\` prefix removed, and Distinct collapses entries sharing a
                // PhysicalDrive into one instance. E.g. two entries whose PhysicalDrive is `\\.\X`
                // both yield `X`, listed once.
                return Hdds.Where(x => !x.Value.DriveLetter.Equals(""))
                    .Select(x => x.Value.PhysicalDrive.Replace(@"\\.\", "")) // Using `PhysicalDrive` as key.
                    .Distinct()
                    .ToList();
            }
        }

        /// <summary>
        /// The tool is installable only when at least one instance is available.
        /// </summary>
        public override bool ExPreInstall()
        {
            return Instances.Any();
        }

        /// <summary>
        /// Each read stamps the test name and the framework's cancel state, then returns the
        /// current run's metaData object itself rather than a copy.
        /// </summary>
        protected override IResultMetaData ResultMetaData
        {
            get
            {
                metaData.TestName = DiskReadMetaData.ToolName.DiskRead;
                // A framework cancel that is finished or still in progress both mark the result as
                // cancelled by the framework.
                metaData.FrameworkCancelledTest = FrameworkContext.Cancelled || FrameworkContext.Cancelling;
                return metaData;
            }
        }

        /// <summary>
        /// Fixed identity of the tool, parsed from the literal on each access.
        /// </summary>
        public override Guid Id => Guid.Parse("{9F8E8EE1-02F7-414F-87E0-24FC8798E6B7}");
        /// <summary>
        /// DiskRead fires its own progress updates, ending with 100.
        /// </summary>
        public override bool HandlesUpdateProgress => true;
        public override bool HandlesDuration => true;

        public override string ToolVersion => "2.0";

        /// <summary>
        /// Returns the DeviceId of the Hdds entry keyed by instance, or -1 when there is no such
        /// key. ExExecute stores the result as DriveIndex.
        /// </summary>
        private int GetDeviceId(string instance)
        {
            if (Hdds.ContainsKey(instance))
            {
                return Hdds[instance].DeviceId;
            }
            return -1;
        }

        /// <summary>
        /// Marker lines written into ExecutionOutput. TestPassed and TestFailed each end with
        /// EndOfTest, while TestCancelled does not and is framed by line breaks.
        /// </summary>
        private string EndOfTest => "EndOfTest" + Environment.NewLine;
        private string TestCancelled => Environment.NewLine + "TestCanceled." + Environment.NewLine;
        private string TestPassed => "TestPassed." + Environment.NewLine + EndOfTest;
        private string TestFailed => "TestFailed." + Environment.NewLine + EndOfTest;

        /// <summary>
        /// Runs the whole read synchronously and returns an already-completed task. A cancelled run
        /// and a finished run both produce a passing BoolTestResult and differ only in
        /// ExecutionOutput. Only an exception from DiskRead yields a failing result.
        /// </summary>
        public override Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            // A fresh source per run; ExCancel always targets whichever source is current.
            cancellationTokenSource = new CancellationTokenSource();
            // A null instance is treated as an empty string here and again for DiskRead.
            var driveNumber = GetDeviceId(instance??"");
            // New metadata per run, so output from an earlier run does not carry into this one.
            metaData = new DiskReadMetaData { DriveIndex = driveNumber };
            ITestResult testResult;

            try
            {
                // The timer covers only the read itself.
                var stopWatch = Stopwatch.StartNew();
                DiskRead(instance ?? "");
                // Cancellation is checked after DiskRead returns, because DiskRead ends normally
                // on cancel instead of throwing.
                if (cancellationTokenSource.IsCancellationRequested)
                    metaData.ExecutionOutput = TestCancelled;
                else
                    metaData.ExecutionOutput = $"Read verify took {stopWatch.Elapsed}{Environment.NewLine}{TestPassed}";

                // Lists the key and DeviceId of every Hdds entry whose PhysicalDrive equals the
                // rebuilt device path. These are all the entries that Instances folded into this
                // one instance.
                string tested = "drives tested: " + string.Join(",",Hdds.Where(h => h.Value.PhysicalDrive == @"\\.\" + instance).Select(h => $"{h.Key}, {h.Value.DeviceId} \n"));
                // Appends the drive list and then the metadata to the framework log, in that
                // order.
                FrameworkContext.LogData += tested;
                FrameworkContext.LogData += metaData;
                testResult = new BoolTestResult(true, "", metaData);
            }
            catch (Exception e)
            {
                // Failure output carries the exception message, a ReportFailure line and the
                // TestFailed markers. The same message is also passed to the failing result.
                metaData.ExecutionOutput = $"{e.Message}{Environment.NewLine}ReportFailure 1{Environment.NewLine}{TestFailed}";
                FrameworkContext.LogData += metaData;
                testResult = new BoolTestResult(false, e.Message, metaData);
            }

            // The result is wrapped in a completed task, so an awaiting caller gets it at once.
            return Task.FromResult(testResult);
        }

        /// <summary>
        /// There is nothing to remove, and uninstall always reports success.
        /// </summary>
        public override bool ExUninstall()
        {
            return true;
        }

        /// <summary>
        /// Trips the current run's source. DiskRead sees it at its next loop check or while waiting
        /// on a read. Always reports true.
        /// </summary>
        public override bool ExCancel()
        {
            cancellationTokenSource?.Cancel();
            return true;
        }

        /// <summary>
        /// Abort behaves exactly like cancel.
        /// </summary>
        public override bool ExAbort() { return ExCancel(); }

        /// <summary>
        /// Returns an empty string for any inputs.
        /// </summary>
        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile=null, string instance = null)
        {
            return "";
        }

        /// <summary>
        /// English content created lazily through the parameterless constructor and reused
        /// afterwards.
        /// </summary>
        public LocalizedContent Invariant
        {
            get
            {
                if(invariant == null)
                {
                    invariant = new LocalizedContent();
                }
                return invariant;
            }
        }

        /// <summary>
        /// Content bound to Localize and created lazily. Its getters index by that context's
        /// Language on every read, so the text follows later language changes rather than being
        /// fixed at creation.
        /// </summary>
        public LocalizedContent Localized
        {
            get
            {
                if (localized == null)
                {
                    localized = new LocalizedContent(Localize);
                }
                return localized;
            }
        }

        /// <summary>
        /// Finds the LocalizedContent property whose name matches key, ignoring case, then returns
        /// its value in the current language. If no property matches, or the value is null, key
        /// itself comes back. E.g. "toolname" returns the ToolName entry, while "Unknown" returns
        /// "Unknown". A Language that is not a table key makes the property getter throw.
        /// </summary>
        public override string GetLocalizedString(string key)
        {
            foreach (var prop in Localized.GetType().GetProperties())
            {
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return prop?.GetValue(Localized)?.ToString() ?? key;
                }
            }
            return key;
        }

        /// <summary>
        /// Same case-insensitive property lookup as GetLocalizedString, run against the
        /// English-only Invariant content.
        /// </summary>
        public override string GetInvariantString(string key)
        {
            foreach (var prop in Invariant.GetType().GetProperties())
            {
                if (prop.Name.ToLowerInvariant().Equals(key.ToLowerInvariant()))
                {
                    return prop?.GetValue(Invariant)?.ToString() ?? key;
                }
            }
            return key;
        }

        /// <summary>
        /// Maps a culture name to a pair of short code and display name. The display name is the
        /// key into LocalizedContent's tables. Several culture names share one pair: nb-NO and
        /// nn-NO both give ("no", "Norsk"), and zh-HK, zh-MO and zh-CHT all give the zh-TW pair.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<string,string>> SupportedLanguages = new Dictionary<string, KeyValuePair<string, string>>
        {
            { "ar", new KeyValuePair<string,string>("ar", "العربية") },
            { "bg", new KeyValuePair<string,string>("bg", "български") },
            { "cs", new KeyValuePair<string,string>("cs", "Čeština") },
            { "da", new KeyValuePair<string,string>("da", "Dansk") },
            { "de", new KeyValuePair<string,string>("de", "Deutsch") },
            { "el",  new KeyValuePair<string,string>("el", "ελληνικά") },
            { "en", new KeyValuePair<string,string>("en", "English") },
            { "es", new KeyValuePair<string,string>("es", "Español") },
            { "gl-ES", new KeyValuePair<string,string>("gl-ES", "Castelán galego") },
            { "eu-ES", new KeyValuePair<string,string>("eu-ES", "Euskara gaztelania") },
            { "ca-ES", new KeyValuePair<string,string>("ca-ES", "Català castellà") },
            { "et", new KeyValuePair<string,string>("et", "esti keel") },
            { "fi", new KeyValuePair<string,string>("fi", "Suomi") },
            { "fr", new KeyValuePair<string,string>("fr", "Français") },
            { "he", new KeyValuePair<string,string>("he", "עברית") },
            { "hr", new KeyValuePair<string,string>("hr", "Hrvatski") },
            { "hu", new KeyValuePair<string,string>("hu", "Magyar") },
            { "id", new KeyValuePair<string,string>("id", "Bahasa Indo") },
            { "it", new KeyValuePair<string,string>("it", "Italiano") },
            { "ja", new KeyValuePair<string,string>("ja", "日本語") },
            { "ko", new KeyValuePair<string,string>("ko", "한국어") },
            { "lt", new KeyValuePair<string,string>("lt", "Lietuvių kalba") },
            { "lv", new KeyValuePair<string,string>("lv", "Latviešu valoda") },
            { "nl", new KeyValuePair<string,string>("nl", "Nederlands") },
            { "no", new KeyValuePair<string,string>("no", "Norsk") },
            { "nb-NO", new KeyValuePair<string,string>("no", "Norsk") },
            { "nn-NO", new KeyValuePair<string,string>("no", "Norsk") },
            { "pl", new KeyValuePair<string,string>("pl", "Polski") },
            { "pt-BR", new KeyValuePair<string,string>("pt-BR", "Português (Brasil)") },
            { "pt-PT", new KeyValuePair<string,string>("pt-PT", "Português (Portugal)") },
            { "ro", new KeyValuePair<string,string>("ro", "Română") },
            { "ru", new KeyValuePair<string,string>("ru", "Русский") },
            { "sk", new KeyValuePair<string,string>("sk", "Slovenčina") },
            { "sl", new KeyValuePair<string,string>("sl", "Slovenščina") },
            { "sr", new KeyValuePair<string,string>("sr", "Srpski") },
            { "sv", new KeyValuePair<string,string>("sv", "Svenska") },
            { "th", new KeyValuePair<string,string>("th", "ภาษาไทย") },
            { "tr", new KeyValuePair<string,string>("tr", "Türkçe") },
            { "uk", new KeyValuePair<string,string>("uk", "Українська") },
            { "zh-TW", new KeyValuePair<string,string>("zh-TW", "繁體中文") },
            { "zh-HK", new KeyValuePair<string,string>("zh-TW", "繁體中文") },
            { "zh-Hans-HK", new KeyValuePair<string,string>("zh-TW", "繁體中文") },
            { "zh-MO", new KeyValuePair<string,string>("zh-TW", "繁體中文") },
            { "zh-CHT", new KeyValuePair<string,string>("zh-TW", "繁體中文") },
            { "zh-CN", new KeyValuePair<string,string>("zh-CN" , "简体中文") },
            { "chinese(simplified" , new KeyValuePair<string,string>("zh-CN" , "简体中文") },
            { "zh-SG" , new KeyValuePair<string,string>("zh-CN" , "简体中文") },
            { "zh-CHS" , new KeyValuePair<string,string>("zh-CN" , "简体中文") },
        };
        /// <summary>
        /// Cache for the parameterless GetDefaultLanguage. It is filled on the first call from the
        /// current culture and not refreshed afterwards.
        /// </summary>
        private static string defaultLanguage;

        /// <summary>
        /// Picks a display name in order. A table key of three or more characters that begins
        /// englishName wins at once. Otherwise an exact match on the full culture name is tried,
        /// then the two-letter code, then English. E.g. if no long key prefixes englishName,
        /// "pt-BR" gives "Português (Brasil)" by exact match, and "de-AT", not itself a key, falls
        /// to "de" and gives "Deutsch".
        /// </summary>
        private static string GetDefaultLanguage(string twoLetterCulture, string englishName, string culture)
        {
            // English is the fallback when neither culture lookup below matches.
            var defaultResult = new KeyValuePair<string, string>("en", DiskReadVerify.SupportedLanguages["en"].Value);
            foreach (var lang in SupportedLanguages)
            {

                // The length test skips the two-letter keys. This leaves only the longer entries
                // to be compared against the lower-cased, space-free English culture name supplied
                // by the caller.
                if ((lang.Key.Length >= 3) && (englishName.StartsWith(lang.Key)))
                {
                    return lang.Value.Value;
                }
            }
            // The full culture name is tried before the two-letter code, so a region-specific
            // entry takes precedence over a bare language entry.
            if (DiskReadVerify.SupportedLanguages.ContainsKey(culture))
            {
                defaultResult = DiskReadVerify.SupportedLanguages[culture];
            }
            else if (DiskReadVerify.SupportedLanguages.ContainsKey(twoLetterCulture))
            {
                defaultResult = DiskReadVerify.SupportedLanguages[twoLetterCulture];
            }
            return defaultResult.Value;
        }
        
        /// <summary>
        /// Builds the three culture inputs from CurrentCulture once. It lower-cases the English
        /// name and removes its spaces so it can be prefix-matched, and later calls return the
        /// cached result.
        /// </summary>
        private static string GetDefaultLanguage()
        {
            if (string.IsNullOrEmpty(defaultLanguage))
            {
                string twoLetterCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToString();
                string englishName = System.Globalization.CultureInfo.CurrentCulture.EnglishName.ToLowerInvariant().Replace(" ", "");
                string culture = System.Globalization.CultureInfo.CurrentCulture.Name;
                defaultLanguage = GetDefaultLanguage(twoLetterCulture, englishName, culture);
            }
            return defaultLanguage;
        }
        
             
        /// <summary>
        /// Reverse lookup from a display name to its short code, defaulting to "en" when nothing
        /// matches. Pairs that share a display name also share a code, so which matching entry is
        /// met first does not change the result. E.g. "繁體中文" gives "zh-TW".
        /// </summary>
        private static string GetSupportedLanguageCultureName(ILocalizeContext language)
        {
            string result = "en"; // English is default
            foreach (var lang in DiskReadVerify.SupportedLanguages.Values)
            {
                // Compares against the context's Language, the same value LocalizedContent uses as
                // its table key, not a culture code.
                if (lang.Value == language.Language)
                {
                    result = lang.Key;
                    break;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Serves the four display strings of this tool from a table keyed first by language
        /// display name, then by string name. The language is read from the ILocalizeContext on
        /// every access.
        /// </summary>
        public class LocalizedContent
        {
            /// <summary>
            /// Source of the current language; every property getter indexes the outer table with
            /// its Language.
            /// </summary>
            private ILocalizeContext Localize { get; set; }

            /// <summary>
            /// Outer keys match the display names in SupportedLanguages and the Language values a
            /// context supplies. Each inner table holds the same four keys that the properties
            /// below read.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content = new Dictionary<string, Dictionary<string, string>>
            {
                { "English", new Dictionary<string, string> {
                    { "Description", "The Disk Read Verify Test performs raw read operations on various harddrive sectors. The  test will fail if one or more sectors are not readable." },
                    { "INSTANCE_PREFIX", "Storage" },
                    { "Instructions", "The Disk Read Verify Test performs raw read operations on various harddrive sectors. The  test will fail if one or more sectors are not readable." },
                    { "ToolName", "Disk Read Verify" },
                }},
                { "العربية", new Dictionary<string, string> {
                    { "Description", "يقوم اختبار ’التحقق من قراءة القرص‘ عمليات القراءة الأساسية على قطاعات عديدة من محرك القرص الثابت. سيفشل الاختبار في حالة عدم القدرة على قراءة قطاع واحد أو أكثر." },
                    { "INSTANCE_PREFIX", "التخزين" },
                    { "Instructions", "يقوم اختبار ’التحقق من قراءة القرص‘ عمليات القراءة الأساسية على قطاعات عديدة من محرك القرص الثابت. سيفشل الاختبار في حالة عدم القدرة على قراءة قطاع واحد أو أكثر." },
                    { "ToolName", "التحقق من قراءة القرص" },
                }},
                { "български", new Dictionary<string, string> {
                    { "Description", "Тестът за проверка на четенето на диска изпълнява необработени операции за четене на различни сектори на твърдия диск. Тестът ще е неуспешен, ако един или повече сектори са нечетими." },
                    { "INSTANCE_PREFIX", "Съхранение" },
                    { "Instructions", "Тестът за проверка на четенето на диска изпълнява необработени операции за четене на различни сектори на твърдия диск. Тестът ще е неуспешен, ако един или повече сектори са нечетими." },
                    { "ToolName", "Проверка на четенето на диска" },
                }},
                { "Čeština", new Dictionary<string, string> {
                    { "Description", "Test kontroly čtení z\u00A0disku provede operace čtení „raw“ v\u00A0různých sektorech pevného disku. Pokud není některý ze sektorů čitelný, test selže." },
                    { "INSTANCE_PREFIX", "Úložiště" },
                    { "Instructions", "Test kontroly čtení z\u00A0disku provede operace čtení „raw“ v\u00A0různých sektorech pevného disku. Pokud není některý ze sektorů čitelný, test selže." },
                    { "ToolName", "Test kontroly čtení z\u00A0disku" },
                }},
                { "Dansk", new Dictionary<string, string> {
                    { "Description", "Testen til disklæsningskontrol udfører rå læsninger på forskellige harddisksektorer. Testen mislykkes, hvis én eller flere sektorer ikke kan læses." },
                    { "INSTANCE_PREFIX", "Lagring" },
                    { "Instructions", "Testen til disklæsningskontrol udfører rå læsninger på forskellige harddisksektorer. Testen mislykkes, hvis én eller flere sektorer ikke kan læses." },
                    { "ToolName", "Disklæsningskontrol" },
                }},
                { "Deutsch", new Dictionary<string, string> {
                    { "Description", "Der Test zur Überprüfung von Datenträger-Lesevorgängen führt unaufbereitete Lesevorgänge in verschiedenen Sektoren der Festplatte durch. Der Test schlägt fehl, wenn mindestens ein Sektor nicht lesbar ist." },
                    { "INSTANCE_PREFIX", "Speicherung" },
                    { "Instructions", "Der Test zur Überprüfung von Datenträger-Lesevorgängen führt unaufbereitete Lesevorgänge in verschiedenen Sektoren der Festplatte durch. Der Test schlägt fehl, wenn mindestens ein Sektor nicht lesbar ist." },
                    { "ToolName", "Test zur Überprüfung von Datenträger-Lesevorgängen" },
                }},
                { "ελληνικά", new Dictionary<string, string> {
                    { "Description", "Ο έλεγχος επαλήθευσης ανάγνωσης δίσκου εκτελεί λειτουργίες ανάγνωσης ακατέργαστων δεδομένων σε διάφορους τομείς του σκληρού δίσκου. Ο έλεγχος αυτός αποτυγχάνει, αν δεν είναι δυνατή η ανάγνωση ενός ή περισσότερων τομέων." },
                    { "INSTANCE_PREFIX", "Αποθήκευση" },
                    { "Instructions", "Ο έλεγχος επαλήθευσης ανάγνωσης δίσκου εκτελεί λειτουργίες ανάγνωσης ακατέργαστων δεδομένων σε διάφορους τομείς του σκληρού δίσκου. Ο έλεγχος αυτός αποτυγχάνει, αν δεν είναι δυνατή η ανάγνωση ενός ή περισσότερων τομέων." },
                    { "ToolName", "Επαλήθευση ανάγνωσης δίσκου" },
                }},
                { "Español", new Dictionary<string, string> {
                    { "Description", "La Prueba de verificación de lectura del disco realiza operaciones de lectura brutas en varios sectores de la unidad de disco duro. La prueba falla si no se pueden leer uno o más sectores." },
                    { "INSTANCE_PREFIX", "Almacenamiento" },
                    { "Instructions", "La Prueba de verificación de lectura del disco realiza operaciones de lectura brutas en varios sectores de la unidad de disco duro. La prueba falla si no se pueden leer uno o más sectores." },
                    { "ToolName", "Verificación de lectura del disco" },
                }},
                { "Castelán galego", new Dictionary<string, string> {
                    { "Description", "La Prueba de verificación de lectura del disco realiza operaciones de lectura brutas en varios sectores de la unidad de disco duro. La prueba falla si no se pueden leer uno o más sectores." },
                    { "INSTANCE_PREFIX", "Almacenamiento" },
                    { "Instructions", "La Prueba de verificación de lectura del disco realiza operaciones de lectura brutas en varios sectores de la unidad de disco duro. La prueba falla si no se pueden leer uno o más sectores." },
                    { "ToolName", "Verificación de lectura del disco" },
                }},
                { "Euskara gaztelania", new Dictionary<string, string> {
                    { "Description", "La Prueba de verificación de lectura del disco realiza operaciones de lectura brutas en varios sectores de la unidad de disco duro. La prueba falla si no se pueden leer uno o más sectores." },
                    { "INSTANCE_PREFIX", "Almacenamiento" },
                    { "Instructions", "La Prueba de verificación de lectura del disco realiza operaciones de lectura brutas en varios sectores de la unidad de disco duro. La prueba falla si no se pueden leer uno o más sectores." },
                    { "ToolName", "Verificación de lectura del disco" },
                }},
                { "Català castellà", new Dictionary<string, string> {
                    { "Description", "La Prueba de verificación de lectura del disco realiza operaciones de lectura brutas en varios sectores de la unidad de disco duro. La prueba falla si no se pueden leer uno o más sectores." },
                    { "INSTANCE_PREFIX", "Almacenamiento" },
                    { "Instructions", "La Prueba de verificación de lectura del disco realiza operaciones de lectura brutas en varios sectores de la unidad de disco duro. La prueba falla si no se pueden leer uno o más sectores." },
                    { "ToolName", "Verificación de lectura del disco" },
                }},
                { "esti keel", new Dictionary<string, string> {
                    { "Description", "Ketta lugemistest sooritab kõvaketta eri sektoritel toorlugemistoiminguid. Kui vähemalt üks sektor pole loetav, siis test nurjub." },
                    { "INSTANCE_PREFIX", "Salvesti" },
                    { "Instructions", "Ketta lugemistest sooritab kõvaketta eri sektoritel toorlugemistoiminguid. Kui vähemalt üks sektor pole loetav, siis test nurjub." },
                    { "ToolName", "Ketta lugemiskontroll" },
                }},
                { "Suomi", new Dictionary<string, string> {
                    { "Description", "Levyn lukutesti suorittaa joukon lukuoperaatioita kiintolevyn eri sektoreille. Testi epäonnistuu, jos yhtä tai useampaa sektoria ei voida lukea." },
                    { "INSTANCE_PREFIX", "Tallennus" },
                    { "Instructions", "Levyn lukutesti suorittaa joukon lukuoperaatioita kiintolevyn eri sektoreille. Testi epäonnistuu, jos yhtä tai useampaa sektoria ei voida lukea." },
                    { "ToolName", "Levyn lukutesti" },
                }},
                { "Français", new Dictionary<string, string> {
                    { "Description", "Le test de contrôle de lecture du disque effectue des opérations de lecture brute sur différentes zones du disque dur. Le test est un échec si une ou plusieurs zones ne peuvent pas être lues." },
                    { "INSTANCE_PREFIX", "Stockage" },
                    { "Instructions", "Le test de contrôle de lecture du disque effectue des opérations de lecture brute sur différentes zones du disque dur. Le test est un échec si une ou plusieurs zones ne peuvent pas être lues." },
                    { "ToolName", "Contrôle de lecture du disque" },
                }},
                { "עברית", new Dictionary<string, string> {
                    { "Description", "בדיקת אימות הקריאה מהדיסק מבצעת פעולות קריאה גולמיות בגזרות כונן קשיח שונות. הבדיקה תיכשל אם גזרה אחת או יותר אינן ניתנות לקריאה." },
                    { "INSTANCE_PREFIX", "אחסון" },
                    { "Instructions", "בדיקת אימות הקריאה מהדיסק מבצעת פעולות קריאה גולמיות בגזרות כונן קשיח שונות. הבדיקה תיכשל אם גזרה אחת או יותר אינן ניתנות לקריאה." },
                    { "ToolName", "אימות קריאת דיסק" },
                }},
                { "Hrvatski", new Dictionary<string, string> {
                    { "Description", "Provjera pisanja na disk izvodi operacije čitanja neobrađenih podataka u različitim sektorima tvrdog diska. Provjera neće uspjeti ako nije čitljiv jedan ili više sektora." },
                    { "INSTANCE_PREFIX", "Jedinica za pohranu" },
                    { "Instructions", "Provjera pisanja na disk izvodi operacije čitanja neobrađenih podataka u različitim sektorima tvrdog diska. Provjera neće uspjeti ako nije čitljiv jedan ili više sektora." },
                    { "ToolName", "Provjera čitanja diska" },
                }},
                { "Magyar", new Dictionary<string, string> {
                    { "Description", "A lemezolvasás-ellenőrzési teszt nyersolvasási műveleteket végez különböző merevlemez-szektorokban. A teszt sikertelen lesz, ha egy vagy több szektor nem olvasható." },
                    { "INSTANCE_PREFIX", "Adattároló" },
                    { "Instructions", "A lemezolvasás-ellenőrzési teszt nyersolvasási műveleteket végez különböző merevlemez-szektorokban. A teszt sikertelen lesz, ha egy vagy több szektor nem olvasható." },
                    { "ToolName", "Lemezolvasás ellenőrzése" },
                }},
                { "Bahasa Indo", new Dictionary<string, string> {
                    { "Description", "Pengujian Verifikasi Baca Disk menjalankan operasi baca mentah pada berbagai sektor harddrive. Pengujian akan gagal jika satu atau beberapa sektor tidak dapat dibaca." },
                    { "INSTANCE_PREFIX", "Penyimpanan" },
                    { "Instructions", "Pengujian Verifikasi Baca Disk menjalankan operasi baca mentah pada berbagai sektor harddrive. Pengujian akan gagal jika satu atau beberapa sektor tidak dapat dibaca." },
                    { "ToolName", "Verifikasi Baca Disk" },
                }},
                { "Italiano", new Dictionary<string, string> {
                    { "Description", "Il Test di verifica lettura disco esegue alcune operazioni di lettura dei dati non elaborati su vari settori del disco rigido. Se uno o più settori non risultano leggibili, il test non riesce." },
                    { "INSTANCE_PREFIX", "Archiviazione" },
                    { "Instructions", "Il Test di verifica lettura disco esegue alcune operazioni di lettura dei dati non elaborati su vari settori del disco rigido. Se uno o più settori non risultano leggibili, il test non riesce." },
                    { "ToolName", "Test di verifica lettura disco" },
                }},
                { "日本語", new Dictionary<string, string> {
                    { "Description", "ディスク読み取り確認テストでは、ハード ドライブのさまざまなセクターで未加工のデータの読み取りを実行します。1つまたは複数のセクターが読み取れない場合、このテストは失敗します。" },
                    { "INSTANCE_PREFIX", "ストレージ" },
                    { "Instructions", "ディスク読み取り確認テストでは、ハード ドライブのさまざまなセクターで未加工のデータの読み取りを実行します。1つまたは複数のセクターが読み取れない場合、このテストは失敗します。" },
                    { "ToolName", "ディスク読み取り確認" },
                }},
                { "한국어", new Dictionary<string, string> {
                    { "Description", "디스크 읽기 확인 테스트에서는 다양한 하드 드라이브 섹터에서 원시 읽기 작업을 수행합니다. 하나 이상의 섹터를 읽을 수 없는 경우 테스트가 실패합니다." },
                    { "INSTANCE_PREFIX", "저장소" },
                    { "Instructions", "디스크 읽기 확인 테스트에서는 다양한 하드 드라이브 섹터에서 원시 읽기 작업을 수행합니다. 하나 이상의 섹터를 읽을 수 없는 경우 테스트가 실패합니다." },
                    { "ToolName", "디스크 읽기 확인" },
                }},
                { "Lietuvių kalba", new Dictionary<string, string> {
                    { "Description", "Disko skaitymo patikros metu įvairiose standžiojo disko srityse atliekamos neapdorotų duomenų skaitymo operacijos. Patikra nepavyks, jei viena arba daugiau sričių bus neįskaitomos." },
                    { "INSTANCE_PREFIX", "Saugojimo laikmena" },
                    { "Instructions", "Disko skaitymo patikros metu įvairiose standžiojo disko srityse atliekamos neapdorotų duomenų skaitymo operacijos. Patikra nepavyks, jei viena arba daugiau sričių bus neįskaitomos." },
                    { "ToolName", "Disko skaitymo patikra" },
                }},
                { "Latviešu valoda", new Dictionary<string, string> {
                    { "Description", "Diska lasāmības testā tiek veiktas lasīšanas darbības vairākos cietā diska sektoros. Šis tests netiek izturēts, ja viens vai vairāki sektori nav lasāmi." },
                    { "INSTANCE_PREFIX", "Krātuve" },
                    { "Instructions", "Diska lasāmības testā tiek veiktas lasīšanas darbības vairākos cietā diska sektoros. Šis tests netiek izturēts, ja viens vai vairāki sektori nav lasāmi." },
                    { "ToolName", "Diska lasāmības tests" },
                }},
                { "Nederlands", new Dictionary<string, string> {
                    { "Description", "De verificatietest schijf lezen voert ruwe leesbewerkingen uit op verschillende sectoren van de harde schijf. De test is mislukt als een of meer sectoren niet leesbaar zijn." },
                    { "INSTANCE_PREFIX", "Opslagmedium" },
                    { "Instructions", "De verificatietest schijf lezen voert ruwe leesbewerkingen uit op verschillende sectoren van de harde schijf. De test is mislukt als een of meer sectoren niet leesbaar zijn." },
                    { "ToolName", "Verificatie schijf lezen" },
                }},
                { "Norsk", new Dictionary<string, string> {
                    { "Description", "Disklesingstesten utfører leseoperasjoner på diverse harddisksektorer. Testen vil ikke bli godkjent dersom en eller flere sektorer ikke kan leses." },
                    { "INSTANCE_PREFIX", "Lagringsplass" },
                    { "Instructions", "Disklesingstesten utfører leseoperasjoner på diverse harddisksektorer. Testen vil ikke bli godkjent dersom en eller flere sektorer ikke kan leses." },
                    { "ToolName", "Disklesingstest" },
                }},
                { "Polski", new Dictionary<string, string> {
                    { "Description", "Test weryfikacji odczytu dysku przeprowadza bezpośrednie operacje na różnych sektorach dysku twardego. Test zakończy się niepowodzeniem, jeśli co najmniej jeden z sektorów będzie nieczytelny." },
                    { "INSTANCE_PREFIX", "Pamięć masowa" },
                    { "Instructions", "Test weryfikacji odczytu dysku przeprowadza bezpośrednie operacje na różnych sektorach dysku twardego. Test zakończy się niepowodzeniem, jeśli co najmniej jeden z sektorów będzie nieczytelny." },
                    { "ToolName", "Weryfikacja odczytu dysku" },
                }},
                { "Português (Brasil)", new Dictionary<string, string> {
                    { "Description", "O teste de verificação de leitura do disco realiza operações de leitura bruta em diversos setores da unidade de disco rígido. O teste apresentará falha se um ou mais setores não puderem ser lidos." },
                    { "INSTANCE_PREFIX", "Armazenamento" },
                    { "Instructions", "O teste de verificação de leitura do disco realiza operações de leitura bruta em diversos setores da unidade de disco rígido. O teste apresentará falha se um ou mais setores não puderem ser lidos." },
                    { "ToolName", "Verificação de leitura de disco" },
                }},
                { "Português (Portugal)", new Dictionary<string, string> {
                    { "Description", "O Teste de Verificação de Leitura de Disco Rígido efetua operações de leitura em bruto em vários sectores da unidade de disco rígido. O teste irá falhar se um ou mais sectores não forem legíveis." },
                    { "INSTANCE_PREFIX", "Armazenamento" },
                    { "Instructions", "O Teste de Verificação de Leitura de Disco Rígido efetua operações de leitura em bruto em vários sectores da unidade de disco rígido. O teste irá falhar se um ou mais sectores não forem legíveis." },
                    { "ToolName", "Verificação de Leitura de Disco Rígido" },
                }},
                { "Română", new Dictionary<string, string> {
                    { "Description", "Testul Verificare citire disc efectuează operaţii de citire brută pe diferite sectoare ale unităţii de disc. Testul nu va reuşi dacă unul sau mai multe sectoare nu pot fi citite." },
                    { "INSTANCE_PREFIX", "Stocare" },
                    { "Instructions", "Testul Verificare citire disc efectuează operaţii de citire brută pe diferite sectoare ale unităţii de disc. Testul nu va reuşi dacă unul sau mai multe sectoare nu pot fi citite." },
                    { "ToolName", "Verificare citire disc" },
                }},
                { "Русский", new Dictionary<string, string> {
                    { "Description", "Во время проверки диска на ошибки выполняются операции чтения различных секторов жесткого диска. Если хотя бы один сектор окажется нечитаемым, тест завершится неудачно." },
                    { "INSTANCE_PREFIX", "Хранилище" },
                    { "Instructions", "Во время проверки диска на ошибки выполняются операции чтения различных секторов жесткого диска. Если хотя бы один сектор окажется нечитаемым, тест завершится неудачно." },
                    { "ToolName", "Проверка диска на ошибки" },
                }},
                { "Slovenčina", new Dictionary<string, string> {
                    { "Description", "Test Overenie čítania z disku vykoná operácie nespracovaného čítania v rôznych sektoroch pevného disku. Ak z niektorých sektorov nemožno čítať, test zlyhá." },
                    { "INSTANCE_PREFIX", "Ukladacie zariadenie" },
                    { "Instructions", "Test Overenie čítania z disku vykoná operácie nespracovaného čítania v rôznych sektoroch pevného disku. Ak z niektorých sektorov nemožno čítať, test zlyhá." },
                    { "ToolName", "Overenie čítania z disku" },
                }},
                { "Slovenščina", new Dictionary<string, string> {
                    { "Description", "Preizkus branja trdega diska izvede operacije neobdelanega branja na različnih sektorjih trdega diska. Če enega ali več sektorjev ni mogoče prebrati, preizkus ne uspe." },
                    { "INSTANCE_PREFIX", "Shranjevalna naprava" },
                    { "Instructions", "Preizkus branja trdega diska izvede operacije neobdelanega branja na različnih sektorjih trdega diska. Če enega ali več sektorjev ni mogoče prebrati, preizkus ne uspe." },
                    { "ToolName", "Preverjanje branja diska" },
                }},
                { "Srpski", new Dictionary<string, string> {
                    { "Description", "Test za proveru čitanja sa diska vrši sirove operacije čitanja sa različitih sektora čvrstog diska. Test neće uspeti ako su neki sektori nečitljivi." },
                    { "INSTANCE_PREFIX", "Skladištenje" },
                    { "Instructions", "Test za proveru čitanja sa diska vrši sirove operacije čitanja sa različitih sektora čvrstog diska. Test neće uspeti ako su neki sektori nečitljivi." },
                    { "ToolName", "Provera čitanja sa diska" },
                }},
                { "Svenska", new Dictionary<string, string> {
                    { "Description", "Vid diskläsningstestet körs rådataåtgärder på olika hårddisksektorer. Testet misslyckas om en eller flera sektorer inte kan läsas." },
                    { "INSTANCE_PREFIX", "Lagring" },
                    { "Instructions", "Vid diskläsningstestet körs rådataåtgärder på olika hårddisksektorer. Testet misslyckas om en eller flera sektorer inte kan läsas." },
                    { "ToolName", "Diskläsningstest" },
                }},
                { "ภาษาไทย", new Dictionary<string, string> {
                    { "Description", "การทดสอบการตรวจสอบการอ่านดิสก์ จะดำเนินการอ่านค่าแบบรอว์บนเซคเตอร์ต่าง ๆ ของฮาร์ดไดรฟ์ การทดสอบจะล้มเหลวหากมีอย่างน้อยหนึ่งเซคเตอร์ที่ไม่สามารถอ่านค่าได้" },
                    { "INSTANCE_PREFIX", "อุปกรณ์จัดเก็บข้อมูล" },
                    { "Instructions", "การทดสอบการตรวจสอบการอ่านดิสก์ จะดำเนินการอ่านค่าแบบรอว์บนเซคเตอร์ต่าง ๆ ของฮาร์ดไดรฟ์ การทดสอบจะล้มเหลวหากมีอย่างน้อยหนึ่งเซคเตอร์ที่ไม่สามารถอ่านค่าได้" },
                    { "ToolName", "การตรวจสอบการอ่านดิสก์" },
                }},
                { "Türkçe", new Dictionary<string, string> {
                    { "Description", "Disk Okuma Doğrulaması Testinde çeşitli sabit disk bölümlerinde ham okuma işlemleri gerçekleştirilir. Bir veya daha fazla sektör okunamıyorsa test başarısız olacaktır." },
                    { "INSTANCE_PREFIX", "Depo" },
                    { "Instructions", "Disk Okuma Doğrulaması Testinde çeşitli sabit disk bölümlerinde ham okuma işlemleri gerçekleştirilir. Bir veya daha fazla sektör okunamıyorsa test başarısız olacaktır." },
                    { "ToolName", "Disk Okuma Doğrulaması" },
                }},
                { "Українська", new Dictionary<string, string> {
                    { "Description", "Під час перевірки диска на помилки виконуються операції читання різних секторів жорсткого диска. Якщо хоча б один сектор виявиться недоступним для читання, тест завершиться невдало." },
                    { "INSTANCE_PREFIX", "Сховище" },
                    { "Instructions", "Під час перевірки диска на помилки виконуються операції читання різних секторів жорсткого диска. Якщо хоча б один сектор виявиться недоступним для читання, тест завершиться невдало." },
                    { "ToolName", "Перевірка диска на помилки" },
                }},
                { "繁體中文", new Dictionary<string, string> {
                    { "Description", "「磁碟讀取驗證測試」會在各個硬碟磁區上執行原始讀取作業。 如果一或多個磁區無法讀取，測試將會失敗。" },
                    { "INSTANCE_PREFIX", "儲存區" },
                    { "Instructions", "「磁碟讀取驗證測試」會在各個硬碟磁區上執行原始讀取作業。 如果一或多個磁區無法讀取，測試將會失敗。" },
                    { "ToolName", "磁碟讀取驗證" },
                }},
                { "简体中文", new Dictionary<string, string> {
                    { "Description", "“磁盘读取验证测试”针对各个硬盘驱动器扇区执行原始读取操作。 如果一个或多个扇区不可读，此测试将失败。" },
                    { "INSTANCE_PREFIX", "存储器" },
                    { "Instructions", "“磁盘读取验证测试”针对各个硬盘驱动器扇区执行原始读取操作。 如果一个或多个扇区不可读，此测试将失败。" },
                    { "ToolName", "磁盘读取验证" },
                }},
            };

            /// <summary>
            /// Binds to an outside context, so a language change on it takes effect on the next
            /// property read.
            /// </summary>
            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }

            /// <summary>
            /// Uses the private InvariantContext, pinning the language to English.
            /// </summary>
            public LocalizedContent()
            {
                Localize = new InvariantContext();
            }
            
            /// <summary>
            /// Each of these getters throws KeyNotFoundException when Language is not an outer
            /// table key.
            /// </summary>
            public string Description {
                get { return content[Localize.Language]["Description"]; }
            }

            public string INSTANCE_PREFIX {
                get { return content[Localize.Language]["INSTANCE_PREFIX"]; }
            }

            public string Instructions {
                get { return content[Localize.Language]["Instructions"]; }
            }

            public string ToolName {
                get { return content[Localize.Language]["ToolName"]; }
            }

            /// <summary>
            /// Fixed context for invariant content. Language reads as English, text is
            /// left-to-right, and the LanguageChanged accessors ignore subscribers, so no change is
            /// ever announced.
            /// </summary>
            private class InvariantContext : ILocalizeContext
            {
                public bool IsRTL => false;
                public string Language
                {
                    get => "English";
                    set => Language = value;
                }

                event System.ComponentModel.PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
            }
        }
    }
}
