/*
 * Small platform and file helpers: pointer-size checks, creating a uniquely named temp directory,
 * reading a file another process may hold open, and copying streams.
 */
using System;
using System.IO;
using App.Text;


namespace ToolFrameworkPackage
{
    public static class Utilities
    {
        /// <summary>
        /// Tests the running process's pointer size: 8 bytes in a 64-bit process, 4 in a 32-bit
        /// one.
        /// </summary>
        public static bool Is64bitOperatingSystem()
        {
            return IntPtr.Size == 8;
        }

        public static bool Is32bitOperatingSystem()
        {
            return IntPtr.Size == 4;
        }

        public static string GetTemporaryDirectory()
        {
            try
            {
                var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                Directory.CreateDirectory(path);
                return path;
            }
            catch (Exception e)
            {
                // On any failure, returns the StringTable.Literal18 fallback instead of a path.
                return StringTable.Literal18();
            }
        }

        public static string WriteSafeReadAllText(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    // FileShare.ReadWrite lets the read succeed while another handle has the file
                    // open for writing.
                    using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    {
                        return reader.ReadToEnd();
                    }
                }
                else
                {
                    return StringTable.Literal18();
                }
            }
            catch (Exception e)
            {
                return StringTable.Literal18();
            }
        }

        public static void CopyStream(Stream input, Stream output)
        {
            var buffer = new byte[8 * 1024];
            int read;
            // Copies from the input's current position until Read returns 0, writing only the
            // bytes read; output is neither flushed nor rewound.
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, read);
            }
        }
    }
}
