/*
 * Reads three warranty values for one serial number from a key under HKEY_LOCAL_MACHINE once, at
 * construction, and exposes them through read-only properties that turn empty strings into null.
 * Lookup failures are logged, not thrown, so callers see null for any value that could not be
 * read.
 */
using Microsoft.Win32;
using System;
using IXVEVO.SupportFramework.Common.Utilities;

namespace HPWPD.Utils
{
    class WarrantyUtil
    {
        #region Public methods

        public WarrantyUtil(string serialNumber)
        {
            // All reading happens here, so the properties below never touch the registry again and
            // later registry changes are not seen by this instance.
            RetrieveWarrantyInfo(serialNumber);
        }
        #endregion

        #region Public properties
        public string WSD
        {
            get {
                    if (String.IsNullOrEmpty(_WSD))
                        return null;

                    return _WSD;

                }
        }

        public string WED
        {
            get
            {
                    if (String.IsNullOrEmpty(_WED))
                        return null;

                    return _WED;
            }
        }
      
        public string CED
        {
            get
            {
               
                    if (String.IsNullOrEmpty(_CED))
                        return null;

                    return _CED;
                
            }
        }
     
#endregion

        #region Internal methods

        private void RetrieveWarrantyInfo(string serialNumber)
        {
            try
            {
                RegistryKey dordalioWarrantyInfo = Registry.LocalMachine.OpenSubKey(CommonUtils.WarrantyRegPath + serialNumber);
                if (dordalioWarrantyInfo == null)
                    return;

                // Values are read in this order, and a value that is not a string makes its cast
                // throw. The catch logs it, the values already read stay set, and the rest remain
                // null.
                _WSD = (string)dordalioWarrantyInfo.GetValue("WSD", null);
                _WED = (string)dordalioWarrantyInfo.GetValue("WED", null);
                _CED = (string)dordalioWarrantyInfo.GetValue("CED", null);

            }
            catch (Exception ex)
            {
                if (DebugLog.IsDebug)
                    DebugLog.LogDebugMessage("WarrantyUtil - RetrieveWarrantyInfo() - Exception: " + ex.Message);

            }
        }

        #endregion

        #region Data members
        string _WSD;
        string _WED;
        string _CED;
        #endregion

    }
}
