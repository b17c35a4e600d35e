/*
 * Maps a diagnostic result to a numeric failure code from CodeEnumerator, then renders that code
 * as zero-padded text or as a bit pattern. The input is either a test GUID plus a test error
 * number, or a failure number given directly. A static table keyed first by GUID and then by error
 * number holds the mapping, and every instance shares it. Each read of the code tries the direct
 * failure number first, then the table. When neither yields a value it falls back to
 * Not_a_Warrantable_Failure. A static dump walks the same table to list each distinct code with
 * its number and name, leaving out the unit-test row.
 */
using System.Collections;

namespace ToolFrameworkPackage;

/// <summary>
/// Built from three values: the GUID that picks a row of codeMap, the test error looked up inside
/// that row, and an optional failure number. The failure number wins over the table whenever it
/// equals a defined CodeEnumerator value. Both uint arguments are turned into int during
/// construction by Convert.ToInt32, which throws OverflowException for values above int.MaxValue,
/// so out-of-range input fails at construction rather than at lookup. Instances keep no other
/// state, and every read of FailureCode works out its result again.
/// </summary>
public class FailureCodeMapper(Guid id, uint testError, uint? failureId = null)
{
    /// <summary>
    /// Key of the row kept for unit tests. Static field initializers run in textual order, so this
    /// field must stay above codeMap. Placed below it, the field would still hold its default value
    /// when the table is built, and the first row would be filed under that default instead.
    /// DumpCodeMap compares against its own local copy of the same GUID, so changing only this
    /// value does not change which row the dump skips.
    /// </summary>
    private static Guid UNITTEST_GUID = new("C5CF1738-2C5F-45E7-9D64-C6152CA35647");

