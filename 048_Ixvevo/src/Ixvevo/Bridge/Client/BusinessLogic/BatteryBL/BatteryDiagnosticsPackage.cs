/*
 * Runs battery-related diagnostics and maps their raw return codes to localized, severity-tagged
 * return codes. The package's default constructor first sets the log severity through its chained
 * constructor, then overrides it from a per-user registry value, creating that key and value if
 * they are missing. Diagnostics run one at a time, and their results are collected in order. The
 * mapper loads a translation resource on first use, picks a translation key from the code's text,
 * deserializes the JSON message it gets back, and rebuilds the code as severity digit, "0" and
 * message code.
 */
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using IXVEVO.Vision.HW.Devices;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using CDXCore.Interfaces;
using CDXCore.BaseClasses;
using CDXComm = Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using System.Text.RegularExpressions;
using CDXCore;
using IXVEVO.CDX.Utils.MgrTran;
using GenCommIntf = Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Newtonsoft.Json;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL
{
    public class BatteryDiagnosticPackage : BaseDiagnosticPackage
    {
        /// <summary>
        /// The empty argument list picks this constructor over the optional-parameter one, so the
        /// chained call sets the severity to normal before the registry value can change it.
        /// </summary>
        public BatteryDiagnosticPackage():this(LoggingSeverity.normal)
        {
            Name = CommonValues.BatteryPackageName;
            Module = CommonBL.DiagnosticModule.Battery;
            RegisterReturnCodeMapper();
        }

        private void RegisterReturnCodeMapper()
        {
            // The key is opened writable because a missing severity value is written back below.
            RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(CommonValues.RegPath, true);
            if (rk == null)
            {
                Registry.CurrentUser.CreateSubKey(CommonValues.RegPath, RegistryKeyPermissionCheck.ReadWriteSubTree);
            }
            // The key is opened again because the created key's handle is not kept.
            rk = Registry.CurrentUser.OpenSubKey(CommonValues.RegPath, true);
            if (rk.GetValue(CommonValues.BattLoggingSev) == null)
            {
                // On first run the value is seeded and nothing is parsed, so the severity set by
                // the chained constructor stays in effect.
                rk.SetValue(CommonValues.BattLoggingSev, CommonValues.BattLoggingOFF);
            }
            else
            {
                LoggingSeverity loggingSeverity = LoggingSeverity.normal;
                // The stored value must be a string, or the cast throws. If parsing fails,
                // TryParse overwrites loggingSeverity with the enum's default value, which is not
                // necessarily normal.
                Enum.TryParse((string)rk.GetValue(CommonValues.BattLoggingSev), true, out loggingSeverity);
                CDXCmnData.GetInstance().LogOut.SetLogSeverity((int)loggingSeverity);
            }
        }

        public BatteryDiagnosticPackage(LoggingSeverity debugLevel = LoggingSeverity.normal)
        {
            CDXCmnData.GetInstance().LogOut.SetLogSeverity((int)debugLevel);
        }

        /// <summary>
        /// Each diagnostic is awaited before the next one starts, so results come back in input
        /// order, one per diagnostic. An empty list gives an empty result.
        /// </summary>
        public async Task<IList<BaseDiagnosticResult>> RunDiagnostics(IList<IBatteryDiagnostic> diagnostics)
        {
            IList<BaseDiagnosticResult> result = new List<BaseDiagnosticResult>();
            foreach (IBatteryDiagnostic diag in diagnostics)
            {
                BaseDiagnosticResult diagResult = await diag.RunDiagnosticAsync();
                result.Add(diagResult);
            }
            return result;
        }
        /// <summary>
        /// Runs the battery test and then the AC adapter test through the base class runner, and
        /// flattens each one's result list into a single list.
        /// </summary>
        public async Task<IList<BaseDiagnosticResult>> RunAllBatteryDiagnostics()
        {
            IList<BaseDiagnosticResult> result = new List<BaseDiagnosticResult>();
            IList<CDXComm.IDiagnostic> diagnostics = new List<CDXComm.IDiagnostic>();
            BatteryTestDiagnostic batteryTestDiagnostic = new BatteryTestDiagnostic();
            ACAdapterDiagnostic aCAdapterDiagnostic = new ACAdapterDiagnostic();
            diagnostics.Add(batteryTestDiagnostic);
            diagnostics.Add(aCAdapterDiagnostic);
          
            foreach(CDXComm.IDiagnostic diag in diagnostics)
            {
                var batteryDiagResults = await RunDiagnosticAsync(diag, null, null, CommonValues.Default);

                foreach (BaseDiagnosticResult batteryDiagResult in batteryDiagResults)
                {
                    result.Add(batteryDiagResult);
                }
            }
            return result;
        }
    }
}

namespace BatteryAdapterHelpers
{
    internal  class ReturnCodeMapper : IReturnCodeMapper
    {
        private string m_internalCode;
        bool _isInitialized = false;
        TranslationManager translationManager = new TranslationManager();
        public ReturnCodeMapper()
        {

        }
        private void InitializeReturnCodeMapper()
        {
            // If setting the resource throws, the exception is swallowed and the flag stays false,
            // so the next mapping call tries again.
            if (!_isInitialized)
            {
                try
                {
                    translationManager.LocalizedResource = "Hp.Bridge.Client.BusinessLogic.BatteryBL.Resources.ReturnCodesDisplayMessages";
                    _isInitialized = true;
                }
                catch (Exception )
                {
                }

            }
        }
          

