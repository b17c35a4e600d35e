/*
 * Mounts a volume onto a free drive letter on first use and gives file, directory and disk-check
 * access relative to that mount. Each file and disk member first calls EnsureMounted, which
 * queries WMI logical disks, takes the first allowed letter not in use and runs a program from the
 * system directory; mountPoint is set only if that run succeeds. Full paths are built as
 * mountPoint plus a separator string plus the caller's relative path. Dispose runs the same
 * program with another argument to unmount.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ToolFrameworkPackage.Wmi;

namespace ToolFrameworkPackage
{
    public class SystemMountPoint : IDisposable
    {
        private string mountPoint;
        /// <summary>
        /// A null path or a failed mount gives false instead of an exception, and the exists check
        /// itself never throws.
        /// </summary>
        public bool FileExists(string path) => path != null && EnsureMounted() && File.Exists(mountPoint + ary.auo.au() + path);
        public bool DirectoryExists(string path) => path != null && EnsureMounted() && Directory.Exists(mountPoint + ary.auo.au() + path);
        /// <summary>
        /// Only bare file names from the top directory are returned. A null path or a failed mount
        /// gives an empty list.
        /// </summary>
        public List<string> GetFiles(string path, string pattern) => path != null && EnsureMounted() ? Directory.GetFiles(mountPoint + ary.auo.au() + path, pattern, SearchOption.TopDirectoryOnly).Select(Path.GetFileName).ToList() : new List<string>();
        /// <summary>
        /// When the path is null or mounting fails, the fixed string from ary.auo.ax is returned in
        /// place of file content.
        /// </summary>
        public string ReadAllText(string path) => path != null && EnsureMounted() ? File.ReadAllText(mountPoint + ary.auo.au() + path) : ary.auo.ax();
        public string ReadAllText(string path, Encoding encoding) => path != null && EnsureMounted() ? File.ReadAllText(mountPoint + ary.auo.au() + path, encoding) : ary.auo.ax();
        /// <summary>
        /// DateTime.MaxValue is the result when no mount is available, so callers can tell it apart
        /// from a real creation time.
        /// </summary>
        public System.DateTime GetCreationTime(string path) => path != null && EnsureMounted() ? File.GetCreationTime(mountPoint + ary.auo.au() + path) : System.DateTime.MaxValue;
        /// <summary>
        /// The fallback is a one-element array holding the same string that ReadAllText returns on
        /// failure, not an empty array.
        /// </summary>
        public string[] ReadAllLines(string path, Encoding encoding) => path != null && EnsureMounted() ? File.ReadAllLines(mountPoint + ary.auo.au() + path, encoding) : new[] { ary.auo.ax() };
        public string[] ReadAllLines(string path) => path != null && EnsureMounted() ? File.ReadAllLines(mountPoint + ary.auo.au() + path) : new[] { ary.auo.ax() };
        /// <summary>
        /// Any exception from the delete is swallowed, so a missing or locked file is silently left
        /// as is.
        /// </summary>
        public void Delete(string path)
        {
            try { if (path != null && EnsureMounted()) File.Delete(mountPoint + ary.auo.au() + path); }
            catch { /* ignored */ }
        }

        /// <summary>
        /// Nothing is written when the path is null or mounting fails. Unlike Delete, IO exceptions
        /// reach the caller.
        /// </summary>
        public void WriteAllText(string path, string content)
        {
            if(path != null && EnsureMounted())
                File.WriteAllText(mountPoint + ary.auo.au() + path, content);
        }

        /// <summary>
        /// Returns 3 when no mount can be made or no logical disk has a Name equal to mountPoint;
        /// otherwise it returns the value from the disk's Chkdsk call.
        /// </summary>
        public uint WmiChkdsk()
        {
            if (!EnsureMounted() || mountPoint == null)
                return 3u;
            var result = Win32_LogicalDisk.Get()?.Where(b => b.Name.Equals(mountPoint)).FirstOrDefault();
            if (result == null)
                return 3u;
            return result.Chkdsk(false, false, true, false, false, false);
        }

        #region utility
        /// <summary>
        /// Candidates are tried in list order, and only letters from this list are ever used.
        /// </summary>
        private readonly List<string> allowedDriveLetters = new List<string>() { ary.auo.ew(), ary.auo.eX(), ary.auo.ex(), ary.auo.eY(), ary.auo.ey(), ary.auo.eZ(), ary.auo.ez(), ary.auo.FA(), ary.auo.Fa(), ary.auo.FB(), ary.auo.Fb(), ary.auo.FC(), ary.auo.Fc(), ary.auo.FD(), ary.auo.Fd() };
        private bool IsMounted => mountPoint != null;
        
        private string FindAvailableMountPoint()
        {
            var allUsedPartitions = Win32_LogicalDisk.Get()?.Select(b => b.Name).ToList() ?? new List<string>();
            // Returns null when WMI gives no disks at all, so EnsureMounted gives up rather than
            // pick a letter without knowing which are taken.
            return allUsedPartitions.Any() ? allowedDriveLetters.Except(allUsedPartitions).FirstOrDefault() : null;
        }


        private bool EnsureMounted()
        {
            if (IsMounted) return true;
            var mp = FindAvailableMountPoint();
            if(mp == null) return false;
            // The letter is kept only on success, so a failed run leaves the object unmounted and
            // the next call tries again.
            if (ProcessTools.TryRun(Environment.SystemDirectory + ary.auo.eV() , mp + ary.auo.ev(), out string _))
            {
                mountPoint = mp;
                return true;
            }

            return false;
        }

        private void Unmount()
        {
            if (!IsMounted) return;
            if (ProcessTools.TryRun(Environment.SystemDirectory + ary.auo.eV(), mountPoint + ary.auo.eW(), out string _))
            {
                mountPoint = null;
            }
        }

        public void Dispose()
        {
            // mountPoint is cleared even if the unmount run failed, so later calls will try to
            // mount again.
            Unmount(); mountPoint = null;
        }
        #endregion
    }
}
