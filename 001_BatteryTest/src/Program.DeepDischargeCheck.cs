/*
 * Works out the pack supplier from the battery's manufacturer string and its manufacture year from
 * its serial number, then sorts the four cell voltage readings into two flags on the BatteryData
 * entry: LowVoltageDisable and DeepDischarge. If either lookup fails, the method logs and returns
 * without touching the flags. Some suppliers are only logged, and pre-2018 Samsung and LGC packs
 * are skipped. Older Dynapack and Simplo packs get a wider low-voltage band first, and then every
 * pack that is not skipped goes through a common set of limits. The flags are only ever set to
 * true, never cleared.
 */
using System;
using System.Management; //need add dll
using System.Net.NetworkInformation; //for ping
using System.Windows.Forms;
using System.IO.Compression;
using Microsoft.Win32;


namespace BatteryTest
{
    partial class Program
    {
            /// <summary>
            /// BatteryData and BatteryInfo are read as parallel arrays indexed by BatteryIndex:
            /// cell readings come from BatteryInfo and the results are written into BatteryData.
            /// Nothing is returned, and flags already true from an earlier call stay true unless
            /// the caller resets them. A cell reading of 0 matches no band, so it leaves both flags
            /// untouched.
            /// </summary>
            private void BatteryCheckDeepDischargeAndLowVoltage(BatteryData[] BatteryData, BatteryInfo[] BatteryInfo, byte BatteryIndex)
            {
                // This local array has three slots, and only the BatteryIndex slot is used. An
                // index above 2 throws IndexOutOfRangeException on the assignment below, before
                // any flag is touched.
                PACK_SUPPLIER[] bBatteryPackSupplierIndex = new PACK_SUPPLIER[3];
                // These are filled by ref from the serial number. Only year drives any decision;
                // month and day appear only in the log text.
                uint year = 0, month = 0, day = 0;
                bBatteryPackSupplierIndex[BatteryIndex] = BatteryGetPackSupplier(BatteryData[BatteryIndex].Manufacturer);

                // PACK_SUPPLIER_MAX is treated as the lookup-failure result, so an unrecognised
                // manufacturer string leaves both flags as they were.
                if (bBatteryPackSupplierIndex[BatteryIndex] == PACK_SUPPLIER.PACK_SUPPLIER_MAX)
                {
                    DebugPrint("BatteryCheckDeepDischargeAndLowVoltage: Failed getting Battery Pack Supplier.");
                    WriteDebugLogs("BatteryCheckDeepDischargeAndLowVoltage(): Failed getting Battery Pack Supplier.\r\n");
                    return;
                }

                // The date is parsed before the supplier branches. A serial number that cannot be
                // parsed stops the check even for suppliers whose branch never reads the year.
                if (GetBatteryDateFromSerialNumber(BatteryData[BatteryIndex].SerialNumber, ref year, ref month, ref day) == false)
                {
                    DebugPrint("BatteryCheckDeepDischargeAndLowVoltage: Failed getting Battery Manufacture Date.");
                    WriteDebugLogs("BatteryCheckDeepDischargeAndLowVoltage: Failed getting Battery Manufacture Date.");
                    return;
                }

                if (bBatteryPackSupplierIndex[BatteryIndex] == PACK_SUPPLIER.PACK_SUPPLIER_SONY ||
                    bBatteryPackSupplierIndex[BatteryIndex] == PACK_SUPPLIER.PACK_SUPPLIER_STL ||
                    bBatteryPackSupplierIndex[BatteryIndex] == PACK_SUPPLIER.PACK_SUPPLIER_CELXPERT)
                {
                    // Only logging happens for these suppliers; the common limits further down
                    // are skipped.
                    WriteDebugLogs("Do not check for Deep Discharge or Low Voltage. Battery Pack Supplier Index is " + bBatteryPackSupplierIndex[BatteryIndex]);
                    return;

                        //Do not check for Deep Discharge or Low Voltage.
                }
                else if (bBatteryPackSupplierIndex[BatteryIndex] == PACK_SUPPLIER.PACK_SUPPLIER_SAMSUNG ||
                    bBatteryPackSupplierIndex[BatteryIndex] == PACK_SUPPLIER.PACK_SUPPLIER_LGC)
                {
                    // Samsung and LGC packs made before 2018 return here. From 2018 on they have
                    // no band of their own and fall through to the common limits, so a 2019 pack
                    // with a cell at 1800 gets DeepDischarge only.
                    if (year < 2018)
                    {
                        WriteDebugLogs("Do not check for Deep Discharge or Low Voltage. Battery Pack Supplier is " + bBatteryPackSupplierIndex[BatteryIndex] + "Date : " + month + "/" + day + "/" + year);
                        return;
                    }
                    //Do not check for Deep Discharge or Low Voltage.
                }
                else if ( (bBatteryPackSupplierIndex[BatteryIndex] == PACK_SUPPLIER.PACK_SUPPLIER_DYNAPACK) && (year < 2018) )
                {
                        // This branch is taken only by Dynapack packs made before 2018; later
                        // Dynapack packs match no branch and get only the common limits. Each cell
                        // is tested on its own, and any single reading above 0 and below 2000 is
                        // enough to set LowVoltageDisable.
                        if (BatteryInfo[BatteryIndex].CellVoltage1 > 0 &&
                            BatteryInfo[BatteryIndex].CellVoltage1 < 2000)
                        {
                            BatteryData[BatteryIndex].LowVoltageDisable = true;
                        }
                        if (BatteryInfo[BatteryIndex].CellVoltage2 > 0 &&
                            BatteryInfo[BatteryIndex].CellVoltage2 < 2000)
                        {
                            BatteryData[BatteryIndex].LowVoltageDisable = true;
                        }
                        if (BatteryInfo[BatteryIndex].CellVoltage3 > 0 &&
                            BatteryInfo[BatteryIndex].CellVoltage3 < 2000)
                        {
                            BatteryData[BatteryIndex].LowVoltageDisable = true;
                        }
                        if (BatteryInfo[BatteryIndex].CellVoltage4 > 0 &&
                            BatteryInfo[BatteryIndex].CellVoltage4 < 2000)
                        {
                            BatteryData[BatteryIndex].LowVoltageDisable = true;
                        }
                        // The upper limits are exclusive: a reading of exactly 2000 lands here
                        // rather than in the low-voltage band, and exactly 3000 sets neither flag.
                        if (BatteryInfo[BatteryIndex].CellVoltage1 >= 2000 &&
                            BatteryInfo[BatteryIndex].CellVoltage1 < 3000)
                        {
                            BatteryData[BatteryIndex].DeepDischarge = true;
                        }
                        if (BatteryInfo[BatteryIndex].CellVoltage2 >= 2000 &&
                            BatteryInfo[BatteryIndex].CellVoltage2 < 3000)
                        {
                            BatteryData[BatteryIndex].DeepDischarge = true;
                        }
                        if (BatteryInfo[BatteryIndex].CellVoltage3 >= 2000 &&
                            BatteryInfo[BatteryIndex].CellVoltage3 < 3000)
                        {
                            BatteryData[BatteryIndex].DeepDischarge = true;
                        }
                        if (BatteryInfo[BatteryIndex].CellVoltage4 >= 2000 &&
                            BatteryInfo[BatteryIndex].CellVoltage4 < 3000)
                        {
                            BatteryData[BatteryIndex].DeepDischarge = true;
                        }
                }
                else if (bBatteryPackSupplierIndex[BatteryIndex] == PACK_SUPPLIER.PACK_SUPPLIER_SIMPLO
                        && (year < 2015))
                {
                        // Simplo uses a 2015 cutoff rather than 2018, with the same bands as the
                        // Dynapack branch. A 2016 Simplo pack with a cell at 1800 skips this
                        // branch, and the common block marks it DeepDischarge only, leaving
                        // LowVoltageDisable false.
                        if (BatteryInfo[BatteryIndex].CellVoltage1 > 0 &&
                            BatteryInfo[BatteryIndex].CellVoltage1 < 2000)
                        {
                            BatteryData[BatteryIndex].LowVoltageDisable = true;
                        }
                        if (BatteryInfo[BatteryIndex].CellVoltage2 > 0 &&
                            BatteryInfo[BatteryIndex].CellVoltage2 < 2000)
                        {
                            BatteryData[BatteryIndex].LowVoltageDisable = true;
                        }
                        if (BatteryInfo[BatteryIndex].CellVoltage3 > 0 &&
                            BatteryInfo[BatteryIndex].CellVoltage3 < 2000)
                        {
                            BatteryData[BatteryIndex].LowVoltageDisable = true;
                        }
                        if (BatteryInfo[BatteryIndex].CellVoltage4 > 0 &&
                            BatteryInfo[BatteryIndex].CellVoltage4 < 2000)
                        {
                            BatteryData[BatteryIndex].LowVoltageDisable = true;
                        }
                        if (BatteryInfo[BatteryIndex].CellVoltage1 >= 2000 &&
                            BatteryInfo[BatteryIndex].CellVoltage1 < 3000)
                        {
                            BatteryData[BatteryIndex].DeepDischarge = true;
                        }
                        if (BatteryInfo[BatteryIndex].CellVoltage2 >= 2000 &&
                            BatteryInfo[BatteryIndex].CellVoltage2 < 3000)
                        {
                            BatteryData[BatteryIndex].DeepDischarge = true;
                        }
                        if (BatteryInfo[BatteryIndex].CellVoltage3 >= 2000 &&
                            BatteryInfo[BatteryIndex].CellVoltage3 < 3000)
                        {
                            BatteryData[BatteryIndex].DeepDischarge = true;
                        }
                        if (BatteryInfo[BatteryIndex].CellVoltage4 >= 2000 &&
                            BatteryInfo[BatteryIndex].CellVoltage4 < 3000)
                        {
                            BatteryData[BatteryIndex].DeepDischarge = true;
                        }
                }

                // This common check runs for every supplier that got past the early returns,
                // but not for the ones logged as skipped above. A reading below 1500 sets
                // LowVoltageDisable, and 1500 to 2999 sets DeepDischarge. For a pre-2018 Dynapack
                // cell at 1800, the branch above sets LowVoltageDisable and this block sets
                // DeepDischarge, so both flags end up true.
                if (BatteryInfo[BatteryIndex].CellVoltage1 > 0 &&
                    BatteryInfo[BatteryIndex].CellVoltage1 < 1500)
                {
                    // For packs that reach only the common limits, this is the sole way
                    // LowVoltageDisable can be set, so their low band is narrower than the
                    // pre-cutoff Dynapack and Simplo band.
                    BatteryData[BatteryIndex].LowVoltageDisable = true;
                }
                if (BatteryInfo[BatteryIndex].CellVoltage2 > 0 &&
                    BatteryInfo[BatteryIndex].CellVoltage2 < 1500)
                {
                    BatteryData[BatteryIndex].LowVoltageDisable = true;
                }
                if (BatteryInfo[BatteryIndex].CellVoltage3 > 0 &&
                    BatteryInfo[BatteryIndex].CellVoltage3 < 1500)
                {
                    BatteryData[BatteryIndex].LowVoltageDisable = true;
                }
                if (BatteryInfo[BatteryIndex].CellVoltage4 > 0 &&
                    BatteryInfo[BatteryIndex].CellVoltage4 < 1500)
                {
                    BatteryData[BatteryIndex].LowVoltageDisable = true;
                }
                // The two flags are not exclusive across cells. With cell 1 at 1200 and cell 2 at
                // 2500, the low-voltage checks above set LowVoltageDisable and this block sets
                // DeepDischarge, so one pack ends with both.
                if (BatteryInfo[BatteryIndex].CellVoltage1 >= 1500 &&
                    BatteryInfo[BatteryIndex].CellVoltage1 < 3000)
                {
                    BatteryData[BatteryIndex].DeepDischarge = true;
                }
                if (BatteryInfo[BatteryIndex].CellVoltage2 >= 1500 &&
                    BatteryInfo[BatteryIndex].CellVoltage2 < 3000)
                {
                    BatteryData[BatteryIndex].DeepDischarge = true;
                }
                if (BatteryInfo[BatteryIndex].CellVoltage3 >= 1500 &&
                    BatteryInfo[BatteryIndex].CellVoltage3 < 3000)
                {
                    BatteryData[BatteryIndex].DeepDischarge = true;
                }
                if (BatteryInfo[BatteryIndex].CellVoltage4 >= 1500 &&
                    BatteryInfo[BatteryIndex].CellVoltage4 < 3000)
                {
                    // The method's only result is what has been written into
                    // BatteryData[BatteryIndex]; the final flag values are not logged, so a caller
                    // that needs them must read that entry.
                    BatteryData[BatteryIndex].DeepDischarge = true;
                }
            }
    }
}