    /// <summary>
    /// Two-level lookup: the outer key picks a test by GUID, the inner key is that test's error
    /// number, and the value is the failure code reported. The collection initializers call Add, so
    /// a repeated GUID, or a repeated error number inside one row, throws while the type
    /// initializes and surfaces as TypeInitializationException on first use. Several rows are exact
    /// copies under different GUIDs (the three plain battery rows, for example), and each is its
    /// own dictionary. The five rows spanning 0x000001 to 0x00001f plus 0x000064 differ only at
    /// 0x00000b.
    /// </summary>
    private static readonly Dictionary<Guid, Dictionary<int, CodeEnumerator>> codeMap = new()
    {
        {
            UNITTEST_GUID,
            new Dictionary<int, CodeEnumerator>()
            {
                { 1, CodeEnumerator.Hard_Disk_1_SMART_Hard_Drive_Detects_Imminent_Failure },
                { 2, CodeEnumerator.BGA_integrity },
            }
        },
        {
            new Guid("B342FA20-2AA0-44A1-AA97-0D376D3B65E2"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 1, CodeEnumerator.Audio_Failure_unspecified },
            }
        },
        {
            new Guid("12F2187B-37E7-4FC4-88D5-DCE12B375A69"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 1, CodeEnumerator.Audio_Record_Test },
            }
        },
        {
            new Guid("E95C34EA-ECB9-4141-BFEF-82067B1C0528"),
            new Dictionary<int, CodeEnumerator>()
            {
                {   0x000003, CodeEnumerator.Hard_Disk_1_SMART_Hard_Drive_Detects_Imminent_Failure       },
                {   0x000103, CodeEnumerator.Hard_Disk_2_SMART_Hard_Drive_Detects_Imminent_Failure       },
                {   0x000203, CodeEnumerator.Hard_Disk_3_SMART_Hard_Drive_Detects_Imminent_Failure       },
                {   0x000303, CodeEnumerator.Hard_Disk_4_SMART_Hard_Drive_Detects_Imminent_Failure       },
                {   0x000403, CodeEnumerator.Hard_Disk_5_SMART_Hard_Drive_Detects_Imminent_Failure       },
                {   0x000503, CodeEnumerator.Hard_Disk_6_SMART_Hard_Drive_Detects_Imminent_Failure       },
                {   0x000603, CodeEnumerator.Hard_Disk_7_SMART_Hard_Drive_Detects_Imminent_Failure       },
                {   0x000703, CodeEnumerator.Hard_Disk_8_SMART_Hard_Drive_Detects_Imminent_Failure       },
            }
        },
        {
            new Guid("0657E803-45CA-11D9-918F-806E6F6E6963"),
            new Dictionary<int, CodeEnumerator>()
            {
                {   0x000003, CodeEnumerator.Hard_Disk_1_Quick_Test_Failure        },
                {   0x000103, CodeEnumerator.Hard_Disk_2_Quick_Test_Failure        },
                {   0x000203, CodeEnumerator.Hard_Disk_3_Quick_Test_Failure        },
                {   0x000303, CodeEnumerator.Hard_Disk_4_Quick_Test_Failure        },
                {   0x000403, CodeEnumerator.Hard_Disk_5_Quick_Test_Failure        },
                {   0x000503, CodeEnumerator.Hard_Disk_6_Quick_Test_Failure        },
                {   0x000603, CodeEnumerator.Hard_Disk_7_Quick_Test_Failure        },
                {   0x000703, CodeEnumerator.Hard_Disk_8_Quick_Test_Failure        },
            }
        },
        {
            new Guid("6E6FBAE0-4586-11D9-918F-806E6F6E6963"),
            new Dictionary<int, CodeEnumerator>()
            {
                {   0x000003, CodeEnumerator.Hard_Disk_1_Full_Test_Failure },
                {   0x000103, CodeEnumerator.Hard_Disk_2_Full_Test_Failure },
                {   0x000203, CodeEnumerator.Hard_Disk_3_Full_Test_Failure },
                {   0x000303, CodeEnumerator.Hard_Disk_4_Full_Test_Failure },
                {   0x000403, CodeEnumerator.Hard_Disk_5_Full_Test_Failure },
                {   0x000503, CodeEnumerator.Hard_Disk_6_Full_Test_Failure },
                {   0x000603, CodeEnumerator.Hard_Disk_7_Full_Test_Failure },
                {   0x000703, CodeEnumerator.Hard_Disk_8_Full_Test_Failure },
            }
        },
        {
            new Guid("ABA78E3E-23F4-4882-AD2E-976A5C3FDC54"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 1, CodeEnumerator.Graphics_Display_Panel_Failure },
            }
        },
        {
            new Guid("DA2F3DC3-0725-4193-9E0F-79F9568A0A3C"),
            new Dictionary<int, CodeEnumerator>()
            {
                {   0x0F1C9A, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x0F1C9B, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x0F1C9C, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x0F1C9D, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x0F1C9E, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x0F1C9F, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x0F2EB8, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x0F1D9C, CodeEnumerator.Graphics_Memory_Failure },
            }
        },
        {
            new Guid("27DAC2E2-B61E-11DA-8BD1-0800200C9A66"),
            new Dictionary<int, CodeEnumerator>()
            {
                {   0x0F1C9A, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x0F1C9B, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x0F1C9C, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x0F1C9D, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x0F1C9E, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x0F1C9F, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x0F2EB8, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x0F1D9C, CodeEnumerator.Graphics_Memory_Failure },
            }
        },
        {
            new Guid("E282A200-2288-44ED-91EF-79A3229F33BD"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 1, CodeEnumerator.Display_Adapter_Palette_Test_Failure },
            }
        },
        {
            new Guid("EA93612E-90B8-4E72-8006-59646D671F02"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 0x000800, CodeEnumerator.Keyboard_Error                 },
                { 0x000801, CodeEnumerator.Keyboard_or_System_Unit_Error  },
                { 0x000803, CodeEnumerator.Keyboard_LED_Failure           },
                { 0x000804, CodeEnumerator.Keyboard_Country_ID_Failure    },
                { 0x000805, CodeEnumerator.Keyboard_Easy_Access_Button_Failure   },
                { 0x000806, CodeEnumerator.Keyboard_Keypress_Failure      },
                { 0x000812, CodeEnumerator.Keyboard_Function_Key_Failure  },
                { 0x000813, CodeEnumerator.Keyboard_Number_Key_Failure    },
                { 0x000814, CodeEnumerator.Keyboard_Letter_Key_Failure    },
                { 0x000815, CodeEnumerator.Keyboard_Punctuation_Key_Failure },
                { 0x000816, CodeEnumerator.Keyboard_Action_Key_Failure    },
                { 0x000817, CodeEnumerator.Keyboard_Space_Bar_Key_Failure },
            }
        },
        {
            new Guid("DFC7F97A-C382-4FFC-B93C-53C67D144A4E"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 0x000800, CodeEnumerator.Keyboard_Error                 },
                { 0x000801, CodeEnumerator.Keyboard_or_System_Unit_Error  },
                { 0x000803, CodeEnumerator.Keyboard_LED_Failure           },
                { 0x000804, CodeEnumerator.Keyboard_Country_ID_Failure    },
                { 0x000805, CodeEnumerator.Keyboard_Easy_Access_Button_Failure   },
                { 0x000806, CodeEnumerator.Keyboard_Keypress_Failure      },
                { 0x000812, CodeEnumerator.Keyboard_Function_Key_Failure  },
                { 0x000813, CodeEnumerator.Keyboard_Number_Key_Failure    },
                { 0x000814, CodeEnumerator.Keyboard_Letter_Key_Failure    },
                { 0x000815, CodeEnumerator.Keyboard_Punctuation_Key_Failure },
                { 0x000816, CodeEnumerator.Keyboard_Action_Key_Failure    },
                { 0x000817, CodeEnumerator.Keyboard_Space_Bar_Key_Failure },
            }
        },
        {
            new Guid("8CCD8CB7-D4DF-447F-809F-0C18B9AD9344"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 1, CodeEnumerator.Mouse_Button_Failure },
            }
        },
        {
            new Guid("E174EC5A-2690-4176-A515-BE293823CC0A"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 1, CodeEnumerator.Mouse_Movement_Failure },
            }
        },
        {
            new Guid("F76D0257-2620-4176-87D3-934654AD1819"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 1, CodeEnumerator.Mouse_Movement_Failure },
            }
        },
        {
            new Guid("07861B8F-44CA-448C-A0EC-C2D19A5ADD59"),
            new Dictionary<int, CodeEnumerator>()
            {
                {   0x0F1D10, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x094D4C, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x0F1D11, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x0F1E55, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x0F1C5E, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x0F1C5F, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x0F2EB8, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x0F1C5C, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x0F2F32, CodeEnumerator.Not_a_Warrantable_Failure    },
            }
        },
        {
            new Guid("B06E61C8-45C8-11D9-918F-806E6F6E6963"),
            new Dictionary<int, CodeEnumerator>()
            {
                {  -1, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x002AFA, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002AFB, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002AFC, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002AFD, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002AFE, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002AFF, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002B00, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002B01, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002B02, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002B04, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002B05, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002B06, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002B07, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002B08, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002B0A, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002B20, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002B21, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002B22, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002B23, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002B24, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x002B25, CodeEnumerator.Not_a_Warrantable_Failure },
            }
        },
        {
            new Guid("BB695F80-DDF1-11DA-B94D-0800200C9A66"),
            new Dictionary<int, CodeEnumerator>()
            {
                {   0x094D44, CodeEnumerator.Network_Card_IRQ_Failure   },
                {   0x0F1E55, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x0F2EB8, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x0F1C5E, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x0F1C5F, CodeEnumerator.Not_a_Warrantable_Failure    },
            }
        },
        {
            new Guid("2038AF00-7708-11D3-8AED-005004B4EA91"),
            new Dictionary<int, CodeEnumerator>()
            {
                {   0x094D44, CodeEnumerator.Network_Card_IRQ_Failure   },
                {   0x0F1E55, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x0F2EB8, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x0F1C5E, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x0F1C5F, CodeEnumerator.Not_a_Warrantable_Failure    },
            }
        },
        {
            new Guid("FBE7E660-33DA-11D4-B0D3-0060083A2AB6"),
            new Dictionary<int, CodeEnumerator>()
            {
                {   0x0F1E55, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x0F1C5E, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x0F1C5F, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x0F2EB8, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x094D50, CodeEnumerator.Network_Card_ROM_Failure    },
                {   0x094D4E, CodeEnumerator.Network_Card_MAC_Address_Error },
                {   0x0F1C61, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x0F1D40, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x0F1D41, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x094D4F, CodeEnumerator.Not_a_Warrantable_Failure },
            }
        },
        {
            new Guid("0B97A8C0-3B0E-11D4-B0D4-0060083A2AB6"),
            new Dictionary<int, CodeEnumerator>()
            {
                {   0x0F1E55, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x0F1C5E, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x0F1C5F, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x0F2EB8, CodeEnumerator.Not_a_Warrantable_Failure    },
                {   0x094D50, CodeEnumerator.Network_Card_ROM_Failure    },
                {   0x094D4E, CodeEnumerator.Network_Card_MAC_Address_Error },
                {   0x0F1C61, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x0F1D40, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x0F1D41, CodeEnumerator.Not_a_Warrantable_Failure },
                {   0x094D4F, CodeEnumerator.Not_a_Warrantable_Failure },
            }
        },
        {
            new Guid("9383BC7E-2F4D-43B1-85A0-27393E33E55C"),
            new Dictionary<int, CodeEnumerator>()
            {
                {   0x000001, CodeEnumerator.Hard_Disk_1_Optimized  },
                {   0x000101, CodeEnumerator.Hard_Disk_2_Optimized  },
                {   0x000201, CodeEnumerator.Hard_Disk_3_Optimized  },
                {   0x000301, CodeEnumerator.Hard_Disk_4_Optimized  },
                {   0x000401, CodeEnumerator.Hard_Disk_5_Optimized  },
                {   0x000501, CodeEnumerator.Hard_Disk_6_Optimized  },
                {   0x000601, CodeEnumerator.Hard_Disk_7_Optimized  },
                {   0x000701, CodeEnumerator.Hard_Disk_8_Optimized  }
            }
        },
        {
            new Guid("3A4E5DD0-3771-4A19-8550-033C72DE12B7"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 0x000040, CodeEnumerator.Battery_1       },
                { 0x000041, CodeEnumerator.Battery_1       },
                { 0x000042, CodeEnumerator.Battery_1       },
                { 0x000044, CodeEnumerator.Battery_1       },
                { 0x000045, CodeEnumerator.Battery_1       },
                { 0x000046, CodeEnumerator.Battery_1       },
                { 0x000047, CodeEnumerator.Battery_1       },
                { 0x000048, CodeEnumerator.Battery_1       },
                { 0x000140, CodeEnumerator.Battery_2       },
                { 0x000141, CodeEnumerator.Battery_2       },
                { 0x000142, CodeEnumerator.Battery_2       },
                { 0x000144, CodeEnumerator.Battery_2       },
                { 0x000145, CodeEnumerator.Battery_2       },
                { 0x000146, CodeEnumerator.Battery_2       },
                { 0x000147, CodeEnumerator.Battery_2       },
                { 0x000148, CodeEnumerator.Battery_2       },
                { 0x000240, CodeEnumerator.Battery_3       },
                { 0x000241, CodeEnumerator.Battery_3       },
                { 0x000242, CodeEnumerator.Battery_3       },
                { 0x000244, CodeEnumerator.Battery_3       },
                { 0x000245, CodeEnumerator.Battery_3       },
                { 0x000246, CodeEnumerator.Battery_3       },
                { 0x000247, CodeEnumerator.Battery_3       },
                { 0x000248, CodeEnumerator.Battery_3       },
            }
        },
        {
            new Guid("4E506B70-7485-11DD-B9B0-461756D89593"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 0x000040, CodeEnumerator.Battery_1       },
                { 0x000041, CodeEnumerator.Battery_1       },
                { 0x000042, CodeEnumerator.Battery_1       },
                { 0x000044, CodeEnumerator.Battery_1       },
                { 0x000045, CodeEnumerator.Battery_1       },
                { 0x000046, CodeEnumerator.Battery_1       },
                { 0x000047, CodeEnumerator.Battery_1       },
                { 0x000048, CodeEnumerator.Battery_1       },
                { 0x000140, CodeEnumerator.Battery_2       },
                { 0x000141, CodeEnumerator.Battery_2       },
                { 0x000142, CodeEnumerator.Battery_2       },
                { 0x000144, CodeEnumerator.Battery_2       },
                { 0x000145, CodeEnumerator.Battery_2       },
                { 0x000146, CodeEnumerator.Battery_2       },
                { 0x000147, CodeEnumerator.Battery_2       },
                { 0x000148, CodeEnumerator.Battery_2       },
                { 0x000240, CodeEnumerator.Battery_3       },
                { 0x000241, CodeEnumerator.Battery_3       },
                { 0x000242, CodeEnumerator.Battery_3       },
                { 0x000244, CodeEnumerator.Battery_3       },
                { 0x000245, CodeEnumerator.Battery_3       },
                { 0x000246, CodeEnumerator.Battery_3       },
                { 0x000247, CodeEnumerator.Battery_3       },
                { 0x000248, CodeEnumerator.Battery_3       },
            }
        },
        {
            new Guid("3FFA3A40-E878-11DD-9AE2-0800200C9A66"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 0x000040, CodeEnumerator.Battery_1       },
                { 0x000041, CodeEnumerator.Battery_1       },
                { 0x000042, CodeEnumerator.Battery_1       },
                { 0x000044, CodeEnumerator.Battery_1       },
                { 0x000045, CodeEnumerator.Battery_1       },
                { 0x000046, CodeEnumerator.Battery_1       },
                { 0x000047, CodeEnumerator.Battery_1       },
                { 0x000048, CodeEnumerator.Battery_1       },
                { 0x000140, CodeEnumerator.Battery_2       },
                { 0x000141, CodeEnumerator.Battery_2       },
                { 0x000142, CodeEnumerator.Battery_2       },
                { 0x000144, CodeEnumerator.Battery_2       },
                { 0x000145, CodeEnumerator.Battery_2       },
                { 0x000146, CodeEnumerator.Battery_2       },
                { 0x000147, CodeEnumerator.Battery_2       },
                { 0x000148, CodeEnumerator.Battery_2       },
                { 0x000240, CodeEnumerator.Battery_3       },
                { 0x000241, CodeEnumerator.Battery_3       },
                { 0x000242, CodeEnumerator.Battery_3       },
                { 0x000244, CodeEnumerator.Battery_3       },
                { 0x000245, CodeEnumerator.Battery_3       },
                { 0x000246, CodeEnumerator.Battery_3       },
                { 0x000247, CodeEnumerator.Battery_3       },
                { 0x000248, CodeEnumerator.Battery_3       },
            }
        },
        {
            new Guid("58D28240-E7B5-11DE-8A39-0800200C9A66"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 0x000040, CodeEnumerator.BatteryBadCell_1 },
                { 0x000041, CodeEnumerator.BatteryTemperature_1 },
                { 0x000042, CodeEnumerator.BatteryBlownFuse_1 },
                { 0x000044, CodeEnumerator.BatteryNotCharging_1 },
                { 0x000045, CodeEnumerator.Battery_1 },
                { 0x000046, CodeEnumerator.Battery_1 },
                { 0x000047, CodeEnumerator.BatteryCorrupt_1 },
                { 0x000048, CodeEnumerator.Battery_1 },
                { 0x000049, CodeEnumerator.Battery_1 },
                { 0x0000F0, CodeEnumerator.NonHpBattery_1 },
                { 0x0000F1, CodeEnumerator.BatteryRecall_1 },
                { 0x000140, CodeEnumerator.BatteryBadCell_2 },
                { 0x000141, CodeEnumerator.BatteryTemperature_2 },
                { 0x000142, CodeEnumerator.BatteryBlownFuse_2 },
                { 0x000144, CodeEnumerator.BatteryNotCharging_2 },
                { 0x000145, CodeEnumerator.Battery_2 },
                { 0x000146, CodeEnumerator.Battery_2 },
                { 0x000147, CodeEnumerator.BatteryCorrupt_2 },
                { 0x000148, CodeEnumerator.Battery_2 },
                { 0x000149, CodeEnumerator.Battery_2 },
                { 0x0001F0, CodeEnumerator.NonHpBattery_2 },
                { 0x0001F1, CodeEnumerator.BatteryRecall_2 },
                { 0x000240, CodeEnumerator.BatteryBadCell_3 },
                { 0x000241, CodeEnumerator.BatteryTemperature_3 },
                { 0x000242, CodeEnumerator.BatteryBlownFuse_3 },
                { 0x000244, CodeEnumerator.BatteryNotCharging_3 },
                { 0x000245, CodeEnumerator.Battery_3 },
                { 0x000246, CodeEnumerator.Battery_3 },
                { 0x000247, CodeEnumerator.BatteryCorrupt_3 },
                { 0x000248, CodeEnumerator.Battery_3 },
                { 0x000249, CodeEnumerator.Battery_3 },
                { 0x0002F0, CodeEnumerator.NonHpBattery_3 },
                { 0x0002F1, CodeEnumerator.BatteryRecall_3 },
                { 0x000060, CodeEnumerator.Battery_Not_Present },
            }
        },
        {
            new Guid("91268E40-DFE0-11D4-90EE-0040F6836175"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 0x000001, CodeEnumerator.Memory_Error }
            }
        },
        {
            new Guid("1310792C-E853-11DD-9AE2-0800200C9A66"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 0x0000_090E, CodeEnumerator.Fan_Speed_Test_Failure },
                { 0x0000_0930, CodeEnumerator.Fan_Thermal_CPU_Test_Failure },
            }
        },
        {
            new Guid("FCD12B60-BBAA-11DD-AD8B-0800200C9A66"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 0x000001, CodeEnumerator.Not_a_Warrantable_Failure },
            }
        },
        {
            new Guid("95216F20-7475-11DD-B9B0-461756D89593"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 0x000001, CodeEnumerator.Graphics_Memory_Failure },
            }
        },
        {
            new Guid("EDC02A60-723A-11DB-95A0-0800200C9A66"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 0x000001, CodeEnumerator.AC_Adapter_Error },
            }
        },
        {
            new Guid("238ADB97-7241-11DB-97F1-0800200C9A66"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 0x000001, CodeEnumerator.AC_Adapter_Error },
            }
        },
        {
            new Guid("539577C8-7498-11DD-B9B0-461756D89593"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 0x000001, CodeEnumerator.Not_a_Warrantable_Failure },
            }
        },
        {
            new Guid("682BA3F8-6CC2-11DB-91BB-0800200C9A66"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 0x000001, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000002, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000003, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000004, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000005, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000006, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000007, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000008, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000009, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000a, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000b, CodeEnumerator.Webcam_Failure },
                { 0x00000c, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000d, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000e, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000f, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000010, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000011, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000012, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000013, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000014, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000015, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000016, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000017, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000018, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000019, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001a, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001b, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001c, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001d, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001e, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001f, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000064, CodeEnumerator.Not_a_Warrantable_Failure },
            }
        },
        {
            new Guid("033EFBB4-6CC2-11DB-91BB-0800200C9A66"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 0x000001, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000002, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000003, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000004, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000005, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000006, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000007, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000008, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000009, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000a, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000b, CodeEnumerator.Sensor_Failure },
                { 0x00000c, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000d, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000e, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000f, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000010, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000011, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000012, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000013, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000014, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000015, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000016, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000017, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000018, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000019, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001a, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001b, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001c, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001d, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001e, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001f, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000064, CodeEnumerator.Not_a_Warrantable_Failure },
            }
        },
        {
            new Guid("17FEFBB6-6CC2-11DB-91BB-0800200C9A66"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 0x000001, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000002, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000003, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000004, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000005, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000006, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000007, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000008, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000009, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000a, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000b, CodeEnumerator.USB_Failure_unspecified },
                { 0x00000c, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000d, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000e, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000f, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000010, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000011, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000012, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000013, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000014, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000015, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000016, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000017, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000018, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000019, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001a, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001b, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001c, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001d, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001e, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001f, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000064, CodeEnumerator.Not_a_Warrantable_Failure },
            }
        },
        {
            new Guid("17FEFBB8-6CC2-11DB-91BB-0800200C9A66"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 0x000001, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000002, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000003, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000004, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000005, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000006, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000007, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000008, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000009, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000a, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000b, CodeEnumerator.USB_Failure_unspecified },
                { 0x00000c, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000d, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000e, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000f, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000010, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000011, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000012, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000013, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000014, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000015, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000016, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000017, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000018, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000019, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001a, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001b, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001c, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001d, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001e, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001f, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000064, CodeEnumerator.Not_a_Warrantable_Failure },
            }
        },
        {
            new Guid("9DB1A400-6CC2-11DB-91BB-0800200C9A66"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 0x000001, CodeEnumerator.Not_a_Warrantable_Failure },
            }
        },
        {
            new Guid("FCC82E60-6CC2-11DB-91BB-0800200C9A66"),
            new Dictionary<int, CodeEnumerator>()
            {
                { 0x000001, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000002, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000003, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000004, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000005, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000006, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000007, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000008, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000009, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000a, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000b, CodeEnumerator.Display_Adapter_Failure },
                { 0x00000c, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000d, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000e, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00000f, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000010, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000011, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000012, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000013, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000014, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000015, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000016, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000017, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000018, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000019, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001a, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001b, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001c, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001d, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001e, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x00001f, CodeEnumerator.Not_a_Warrantable_Failure },
                { 0x000064, CodeEnumerator.Not_a_Warrantable_Failure },
            }
        }
    };

    /// <summary>
    /// Failure number given directly, or -1 when none was passed, so a missing failureId sends
    /// FailureCode on to the table unless CodeEnumerator itself defines -1. Convert.ToInt32 on a
    /// uint throws OverflowException above int.MaxValue. A failureId of 3000000000 therefore makes
    /// construction fail instead of reaching the fallback code.
    /// </summary>
    private readonly int failureCode = failureId.HasValue ? Convert.ToInt32(failureId.Value) : -1;

    /// <summary>
    /// Resolved failure code as a plain int, shared by ToString and FC. Nothing is cached, so each
    /// of those reads repeats the defined-value check and, where needed, the table lookup and its
    /// exception handling.
    /// </summary>
    private int FailureCode
    {
        get
        {
            // A direct failure number counts only if it equals the value of a defined
            // CodeEnumerator member. Any other number, including the -1 marker, is dropped
            // silently, and the GUID and test error decide instead. For example, a null failureId
            // becomes -1, fails this test, and the table is consulted.
            if (Enum.IsDefined(typeof(CodeEnumerator), failureCode))
            {
                // Returned unchanged, so Id and TestError play no part in this case, even when the
                // table would map them to a different code.
                return failureCode;
            }
            else
            {
                // The two indexers throw KeyNotFoundException when the GUID has no row, or when
                // the row has no entry for the test error. The catch below turns either miss into
                // the fallback code rather than letting it reach the caller.
                try
                {
                    // Example: Id E95C34EA-ECB9-4141-BFEF-82067B1C0528 with TestError 0x000103
                    // (259) finds Hard_Disk_2_SMART_Hard_Drive_Detects_Imminent_Failure, and its
                    // numeric value is returned. In the hard-disk rows, the second byte of the key
                    // picks the disk: 0x000003 is disk 1 and 0x000703 is disk 8. The battery rows
                    // use that byte for batteries 1 to 3, so 0x000145 under
                    // 3A4E5DD0-3771-4A19-8550-033C72DE12B7 yields Battery_2.
                    return Convert.ToInt32(codeMap[Id][TestError]);
                }
                catch
                {
                    // The bare catch handles any exception from the lookup, not only a missing
                    // key, and returns Not_a_Warrantable_Failure's numeric value. With the same Id
                    // as above, TestError 0x000803 has no entry in that row and ends here. An
                    // unknown GUID with any test error ends here too.
                    return Convert.ToInt32(CodeEnumerator.Not_a_Warrantable_Failure);
                }
            }
        }
    }


    /// <summary>
    /// Constant true: every instance reports itself valid whatever its GUID, test error or failure
    /// number, including those that only reach the fallback code.
    /// </summary>
    public bool IsValid => true;

    /// <summary>
    /// Bit pattern of FailureCode, most significant bit first: the base-2 string is left-padded
    /// with zeros to 12 characters, and each '1' becomes true. Example: code 5 gives
    /// "000000000101", so indices 9 and 11 are true and index 0 holds the highest bit. That is the
    /// reverse of the order BitArray uses when built from an int. PadLeft never shortens, so a code
    /// above 4095 yields more than 12 bits. A new BitArray is built on each read.
    /// </summary>
    public BitArray FC => new(Convert.ToString(FailureCode, 2).PadLeft(12, '0').Select(c => c == '1').ToArray());

    /// <summary>
    /// Lists every failure code the table can produce, one per line, sorted by the code's enum
    /// value. Codes are gathered from all rows except the unit-test row, and each distinct code
    /// appears once however many GUIDs or error numbers lead to it. Not_a_Warrantable_Failure is
    /// seeded with a bare text label, so it appears without the numeric prefix the other lines get.
    /// The text is rebuilt from the static table on each call.
    /// </summary>
    public static string DumpCodeMap()
    {
        // Local copy of the unit-test GUID. It hides the static field of the same name inside this
        // method, so only this value decides which row is skipped.
        Guid UNITTEST_GUID = new("C5CF1738-2C5F-45E7-9D64-C6152CA35647");

        // Seeded before the loop so the ContainsKey check below already finds
        // Not_a_Warrantable_Failure. That keeps its plain label instead of the numbered form built
        // for every other code.
        var failureCodesDict = new Dictionary<CodeEnumerator, string>()
        {
            { CodeEnumerator.Not_a_Warrantable_Failure, @"Not a Warrantable Failure" },
        };

        // Iteration follows the outer dictionary's enumeration order. That order does not affect
        // the result, because the collected lines are sorted before joining.
        foreach (var product in codeMap)
        {
            // The unit-test row is skipped, so a code present only there (BGA_integrity) is
            // missing from the dump. Hard_Disk_1_SMART_Hard_Drive_Detects_Imminent_Failure still
            // appears, through the E95C34EA row.
            if (product.Key == UNITTEST_GUID)
            {
                continue;
            }

            // Only the mapped codes matter here and the error numbers are dropped. A code reached
            // from many keys, such as Battery_1 across three rows and eight error numbers each,
            // still yields a single line.
            foreach (CodeEnumerator code in product.Value.Values)
            {
                // First sighting wins. Without this check, Dictionary.Add would throw
                // ArgumentException on the second occurrence of a code.
                if (!failureCodesDict.ContainsKey(code))
                {
                    // Line format is the enum value padded to at least three digits, a spaced
                    // dash, then the member name. A member with value 7 becomes "007 - " followed
                    // by its name, while a value of 1234 keeps all four digits.
                    failureCodesDict.Add(code, Convert.ToInt32(code).ToString("000") + @" - " + code.ToString());
                }
            }
        }

        // OrderBy on the enum key sorts by underlying numeric value, not by name, so the seeded
        // Not_a_Warrantable_Failure line lands wherever its value falls. Lines are joined with the
        // platform newline, with no trailing newline.
        var failureCodesDesc = string.Join(Environment.NewLine, failureCodesDict.OrderBy(b => b.Key).Select(b => b.Value));

        return failureCodesDesc;
    }

    /// <summary>
    /// GUID given at construction; it selects the outer row of codeMap. Nothing in the class
    /// assigns it afterwards.
    /// </summary>
    private Guid Id
    {
        get; set;
    } = id;

    /// <summary>
    /// Test error as int, used as the inner key of the selected row. The conversion from uint
    /// happens once, at construction, and throws OverflowException above int.MaxValue, so the
    /// stored value is never negative.
    /// </summary>
    private int TestError
    {
        get; set;
    } = Convert.ToInt32(testError);

    /// <summary>
    /// Three-digit text of the resolved code. The "000" format pads with leading zeros but does not
    /// truncate, so 7 gives "007", 42 gives "042" and 1234 gives "1234". The lookup runs again on
    /// each call, through FailureCode.
    /// </summary>
    public override string? ToString()
    {
        return FailureCode.ToString("000");
    }
}
