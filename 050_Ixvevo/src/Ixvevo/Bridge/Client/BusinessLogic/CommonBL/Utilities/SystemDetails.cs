/*
 * Reads system identification strings through SMBiosHelper and turns them into family IDs, family
 * types, a product name list and a system ID. GetFamilyType chains GetFamilyID into
 * GetFamilyTypeByID, which maps each ID to a type string by exact comparison against StringTable
 * entries. Each reader blocks on the async SMBiosHelper.ReadString call inside Task.Run, so the
 * tasks it returns are already complete. GetFamilyID and GetSystemId log read failures and return
 * empty results, while GetProductName lets them propagate.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.SDKs.SmbiosSDK;
using App.Resources;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities
{
    public class SystemDetails {

        /// <summary>
        /// Get family id
        /// </summary>
        /// <returns></returns>
        public async static Task<List<String>> GetFamilyID()
        {
            // The result starts empty and stays empty if the read throws; the error is logged
            // under id 555711 and the empty list is returned.
            var families = new List<String>();
            try
            {
                IList<string> familyList = new List<string>();
                // GetAwaiter().GetResult() blocks until the read finishes and rethrows its
                // exception directly, so the catch below sees the original exception type rather
                // than an AggregateException.
                Task.Run(async () => {
                    familyList = await SMBiosHelper.ReadString(1, 26);
                }).GetAwaiter().GetResult();
                if (familyList.Count > 0)
                {
                    foreach(var item in familyList)
                    {
                        // Each entry is cut at the first occurrence of the StringTable marker and
                        // uppercased. For example, an entry "ab" + marker + "cd" becomes "AB", and
                        // an entry without the marker is uppercased whole.
                        var value = item.IndexOf(StringTable.LocalText334()) > -1 ? item.Substring(0, item.IndexOf(StringTable.LocalText334())) : item;
                        families.Add(value.ToUpper());
                    }
                }
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(555711, StringTable.LocalText492() + ex.Message);
            }

            return families;
        }

        /// <summary>
        /// Get Family type
        /// </summary>
        /// <param name="FamilyID"></param>
        /// <returns></returns>
        public static string GetFamilyTypeByID(string FamilyID)
        {
            // The first matching branch wins, and any unmatched ID gets the final fallback type,
            // so every non-null ID returns a StringTable string; several IDs share the same type.
            string systemfamily = StringTable.LocalText058();
            // string.Equals(string) compares ordinally and case-sensitively, so an uppercased ID
            // from GetFamilyID matches only text that is identical, case included. A null FamilyID
            // throws NullReferenceException here.
            if (FamilyID.Equals(StringTable.LocalText242()))
            {
                systemfamily = StringTable.LocalText243();
            }
            else if (FamilyID.Equals(StringTable.LocalText244()))
            {
                systemfamily = StringTable.LocalText245();
            }
            else if (FamilyID.Equals(StringTable.LocalText246()))
            {
                systemfamily = StringTable.LocalText245();
            }
            else if (FamilyID.Equals(StringTable.LocalText247()))
            {
                systemfamily = StringTable.LocalText245();
            }
            else if (FamilyID.Equals(StringTable.LocalText248()))
            {
                systemfamily = StringTable.LocalText245();
            }
            else if (FamilyID.Equals(StringTable.LocalText249()))
            {
                systemfamily = StringTable.LocalText250();
            }
            else if (FamilyID.Equals(StringTable.LocalText251()))
            {
                systemfamily = StringTable.LocalText252();
            }
            else if (FamilyID.Equals(StringTable.LocalText253()))
            {
                systemfamily = StringTable.LocalText252();
            }
            else if (FamilyID.Equals(StringTable.LocalText254()))
            {
                systemfamily = StringTable.LocalText252();
            }
            else if (FamilyID.Equals(StringTable.LocalText255()))
            {
                systemfamily = StringTable.LocalText256();
            }
            else if (FamilyID.Equals(StringTable.LocalText257()))
            {
                systemfamily = StringTable.LocalText245();
            }
            else if (FamilyID.Equals(StringTable.LocalText258()))
            {
                systemfamily = StringTable.LocalText259();
            }
            else if (FamilyID.Equals(StringTable.LocalText260()))
            {
                systemfamily = StringTable.LocalText261();
            }
            else if (FamilyID.Equals(StringTable.LocalText262()))
            {
                systemfamily = StringTable.LocalText263();
            }
            else if (FamilyID.Equals(StringTable.LocalText264()))
            {
                systemfamily = StringTable.LocalText265();
            }
            else if (FamilyID.Equals(StringTable.LocalText266()))
            {
                systemfamily = StringTable.LocalText267();
            }
            else if (FamilyID.Equals(StringTable.LocalText268()))
            {
                systemfamily = StringTable.LocalText243();
            }
            else if (FamilyID.Equals(StringTable.LocalText269()))
            {
                systemfamily = StringTable.LocalText270();
            }
            else if (FamilyID.Equals(StringTable.LocalText271()))
            {
                systemfamily = StringTable.LocalText259();
            }
            else if (FamilyID.Equals(StringTable.LocalText272()))
            {
                systemfamily = StringTable.LocalText245();
            }
            else
            {
                systemfamily = StringTable.LocalText273();
            }

            return systemfamily;
        }

        /// <summary>
        /// Get family Type
        /// </summary>
        /// <returns></returns>
        public async static Task<List<String>> GetFamilyType()
        {
            var families = new List<String>();
            var familyIDs = await SystemDetails.GetFamilyID();

            // The output keeps the order and count of GetFamilyID's list, one type per ID, and is
            // empty when that read failed.
            foreach (var familyId in familyIDs)
                families.Add(GetFamilyTypeByID(familyId));

            return families;
        }

        /// <summary>
        /// Get system product name
        /// </summary>
        /// <returns></returns>
 
        public async static Task<List<String>> GetProductName()
        {
            // There is no try/catch here, so an exception from ReadString is rethrown by GetResult
            // and faults the returned task instead of being logged.
            var product = new List<String>();
            for (int attempts = 0; attempts < 12; attempts++)
            {
                Task.Run(async () => {
                    product = await SMBiosHelper.ReadString(1, 2);
                }).GetAwaiter().GetResult();
            }

            return product;
        }

        /// <summary>
        /// Get system product ID
        /// </summary>
        /// <returns></returns>
        public async static Task<string> GetSystemId()
        {
            var product = new List<String>();
            var productName = string.Empty;
            try
            {
                for (int attempts = 0; attempts < 12; attempts++)
                {
                    Task.Run(async () => {
                        product = await SMBiosHelper.ReadString(2, 5);
                    }).GetAwaiter().GetResult();
                }
                // Only the first string of the read is used. An empty list or an exception leaves
                // productName as the empty string, and the exception is logged under 555711.
                if (product.Count != 0)
                    productName = product[0];
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(555711, StringTable.LocalText493() + ex.Message);
            }

            return productName;
        }
    }
}