        private CDXCore.BaseClasses.ReturnCode GetReturnCode(string returnCode)
        {
            InitializeReturnCodeMapper();
            CDXCore.BaseClasses.ReturnCode mappedReturnCode = new CDXCore.BaseClasses.ReturnCode(m_internalCode, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty);
            string displayMessage = string.Empty;
            // The BaseStatus and DataManager checks match a prefix, while Exception and
            // GenericError must match the whole string. Each special case returns early with a
            // fixed severity.
            if (Regex.IsMatch(returnCode, @"^BaseStatus"))
            {
                displayMessage = translationManager.GetDisplayMessage("InValidState");
                if (!string.IsNullOrEmpty(displayMessage))
                {
                    mappedReturnCode = DeserializeTranslationReturnCodeString(displayMessage);
                }

                if ((mappedReturnCode != null))
                {
                    mappedReturnCode.Code = getReturnCode(mappedReturnCode.Code, ReturnCodeSeverity.Error);
                }
                return mappedReturnCode;

            }
            // Data Manager Returncode
            if (Regex.IsMatch(returnCode, @"^DataManager"))
            {
                displayMessage = translationManager.GetDisplayMessage("DMErr");
                if (!string.IsNullOrEmpty(displayMessage))
                {
                    mappedReturnCode = DeserializeTranslationReturnCodeString(displayMessage);
                }

                if ((mappedReturnCode != null))
                {
                    mappedReturnCode.Code = getReturnCode(mappedReturnCode.Code, ReturnCodeSeverity.Fatal);
                }
                return mappedReturnCode;

            }

            // Exception Returncode
            if (Regex.IsMatch(returnCode, @"^Exception$"))
            {
                displayMessage = translationManager.GetDisplayMessage("EXErr");
                if (!string.IsNullOrEmpty(displayMessage))
                {
                    mappedReturnCode = DeserializeTranslationReturnCodeString(displayMessage);
                }

                if ((mappedReturnCode != null))
                {
                    mappedReturnCode.Code = getReturnCode(mappedReturnCode.Code, ReturnCodeSeverity.Fatal);
                }
                return mappedReturnCode;

            }


            // GenericError Returncode
            if (Regex.IsMatch(returnCode, @"^GenericError$"))
            {
                displayMessage = translationManager.GetDisplayMessage("GenericErr");
                if (!string.IsNullOrEmpty(displayMessage))
                {
                    mappedReturnCode = DeserializeTranslationReturnCodeString(displayMessage);
                }

                if ((mappedReturnCode != null))
                {
                    mappedReturnCode.Code = getReturnCode(mappedReturnCode.Code, ReturnCodeSeverity.Fatal);
                }
                return mappedReturnCode;

            }

            // Only the last six characters are kept, so "12345678" becomes "345678".
            if (returnCode.Length > 6)
            {
                returnCode = returnCode.ToString().Substring(returnCode.ToString().Length - 6);
            }

            // Handling negative values
            if (int.Parse(returnCode) < 0)
            {
                displayMessage = translationManager.GetDisplayMessage("EXErr");
            }
            else
            {
                displayMessage = translationManager.GetDisplayMessage($"{CDXCore.BaseClasses.DiagnosticModule.Battery}{Resources.StringTable.GetString14()}{returnCode}");
            }


            if (!string.IsNullOrEmpty(displayMessage))
            {
                mappedReturnCode = DeserializeTranslationReturnCodeString(displayMessage);
            }

            if ((mappedReturnCode != null))
            {
                // For ordinary codes, the severity comes from the translated entry's own Severity
                // field, which must be a number.
                mappedReturnCode.Code = getReturnCode(mappedReturnCode.Code, (ReturnCodeSeverity)int.Parse(mappedReturnCode.Severity));
            }

            // This is the fallback when the translation was null or getReturnCode rejected the
            // length: the generic exception entry is used with Fatal severity.
            if (mappedReturnCode == null || mappedReturnCode.Code.Length == 0 || mappedReturnCode.Code == String.Empty)
            {
                displayMessage = translationManager.GetDisplayMessage("EXErr");
                if (!string.IsNullOrEmpty(displayMessage))
                {
                    mappedReturnCode = DeserializeTranslationReturnCodeString(displayMessage);
                }

                if ((mappedReturnCode != null))
                {
                    mappedReturnCode.Code = getReturnCode(mappedReturnCode.Code, ReturnCodeSeverity.Fatal);
                }
            }

            return mappedReturnCode;
        }

        CDXCore.BaseClasses.ReturnCode DeserializeTranslationReturnCodeString(string returnCodeString)
        {
            // This is the result if the input string is empty or a non-JSON exception is
            // swallowed. JSON errors propagate to the caller instead.
            CDXCore.BaseClasses.ReturnCode parsedReturnCode = new CDXCore.BaseClasses.ReturnCode(m_internalCode, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty);
            if (!string.IsNullOrEmpty(returnCodeString))
            {
                try
                {
                    parsedReturnCode = JsonConvert.DeserializeObject<CDXCore.BaseClasses.ReturnCode>(returnCodeString);
                }
                catch (JsonException )
                {
                    throw;
                }
                catch (Exception )
                {
                }
            }
            return parsedReturnCode;
        }

        /// <summary>
        /// Builds severity number, "0", then the message code, and keeps it only if it is exactly
        /// nine characters. For example, severity value 3 and "1234567" give "301234567", while a
        /// six-character code gives an empty string.
        /// </summary>
        private string getReturnCode(string message, ReturnCodeSeverity severity)
        {
            string result = String.Empty;
          
                    result = ((int)(severity)).ToString() + "0" + message;
            if (result.Length != 9)
            {
                return String.Empty;
            }
           
            return result;
        }
        /// <summary>
        /// This is the public entry point. All mapping, including the lazy resource setup, happens
        /// in GetReturnCode.
        /// </summary>
        public CDXCore.BaseClasses.ReturnCode MapReturnCode(string returnCode)
        {
            return GetReturnCode(returnCode);
        }
    }
}
