/*
 * Extracts an embedded DLL resource that matches the process bitness into the running executable's
 * folder, and deletes it on dispose. The outer class picks the 32- or 64-bit file name and passes
 * it to a nested helper. The helper removes any existing file, streams the resource to disk, and
 * is marked valid only if the file then exists. Dispose forwards to the helper, which deletes the
 * file and ignores errors.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace IXVEVO.ClientManagement
{
    /// <summary>
    /// This class copies the DFMBIOS library from the embedded resource to the directory of the current process executable to use it
    /// </summary>
    internal class DfmbiosLoader : IDisposable
    {
        private Process proc = Process.GetCurrentProcess();

        private _DllLoader loader;

        public DfmbiosLoader()
        {
            var path = Path.GetDirectoryName(proc.MainModule.FileName);
            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so the chosen file
            // follows the running bitness.
            if (IntPtr.Size == 4)
            {
                loader = new _DllLoader(path, @"dfmbios32.dll");
            }
            else
            {
                loader = new _DllLoader(path, @"dfmbios64.dll");
            }

            // A failed copy only prints a message, and construction still succeeds.
            if (!loader.IsValid)
            {
                Console.WriteLine("Failed to copy dfmbios DLL.");
            }
        }

        public void DumpDll()
        {
            // Lists loaded modules whose names start with "dfmbios", which shows whether the
            // copied file was actually loaded.
            foreach (ProcessModule m in proc.Modules)
            {
                if (m.ModuleName.StartsWith("dfmbios"))
                    System.Console.WriteLine("Module name: " + m.ModuleName);
            }
        }

        public void Dispose()
        {
            loader?.Dispose();
        }

        private class _DllLoader : IDisposable
        {
            private string dllPath;
            public bool IsValid { get; private set; }

            public _DllLoader(string dirName, string dllName)
            {
                dllPath = Path.Combine(dirName, dllName);
                // An existing copy is deleted first so the resource replaces it, and an exception
                // from that delete escapes the constructor.
                if (!string.IsNullOrEmpty(this.dllPath) && File.Exists(this.dllPath))
                {
                    File.Delete(this.dllPath);
                }
                CopyDllToDisk(dllPath, dllName);
                // IsValid shows only that a file exists at the path, not that the copy finished.
                if (File.Exists(this.dllPath))
                {
                    this.IsValid = true;
                }
            }

            void CopyDllToDisk(string dllPath, string dllName)
            {
                // Takes the first resource name that ends with the file name, because manifest
                // names carry a prefix. With no match, nothing is written.
                var key = this.GetType().Assembly.GetManifestResourceNames().Where(n => n.EndsWith(dllName)).FirstOrDefault();
                if (string.IsNullOrEmpty(key))
                {
                    return;
                }

                using (var source = this.GetType().Assembly.GetManifestResourceStream(key))
                {
                    try
                    {
                        using (Stream dest = File.Create(dllPath))
                        {
                            byte[] buffer = new byte[4096];
                            while (true)
                            {
                                int read = source.Read(buffer, 0, 4096);
                                if (read < 1)
                                {
                                    break;
                                }

                                dest.Write(buffer, 0, read);
                            }
                        }
                    }
                    catch { }
                }
            }

            public void Dispose() 
            {
                // Deletion errors, such as a locked file, are swallowed.
                if (!string.IsNullOrEmpty(dllPath) && File.Exists(dllPath))
                {
                    try
                    {
                        File.Delete(dllPath);
                    }
                    catch { }
                }
            }
        }
    }
}
