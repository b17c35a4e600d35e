using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

using App.Resources;

using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities.ReturnCodes;

using IXVEVO.CDX.Utils.MgrTran;

using Newtonsoft.Json;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities
{
    public class CDXReturnCode
    {
        /// <summary>
        /// Code number
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Severity of return code
        /// </summary>
        public string Severity { get; set; }

        /// <summary>
        /// Return code value that WinDiag test for integration will receive
        /// </summary>
        public string WinDiagsCode { get; set; }

        /// <summary>
        /// Return code message
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Error reason description
        /// </summary>
        public string Reason { get; set; }

        /// <summary>
        /// Suggested Actions for a customer to resolve an issue
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// Code in numeric
        /// </summary>
        public int CodeAsInt
        {
            get
            {
                // Falls back to the minus-one constant when Code is empty or cannot be converted
                // to an int.
                int codeValue = ConstantUtils.Numeric.ReturnCodeValueMinusOne;
                if (this.Code != string.Empty)
                {
                    try
                    {
                        codeValue = Convert.ToInt32(this.Code);
                    }
                    catch
                    {
                        codeValue = ConstantUtils.Numeric.ReturnCodeValueMinusOne;
                    }
                }
                return codeValue;
            }
        }

    }

    /// <summary>
    /// Maps PC code to corresponding code in localized language
    /// </summary>
    public class ResourceMapper : IReturnCodeMapper
    {
        protected ReturnCodeParser m_componentList = null;
        protected ReturnCodeParser m_genericList = null;
        
        #region private members
        private bool _isInitialized = false;

        private TranslationManager translationManager = new TranslationManager();

        private string m_localcode = string.Empty;
        private readonly DiagnosticModule _module = DiagnosticModule.Undefined;
        #endregion

        /// <summary>
        /// Sets the localized resource at most once. If that throws, the flag stays false and the
        /// next call tries again.
        /// </summary>
        private void Initialize()
        {
            if(!_isInitialized)
            {
                try
                {
                    translationManager.LocalizedResource = StringTable.LocalText481();
                    _isInitialized = true;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Construct the ResourceMapper
        /// </summary>
        /// <param name="code">Error Code (eg 90000000)</param>
        /// <param name="module"></param>
        public ResourceMapper(string code, DiagnosticModule module)
        {
            m_localcode = code;
            _module = module;
        }

        /// <summary>
        /// Maps Error code -> With actual code and description
        /// </summary>
        /// <param name="codeValue"></param>
        /// <returns></returns>
        private CDXReturnCode MapCode(string codeValue)
        {
            this.Initialize();
            CDXReturnCode localcode = new CDXReturnCode();
            string descJson = string.Empty;
            // The first three pattern branches each load a fixed message key. The first is tagged
            // Pass and the next three are tagged Warning.
            if ((Regex.IsMatch(codeValue, StringTable.LocalText482())))
            {
                descJson = translationManager.GetDisplayMessage(StringTable.LocalText483());
                if (!string.IsNullOrEmpty(descJson))
                {
                    localcode = this.DeserializeReturnCodeData(descJson);
                }

                if(localcode != null)
                {
                    localcode.Code = this.GetRetrieveReturnCodeValue(localcode.Code, ReturnCodeSeverity.Pass);
                }

                return localcode;

            }
            else if (Regex.IsMatch(codeValue, StringTable.LocalText484()))
            {
                descJson = translationManager.GetDisplayMessage(StringTable.LocalText485());
                if (!string.IsNullOrEmpty(descJson))
                {
                    localcode = this.DeserializeReturnCodeData(descJson);

                }
                if (localcode != null)
                localcode.Code = this.GetRetrieveReturnCodeValue(localcode.Code, ReturnCodeSeverity.Warning);

                return localcode;
            }
            else if (Regex.IsMatch(codeValue, StringTable.LocalText486()))
            {
                descJson = translationManager.GetDisplayMessage(StringTable.LocalText487());
                if (!string.IsNullOrEmpty(descJson))
                {
                    localcode = this.DeserializeReturnCodeData(descJson);
                }
                if (localcode != null)
                localcode.Code = this.GetRetrieveReturnCodeValue(localcode.Code, ReturnCodeSeverity.Warning);

                return localcode;
            }
            else if(Regex.IsMatch(codeValue, StringTable.LocalText488()))
            {
                descJson = translationManager.GetDisplayMessage(StringTable.LocalText489());
                if (!string.IsNullOrEmpty(descJson))
                {
                    localcode = DeserializeReturnCodeData(descJson);
                }
                if (localcode != null)
                localcode.Code = GetRetrieveReturnCodeValue(localcode.Code, ReturnCodeSeverity.Warning);

                return localcode;
            }
            else
            {

                // Only the last six characters are kept. For example, "90001234" becomes "001234"
                // before it is used to build the lookup key.
                if (codeValue.Length > 6)
                {
                    codeValue = codeValue.ToString().Substring(codeValue.ToString().Length - 6);
                }

                // When PowerShell Infrastructure execution for RC7801 turned out to be FAILED, the value for RC7801 will be -1
                if (int.Parse(codeValue.ToString()) < ConstantUtils.Numeric.UInt32Zero)
                {
                    descJson = translationManager.GetDisplayMessage(StringTable.LocalText487());
                }
                else
                {
                    // The lookup key is the module name, a separator and the six-character code.
                    descJson = translationManager.GetDisplayMessage(_module + StringTable.LocalText490() + codeValue);
                }

                if (!string.IsNullOrEmpty(descJson))
                {
                    localcode = DeserializeReturnCodeData(descJson);
                }

                if (localcode != null)
                {
                    localcode.Code = this.GetRetrieveReturnCodeValue(localcode.Code, ReturnCodeSeverity.Error);
                }

                // Falls back to the warning message when the lookup gave nothing usable. Code
                // becomes empty whenever the formatted value is not nine characters long.
                if (localcode == null || localcode.Code.Length == ConstantUtils.Numeric.UInt32Zero || localcode.Code == StringTable.LocalText351())
                {
                    descJson = translationManager.GetDisplayMessage(StringTable.LocalText487());
                    if (!string.IsNullOrEmpty(descJson))
                    {
                        localcode = DeserializeReturnCodeData(descJson);
                    }
                    if (localcode != null)
                    localcode.Code = GetRetrieveReturnCodeValue(localcode.Code, ReturnCodeSeverity.Warning);
                }

                return localcode;
            }
        }

        /// <summary>
        /// Mapping DescJson to CDXReturnCode
        /// </summary>
        /// <returns></returns>
        private CDXReturnCode DeserializeReturnCodeData(string serializedData)
        {
            CDXReturnCode retCode = new CDXReturnCode();

            // If they give us any data to parse, parse it out.
            if (!string.IsNullOrEmpty(serializedData))
            {
                try
                {
                    retCode = JsonConvert.DeserializeObject<CDXReturnCode>(serializedData);
                }
                catch (JsonException)
                {
                    // JSON errors are thrown again to the caller. Every other exception is
                    // swallowed, and the empty CDXReturnCode created above is returned.
                    throw;
                }
                catch (Exception)
                {
                }
            }

            return retCode;
        }

        private string GetRetrieveReturnCodeValue(string returncode, ReturnCodeSeverity severity)
        {
            string retrieveReturnCode = StringTable.LocalText058();
            // Builds the value as the numeric severity, a separator and the code. The result must
            // be exactly nine characters, otherwise an empty string is returned.
            retrieveReturnCode = ((int)severity).ToString() + StringTable.LocalText491() + returncode;
            if (retrieveReturnCode.Length != 9)
            {
                return string.Empty;
            }
            return retrieveReturnCode;
        }

        /// <summary>
        /// Get all localized strings that matches the prefix
        /// </summary>
        /// <param name="prefix"></param>
        /// <returns></returns>
        public IDictionary<string, string> GetAllStringsThatContainPrefix(string prefix)
        {
            this.Initialize();
            IDictionary<string, string> localizedmessages = translationManager.GetMessagesThatContainPrefix(prefix);
            // Falls back to the default messages only when the localized set has no entries for
            // the prefix.
            if (localizedmessages.Count == 0)
                localizedmessages = translationManager.GetDefaultMessagesThatContainPrefix(prefix);
            return localizedmessages;
        }

        /// <summary>
        /// Exposed method which will output final Returncode object
        /// </summary>
        /// <returns>The mapped return code</returns>
        public ReturnCode MapReturnCode()
        {
            // The lookup is done on each call. The code passed to the constructor is mapped every
            // time.
            return new ReturnCode(this.MapCode(m_localcode));
        }

    }
    }
