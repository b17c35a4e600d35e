using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;

namespace ToolFrameworkPackage
{
    public static class ToolUtilities
    {
        /// <summary>
        /// Read a string resource file from a specified assembly.
        /// </summary>
        /// <param name="a">The assembly that contains the file.</param>
        /// <param name="file">Name of the file to read.</param>
        /// <returns>The contents of the file, or an empty string if not found.</returns>
        public static string ExtractResource(Assembly a, string file)
        {
            if (a == null) { throw new ArgumentException(); }
            if (file == null) { throw new ArgumentException(); }
            // Resource names carry a namespace prefix, so the match is by substring on "." plus
            // the name; the first match wins if several names contain it.
            var resource = a.GetManifestResourceNames().Where(b => b.Contains("." + file)).FirstOrDefault();
            // A missing resource gives an empty string here, while ReadBase64String returns null
            // in the same case.
            if (resource == null) { return string.Empty; }

            using (StreamReader reader = new StreamReader(a.GetManifestResourceStream(resource)))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Reads a whole embedded resource into memory and returns it as Base64; returns null when
        /// no resource name contains "." plus the file name.
        /// </summary>
        public static string ReadBase64String(Assembly assembly, string file)
        {
            string resources = assembly.GetManifestResourceNames()
                .Where(b => b.Contains("." + file))
                .FirstOrDefault();
            if (resources == null)
            {
                return null;
            }

            // The resource stream is not disposed here.
            Stream resourceStream = assembly.GetManifestResourceStream(resources);
            byte[] buffer = new byte[16384];
            using (MemoryStream memoryStream = new MemoryStream())
            {
                int bytes;
                while ((bytes = resourceStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    memoryStream.Write(buffer, 0, bytes);
                }
                return Convert.ToBase64String(memoryStream.ToArray());
            }
        }

        /// <summary>
        /// Read a string and extract zip resource files from a specified assembly and write the extracted files to the workingDirectory directory.
        /// </summary>
        /// <param name="a">The assembly that contains the file.</param>
        /// <param name="workingDirectory">The directory where extracted files to be written.</param>
        public static void ExtractResourceFiles(Assembly a, string workingDirectory)
        {
            if (a == null) { throw new ArgumentException(); }
            if (workingDirectory == null || workingDirectory.Length == 0) { throw new ArgumentException(); }

            // A working directory whose path contains ".resources" in any case is deleted with all
            // its content before extraction; the delete is skipped when it does not exist yet.
            if (workingDirectory.ToLower().Contains(".resources") && Directory.Exists(workingDirectory))
            {
                Directory.Delete(workingDirectory, true);
            }

            if (!Directory.Exists(workingDirectory))
            {
                Directory.CreateDirectory(workingDirectory);
            }

            foreach (string resource in a.GetManifestResourceNames())
            {
                // Only resources not ending in ".resources" are taken, and of those only the ones
                // whose name after the last ".resources" ends in ".zip"; when ".resources" is
                // absent, LastIndexOf gives -1 and the whole name from index 9 is checked.
                if (!resource.EndsWith(".resources", StringComparison.OrdinalIgnoreCase))
                    if (resource.Substring(resource.LastIndexOf(".resources", StringComparison.OrdinalIgnoreCase) + ".resources".Count()).EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
                    {
                        using (Stream stream = a.GetManifestResourceStream(resource))
                        {
                            using (ZipArchive archive = new ZipArchive(stream))
                            {
                                foreach (var file in archive.Entries)
                                {
                                    // For a top-level entry GetDirectoryName gives an empty
                                    // string, so no folder is made for it.
                                    string directory = Path.GetDirectoryName(file.FullName);
                                    if (directory.Length > 0)
                                    {
                                        Directory.CreateDirectory(Path.Combine(workingDirectory, directory));
                                    }
                                    // Entries ending in a separator are folder entries with an
                                    // empty file name; they are skipped after their folder is
                                    // created.
                                    if (Path.GetFileName(file.FullName).Length > 0)
                                    {
                                        // Existing files are overwritten, so repeated runs replace
                                        // earlier output.
                                        file.ExtractToFile(Path.Combine(workingDirectory, file.FullName), true);
                                    }
                                }
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// Extract zip stream or zip resources from one zip file from a specified assembly and copy the files
        /// folders in the zip stream or file to the workingDirectory directory.
        /// </summary>
        /// <param name="assembly">The name of the assembly to read.</param>
        /// <param name="fileName">The name of the zip resource file to read.</param>
        /// <param name="workingDirectory">The directory where content in the zip resource file to be exported to.</param>
        public static void ExtractZipResourceFile(Assembly assembly, string fileName, string workingDirectory)
        {
            if (assembly == null) { throw new ArgumentException("Assembly cannot be null"); }
            if (string.IsNullOrEmpty(workingDirectory)) { throw new ArgumentException("workingDirectory cannot be null"); }
            if (string.IsNullOrEmpty(fileName) || !fileName.EndsWith(".zip", StringComparison.OrdinalIgnoreCase)) { throw new ArgumentException("FileName should exist and extenstion should be .zip"); }

            // Only the folder named after the zip, as in "tools.zip" giving "tools", is cleared;
            // the entries themselves are extracted relative to workingDirectory, not into that
            // folder.
            string zipFolderPath = Path.Combine(workingDirectory, Path.GetFileNameWithoutExtension(fileName));
            if (Directory.Exists(zipFolderPath))
            {
                DirectoryInfo directory = new DirectoryInfo(zipFolderPath);
                directory.Delete(true);
            }

            // The match uses EndsWith with the culture-sensitive default comparison; with no
            // match, resource is null and GetManifestResourceStream throws.
            string resource = assembly.GetManifestResourceNames().Where(b => b.EndsWith(fileName)).FirstOrDefault();

            using (Stream stream = assembly.GetManifestResourceStream(resource))
            {
                using (ZipArchive archive = new ZipArchive(stream))
                {
                    foreach (var file in archive.Entries)
                    {
                        string directory = Path.GetDirectoryName(file.FullName);
                        if (directory.Length > 0)
                        {
                            Directory.CreateDirectory(Path.Combine(workingDirectory, directory));
                        }
                        if (Path.GetFileName(file.FullName).Length > 0)
                        {
                            file.ExtractToFile(Path.Combine(workingDirectory, file.FullName), true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Function to strip invalid XML characters from xml string.
        /// </summary>
        /// <param name="s">XML string</param>
        /// <returns>XML string that removes all invalid characters</returns>
        public static string StripNonValidXmlCharacters(string s)
        {
            if (string.IsNullOrEmpty(s)) return string.Empty;

            // Output never grows past the input length, since each code point is appended as at
            // most the same number of chars it came from.
            StringBuilder lStringBuilder = new StringBuilder(s.Length, s.Length);

            for (int i = 0; i < s.Length; i++)
            {
                // A lone surrogate is not a valid XML character, so it is skipped before
                // ConvertToUtf32, which would throw on it.
                if (char.IsSurrogate(s[i]) && !char.IsSurrogatePair(s, i))
                {
                    continue;
                }
                int codepoint = char.ConvertToUtf32(s, i);
                // skip ampersand
                if (codepoint == 0x26)
                {
                    continue;
                }
                // allow extended code points using surrogate pairs
                // https://www.w3.org/TR/xml/#charsets
                if (codepoint == 0x09       // HT tab
                 || codepoint == 0x0A       // new line
                 || codepoint == 0x0D       // carriage return
                 || (codepoint >= 0x20
                        && codepoint <= 0xD7FF)        // other valid characters
                 || (codepoint >= 0xE000
                        && codepoint <= 0xFFFD)        // other valid characters
                 || (codepoint >= 0x10000
                        && codepoint <= 0x10FFFF))     // other valid characters
                {
                    lStringBuilder.Append(char.ConvertFromUtf32(codepoint));
                }
                // A code point above 0xFFFF came from a surrogate pair, so the low surrogate at i
                // + 1 is skipped to avoid reading it again.
                if (codepoint > 0xFFFF)
                {
                    i++;
                }
            }
            return lStringBuilder.ToString();
        }

        /// <summary>
        /// Function to check if the current process is 64 bit.
        /// </summary>
        /// <returns>True if the process is 64 bit</returns>
        public static bool Is64bitOperatingSystem()
        {
            // This reports the pointer size of the running process, so a 32-bit process on a
            // 64-bit system returns false.
            return IntPtr.Size == 8;
        }

        /// <summary>
        /// Function to check if the current process is 32 bit.
        /// </summary>
        /// <returns>True if the process is 32 bit</returns>
        public static bool Is32bitOperatingSystem()
        {
            return IntPtr.Size == 4;
        }

        /// <summary>
        /// create a new temporary directory in tempPath
        /// </summary>
        /// <returns>path to the new directory or an empty string if failed to create</returns>
        public static string GetTemporaryDirectory()
        {
            try
            {
                // GetRandomFileName gives an 8.3 style name, so a clash with an existing folder is
                // unlikely; CreateDirectory would just reuse one that exists.
                string tempPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                Directory.CreateDirectory(tempPath);
                return tempPath;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Safely read all text from a file
        /// </summary>
        /// <param name="path"> the path to read </param>
        /// <returns>the text command could be empty</returns>
        public static string WriteSafeReadAllText(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    // FileShare.ReadWrite lets the file be read while another process still has it
                    // open for writing.
                    using (StreamReader streamReader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    {
                        return streamReader.ReadToEnd();
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Copies from the current position of input to its end in 8 KB blocks; neither stream is
        /// flushed, rewound or disposed.
        /// </summary>
        public static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[8192];
            int bytesRead;
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }

    }
}
