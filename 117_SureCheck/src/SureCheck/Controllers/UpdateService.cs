/*
 * Exposes three Windows driver and update actions: two run PowerShell scripts stored as resources,
 * and one opens the Windows Update settings page.
 */
using System.Collections.Generic;
using SureCheckServer.Controllers;
using ToolFrameworkPackage;

namespace SureCheck.Controllers
{
   public class UpdateService
   {
      /// <summary>
      /// As an iterator, the script runs only when the result is enumerated, and again on every new
      /// enumeration.
      /// </summary>
      public static IEnumerable<DriverInformation> GetMissingDrivers()
      {
         string commands = SureCheckServer.Properties.Resources.GetMissingDrivers;
         IEnumerable<Dictionary<string, string>> missingDrivers =
            ProcessPowerShellTools.RunScript(commands);
         foreach (Dictionary<string, string> missingDriver in missingDrivers)
         {
            // Rows without a "DriverModel" key are skipped, not passed to DriverInformation.
            if(missingDriver.ContainsKey("DriverModel"))
            yield return new DriverInformation(missingDriver);
         }
      }

      public static void UpdateDrivers()
      {
         string commands = SureCheckServer.Properties.Resources.UpdateDrivers;
         // The rows the script returns are ignored.
         ProcessPowerShellTools.RunScript(commands);
      }

      public static void WindowsUpdate()
      {
         ProcessTools.Start("/C start ms-settings:windowsupdate-options");
      }

   }

}
