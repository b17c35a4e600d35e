// Part of the SureCheck host (093): registers and removes the "dorlabex:" URL protocol that
// launches this executable (Commands, -register / -unregister). The command line the protocol
// runs is parsed by WelroLia.CommandLine ("dorlabex://...").
using System;
using Microsoft.Win32;
using ToolFrameworkPackage;

namespace SureCheck
{
    public class CustomProtocol
    {
        private const string Scheme = "dorlabex";

        /// <summary>
        /// Writes HKEY_CLASSES_ROOT\dorlabex with its "URL Protocol" marker and the open command
        /// "exe" "%1". False when the registry cannot be written.
        /// </summary>
        public bool RegisterUrlProtocol()
        {
            try
            {
                using var key = Registry.ClassesRoot.CreateSubKey(Scheme);
                key.SetValue(string.Empty, $"URL:{Scheme} Protocol");
                key.SetValue("URL Protocol", string.Empty);
                using var command = key.CreateSubKey(@"shell\open\command");
                command.SetValue(string.Empty, $"\"{Environment.ProcessPath}\" \"%1\"");
                return true;
            }
            catch (Exception ex)
            {
                TextLogging.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Removes HKEY_CLASSES_ROOT\dorlabex; an absent key counts as removed.
        /// </summary>
        public bool UnregisterUrlProtocol()
        {
            try
            {
                Registry.ClassesRoot.DeleteSubKeyTree(Scheme, false);
                return true;
            }
            catch (Exception ex)
            {
                TextLogging.Error(ex);
                return false;
            }
        }
    }
}
