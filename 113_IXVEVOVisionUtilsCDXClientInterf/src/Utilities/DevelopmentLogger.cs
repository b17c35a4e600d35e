/*
 * Keeps development log lines in memory in a single shared instance and appends them to a text
 * file in the user's Documents folder. Lines are buffered in a concurrent stack and written once
 * more than ten have built up, or when the app domain unloads. `ConsumeLogs` takes the buffered
 * lines out instead of writing them.
 */
using System;
using System.IO;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Utilities
{
    /*
    * Class Name: DevelopmentLogger
    * Summary : Singleton logger designed specifically for development purposes.
    */
    public class DevelopmentLogger
    {
        private readonly static String LogFilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), CDXLogDefinations.Hpbridge175DevelopmentlogsTxtW175);

        private DevelopmentLogger()
        {
            // Flushes the remaining buffered lines on unload, since they are otherwise written
            // only once the count exceeds ten.
            AppDomain.CurrentDomain.DomainUnload += AppDomain_DomainUnload;
        }

        private static DevelopmentLogger? instance = null;
        private Boolean EnableLogging = true;
        private readonly ConcurrentStack<String> LogStack = new ConcurrentStack<String>();
        /// <summary>
        /// Lazily created on the first call, with no locking around the null check.
        /// </summary>
        public static DevelopmentLogger getInstance()
        {
            if (instance == null)
            {
                instance = new DevelopmentLogger();
            }
            return instance;
        }
        public void Log(String msg)
        {
            if (EnableLogging)
            {
                LogStack.Push(DateTime.Now.ToString(CDXLogDefinations.Hpbridge185DevelopmentloggerLogHlogstringStrftimeDateTimeNowToStringYyyyMmddHhMmSsFfW185) + CDXLogDefinations.Hpbridge186DevelopmentloggerLogErrorW186 + msg);
            }
            // Since the check is `> 10`, the eleventh buffered line triggers the first write.
            if (LogStack.Count() > 10)
                WriteLogs();
        }
        /// <summary>
        /// A concurrent stack enumerates newest first, so the returned list is in reverse order of
        /// logging.
        /// </summary>
        public IEnumerable<String> ConsumeLogs()
        {
            List<String>? retStackCopy = new List<string>();
            foreach (string log in this.LogStack)
            {
                retStackCopy.Add(log);
            }
            this.LogStack.Clear();
            return retStackCopy;
        }
        private void WriteLogs()
        {
            if (!EnableLogging)
            {
                return;
            }
            lock (LogStack)
            {
                try
                {
                    if (LogStack.Count == 0)
                        return;
                    var directoryPath = Path.GetDirectoryName(LogFilePath);
                    if (directoryPath != null)
                    {
                        Directory.CreateDirectory(directoryPath);
                        // Lines are appended in the stack's enumeration order, so within each
                        // batch the newest line comes first.
                        File.AppendAllLines(LogFilePath, LogStack);
                        LogStack.Clear();
                    }
                }
                catch (Exception)
                {
                    // logging failures should never crash the application
                }
            }
        }
        /// <summary>
        /// Runs during domain unload, which the constructor subscribes to.
        /// </summary>
        private void AppDomain_DomainUnload(object? sender, EventArgs e)
        {
            WriteLogs();
        }
    }
}
