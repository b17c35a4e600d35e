/*
 * Builds a 17-character pass ID from the current local date, a diagnostics test category and
 * subtest, an app version and an app type. The Guid overload looks up the category and subtest in
 * the static TestTypes list. The other overload checks that the pair exists, fills an int array of
 * single digits and hands it to ConvertToPassIDString. That method encodes each digit by its
 * position using the rotated rows of PassIDEncodeMappingTable and writes it over a template string
 * from sdLog.B(), with dashes at positions 5 and 11. An unknown test yields an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ToolFrameworkPackage
{
	public class PassID
	{
	  public static string CalculatePassID(Guid windowsTestID, AppType appType, string appVersion)
	  {
		// Where several entries share an Id, the first in list order is used.
		var testType = TestTypes.FirstOrDefault(type => type.Id == windowsTestID);
		if (testType == null)
		  return string.Empty;
		// The found entry's own pair is passed on, so the existence check in the other overload
		// succeeds for it.
		return CalculatePassID(testType.DiagID, testType.TestId, appType, appVersion);
	  }

		public static string CalculatePassID(SystemDiagnosticsTests testID, int testType, AppType appType, string appVersion)
		{
			// Only pairs listed in TestTypes produce an ID.
			if (!TestType.TestTypeExists(testID, testType)) return string.Empty;

			const int maxTestIDLen = 16;
			// Seventeen slots: 0-1 year, 2-3 month, 4-6 day with 5 as a separator, 7-8 category,
			// 9-10 subtest, 11 separator, 12-15 version parts and 16 app type.
			int[] TestID = new int[maxTestIDLen + 1];

			// Local time is used, so the same inputs give different IDs on different days.
			DateTime date = DateTime.Now;

			// Years 2000 through 2063 store their last two digits as tens and units; other years
			// store 0 and 0.
			if (2000 <= date.Year && date.Year <= (2000 + 63))
			{
				TestID[0] = (date.Year - 2000) / 10;
				TestID[1] = (date.Year - 2000) % 10;
			}
			else
			{
				TestID[0] = 0;
				TestID[1] = 0;
			}

			if (1 <= date.Month && date.Month <= 12)
			{
				// Month 7 stores 0 and 7, which the encoder turns into 8 and 4 through rows 2 and
				// 3.
				TestID[2] = date.Month / 10;
				TestID[3] = date.Month % 10;
			}
			else
			{
				TestID[2] = 0;
				TestID[3] = 0;
			}

			if (1 <= date.Day && date.Day <= 31)
			{
				TestID[4] = date.Day / 10;
				// Slot 5 holds the character code of '0', but ConvertToPassIDString writes '-' at
				// index 5 without reading it, so this value never reaches the output.
				TestID[5] = '0';
				TestID[6] = date.Day % 10;
			}
			else
			{
				TestID[4] = 0;
				TestID[5] = '0';
				TestID[6] = 0;
			}

			// Category values run up to 43, so the tens digit is 0-4; for example, HARD_DRIVE (10)
			// stores 1, then 0.
			TestID[7] = (int)testID / 10;
			TestID[8] = (int)testID % 10;

			// Only the last two decimal digits of the subtest index are kept; listed subtests go
			// up to 10.
			TestID[9] = testType / 10;
			TestID[10] = testType % 10;

			// Like slot 5, this is overwritten by '-' during encoding.
			TestID[11] = '0';
			TestID[12] = 0;
			TestID[13] = 0;
			TestID[14] = 0;
			TestID[15] = 0;

			// Split always returns at least one element, so the first part is always read; missing
			// parts stay 0 and parts beyond four are ignored. For example, "3.12.5" gives 3, 0, 5,
			// 0 because 12 is not one digit. appVersion must not be null.
			string[] appVersionArray = appVersion.Split('.');
			if (appVersionArray.Length > 0)
			{
				TestID[12] = GetIntFromString(appVersionArray[0]);
			}

			if (appVersionArray.Length > 1)
			{
				TestID[13] = GetIntFromString(appVersionArray[1]);
			}

			if (appVersionArray.Length > 2)
			{
				TestID[14] = GetIntFromString(appVersionArray[2]);
			}

			if (appVersionArray.Length > 3)
			{
				TestID[15] = GetIntFromString(appVersionArray[3]);
			}

			// AppType values lie in 0-9, so this slot always finds a match when encoded.
			TestID[16] = (int)appType;

			return ConvertToPassIDString(TestID);
		}



		/// <summary>
		/// The output starts as the sdLog.B() text and positions 0-16 are overwritten in place, so
		/// that text must be at least 17 characters long; any characters past index 16 are kept,
		/// and Trim strips surrounding whitespace.
		/// </summary>
		private static string ConvertToPassIDString(int[] TestID)
		{
			StringBuilder result = new StringBuilder();

			result.Append(sdLog.B());

			for (int i = 0; i < 17; i++)
			{
				if (i == 5 || i == 11)
				{
					result[i] = '-';
					continue;
				}
				uint number = 0;
				// Row r maps n to (r + n) % 10, so the search finds n = (value - r) mod 10 using
				// row i % 10. For example, slot 7 holding 1 uses row 7 and gives 4, and slot 8
				// holding 0 uses row 8 and gives 2. A value outside 0-9 matches nothing and leaves
				// the template character in place.
				for (number = 0; number < 10; number++)
				{
					if (TestID[i] == PassIDEncodeMappingTable[i % 10][number])
					{
						result[i] = NumStringConvert(number);
						break;
					}
				}
			}
			return result.ToString().Trim();
		}



		static char NumStringConvert(uint digital)
		{
			// Turns a value from 0 to 9 into its single digit character.
			return digital.ToString().ToCharArray()[0];
		}


		/// <summary>
		/// Each row is the digits 0-9 rotated left by the row index, so every row is a permutation
		/// and each in-range value has exactly one match.
		/// </summary>
		private static readonly uint[][] PassIDEncodeMappingTable = new uint[][]
		{
			   new uint[] {0,1,2,3,4,5,6,7,8,9},
			   new uint[] {1,2,3,4,5,6,7,8,9,0},
			   new uint[] {2,3,4,5,6,7,8,9,0,1},
			   new uint[] {3,4,5,6,7,8,9,0,1,2},
			   new uint[] {4,5,6,7,8,9,0,1,2,3},
			   new uint[] {5,6,7,8,9,0,1,2,3,4},
			   new uint[] {6,7,8,9,0,1,2,3,4,5},
			   new uint[] {7,8,9,0,1,2,3,4,5,6},
			   new uint[] {8,9,0,1,2,3,4,5,6,7},
			   new uint[] {9,0,1,2,3,4,5,6,7,8}
		};

		/// <summary>
		/// The explicit values continue the implicit sequence, and Software shares 0 with
		/// OfficialSysDiags, so both encode the same way.
		/// </summary>
		public enum AppType
		{
			OfficialSysDiags,
			DebugSysDiags,
			OfficialBiosDiags,
			DebugBiosDiags,
      OfficialWindows,
      DebugWindows,
			PSG = 6,
			SysInformation = 7,
			SureCheck = 8,
			UpdateScripts = 9,
			Software = OfficialSysDiags,
		}

		/// <summary>
		/// Inputs such as "10", "-1" or an empty string all become 0.
		/// </summary>
		static int GetIntFromString(string s)
		{
			const int max = 9;
			const int min = 0;
			int parsedIntegerValue;

			//Attempt to parse the string to an integer
			if (int.TryParse(s, out parsedIntegerValue))
			{
				//If the integer value is within the min and max then return the integer value
				if (parsedIntegerValue >= min && parsedIntegerValue <= max)
				{
					return parsedIntegerValue;
				}
			}
			//If the parsing fails or the integer parsed is not within the min and max value then return 0 as default.
			return 0;
		}

		/// <summary>
		/// One row of the lookup table linking a Guid, a category and a subtest index with
		/// descriptive text; only Id, DiagID and TestId are read in this class.
		/// </summary>
		private class TestType
		{
			public string WindowDescription;

			public Guid Id;

			public SystemDiagnosticsTests DiagID;

			public int TestId;

			public string Description;

			public TestType(string windowDescription, string testId, SystemDiagnosticsTests diagId, int testtId, string description)
			{
				WindowDescription = windowDescription;
				// Text that does not parse leaves Id at its default without throwing.
				Guid.TryParse(testId, out Id);
				DiagID = diagId;
				TestId = testtId;
				Description = description;
			}

			public static bool TestTypeExists(SystemDiagnosticsTests testID, int testType)
			{
				// Matches on category and subtest only, so pairs that appear more than once still
				// count as a single existing test.
				return TestTypes.Any(type => type.DiagID == testID && type.TestId == testType);
			}
		}

		/// <summary>
		/// Values are written as two decimal digits in slots 7-8, which fits the listed range 0-43.
		/// </summary>
		public enum SystemDiagnosticsTests
		{
			STARTUP = 0,
			RUNIN = 1,
			HARDDISK = 2,
			MEMORY = 3,
			BATTERY = 4,
			TUNEUP = 5,
			THERMAL_STRESS = 6,
			FIELD = 7,
			SCRIPT = 8,
			SYSTEM = 9,
			HARD_DRIVE = 10,
			STORAGE = 11,
			CPU_TEST = 12,
			OPTICAL_DRIVE = 13,
			SYSTEM_BOARD = 14,
			USB_PORT = 15,
			x1394_PORT = 16,
			KEYBOARD = 17,
			MOUSE = 18,
			TOUCH_SCREEN = 19,
			VIDEO = 20,
			WIRELESS_MODULE = 21,
			BLUETOOTH_MODULE = 22,
			WWAN_MODULE = 23,
			AUDIO = 24,
			NETWORK = 25,
			WEBCAM = 26,
			AC_ADAPTER = 27,
			FINGERPRINT_READER = 28,
			SERIAL_PORT = 29,
			PARALLEL_PORT = 30,
			POWER = 31,
			CUSTOM_SELECTION = 32,
			THUNDERBOLT = 33,
			RFID_MODULE = 34,
			SYMPTOM = 35,
			CHARGING_PORT = 36,
			FAN = 37,
			TPM_MODULE = 38,
			DOCK = 39,
			SENSOR = 40,
			TBD = 41,
			SYSTEM_PROFILE = 42,
			INITIAL_DISCOVERY = 43
		}

		/// <summary>
		/// Some category and subtest pairs appear more than once with Guid text from different
		/// sdLog calls, so one pair can be reached from more than one Guid. The list is built at
		/// type initialization and only read afterwards.
		/// </summary>
		private static readonly IList<TestType> TestTypes = new List<TestType> {
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.STARTUP, 0, sdLog.C()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.RUNIN, 0, sdLog.C()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.HARDDISK, 0, sdLog.C()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.MEMORY, 0, sdLog.c()),
		  new TestType(sdLog.D(), sdLog.d(), SystemDiagnosticsTests.MEMORY, 1, sdLog.E()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.MEMORY, 2, sdLog.e()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.MEMORY, 3, sdLog.F()),
		  new TestType(sdLog.f(), sdLog.G(), SystemDiagnosticsTests.BATTERY, 0, sdLog.g()),
		  new TestType(sdLog.H(), sdLog.h(), SystemDiagnosticsTests.BATTERY, 0, sdLog.I()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.BATTERY, 0, sdLog.i()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.TUNEUP, 0, sdLog.C()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.THERMAL_STRESS, 0, sdLog.J()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.FIELD, 0, sdLog.j()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.SCRIPT, 0, sdLog.K()),
		  new TestType(sdLog.k(), sdLog.L(), SystemDiagnosticsTests.SYSTEM, 0, sdLog.l()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.SYSTEM, 1, sdLog.M()),
		  new TestType(sdLog.m(), sdLog.N(), SystemDiagnosticsTests.SYSTEM, 2, sdLog.n()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.SYSTEM, 3, sdLog.O()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.HARD_DRIVE, 0, sdLog.o()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.HARD_DRIVE, 1, sdLog.P()),
		  new TestType(sdLog.p(), sdLog.Q(), SystemDiagnosticsTests.HARD_DRIVE, 2, sdLog.q()),
		  new TestType(sdLog.R(), sdLog.r(), SystemDiagnosticsTests.HARD_DRIVE, 3, sdLog.S()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.HARD_DRIVE, 4, sdLog.s()),
		  new TestType(sdLog.T(), sdLog.t(), SystemDiagnosticsTests.HARD_DRIVE, 5, sdLog.U()),
		  new TestType(sdLog.u(), sdLog.V(), SystemDiagnosticsTests.HARD_DRIVE, 6, sdLog.v()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.HARD_DRIVE, 7, sdLog.W()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.HARD_DRIVE, 8, sdLog.w()),
		  new TestType(sdLog.X(), sdLog.x(), SystemDiagnosticsTests.STORAGE, 0, sdLog.Y()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.STORAGE, 1, sdLog.y()),
		  new TestType(sdLog.Z(), sdLog.b(), SystemDiagnosticsTests.CPU_TEST, 0, sdLog.z()),
		  new TestType(sdLog.aA(), sdLog.b(), SystemDiagnosticsTests.CPU_TEST, 0, sdLog.z()),
		  new TestType(sdLog.aa(), sdLog.b(), SystemDiagnosticsTests.CPU_TEST, 0, sdLog.z()),
		  new TestType(sdLog.aB(), sdLog.ab(), SystemDiagnosticsTests.CPU_TEST, 1, sdLog.aC()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.OPTICAL_DRIVE, 0, sdLog.ac()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.OPTICAL_DRIVE, 1, sdLog.aD()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.OPTICAL_DRIVE, 2, sdLog.ad()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.SYSTEM_BOARD, 0, sdLog.aE()),
		  new TestType(sdLog.ae(), sdLog.aF(), SystemDiagnosticsTests.USB_PORT, 0, sdLog.af()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.USB_PORT, 1, sdLog.aG()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.x1394_PORT, 0, sdLog.ag()),
		  new TestType(sdLog.aH(), sdLog.ah(), SystemDiagnosticsTests.KEYBOARD, 0, sdLog.aI()),
		  new TestType(sdLog.aH(), sdLog.ai(), SystemDiagnosticsTests.KEYBOARD, 0, sdLog.aI()),
		  new TestType(sdLog.aJ(), sdLog.aj(), SystemDiagnosticsTests.MOUSE, 0, sdLog.aK()),
		  new TestType(sdLog.ak(), sdLog.aL(), SystemDiagnosticsTests.MOUSE, 1, sdLog.al()),
		  new TestType(sdLog.aM(), sdLog.am(), SystemDiagnosticsTests.MOUSE, 0, sdLog.aN()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.TOUCH_SCREEN, 0, sdLog.an()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.TOUCH_SCREEN, 1, sdLog.aO()),
		  new TestType(sdLog.ao(), sdLog.aP(), SystemDiagnosticsTests.VIDEO, 0, sdLog.ap()),
		  new TestType(sdLog.aQ(), sdLog.aq(), SystemDiagnosticsTests.VIDEO, 1, sdLog.aR()),
		  new TestType(sdLog.ar(), sdLog.aS(), SystemDiagnosticsTests.VIDEO, 2, sdLog.@as()),
		  new TestType(sdLog.aT(), sdLog.at(), SystemDiagnosticsTests.VIDEO, 3, sdLog.aU()),
		  new TestType(sdLog.au(), sdLog.aV(), SystemDiagnosticsTests.VIDEO, 4, sdLog.av()),
		  new TestType(sdLog.aW(), sdLog.b(), SystemDiagnosticsTests.VIDEO, 5, sdLog.aw()),
		  new TestType(sdLog.aX(), sdLog.ax(), SystemDiagnosticsTests.WIRELESS_MODULE, 0, sdLog.aY()),
		  new TestType(sdLog.ay(), sdLog.aZ(), SystemDiagnosticsTests.WIRELESS_MODULE, 0, sdLog.az()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.BLUETOOTH_MODULE, 0, sdLog.BA()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.WWAN_MODULE, 0, sdLog.Ba()),
		  new TestType(sdLog.BB(), sdLog.Bb(), SystemDiagnosticsTests.AUDIO, 0, sdLog.BC()),
		  new TestType(sdLog.Bc(), sdLog.BD(), SystemDiagnosticsTests.AUDIO, 1, sdLog.Bd()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.AUDIO, 2, sdLog.BE()),
		  new TestType(sdLog.Be(), sdLog.BF(), SystemDiagnosticsTests.NETWORK, 0, sdLog.Bf()),
		  new TestType(sdLog.BG(), sdLog.Bg(), SystemDiagnosticsTests.NETWORK, 0, sdLog.Bf()),
		  new TestType(sdLog.BH(), sdLog.Bh(), SystemDiagnosticsTests.NETWORK, 1, sdLog.BI()),
		  new TestType(sdLog.Bi(), sdLog.BJ(), SystemDiagnosticsTests.NETWORK, 1, sdLog.BI()),
		  new TestType(sdLog.Bj(), sdLog.BK(), SystemDiagnosticsTests.NETWORK, 2, sdLog.Bk()),
		  new TestType(sdLog.BL(), sdLog.Bl(), SystemDiagnosticsTests.NETWORK, 2, sdLog.Bk()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.FINGERPRINT_READER, 0, sdLog.BM()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.SERIAL_PORT, 0, sdLog.Bm()),
		  new TestType(sdLog.BN(), sdLog.Bn(), SystemDiagnosticsTests.SERIAL_PORT, 1, sdLog.BO()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.PARALLEL_PORT, 0, sdLog.Bo()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.PARALLEL_PORT, 1, sdLog.BP()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.PARALLEL_PORT, 2, sdLog.Bp()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.POWER, 0, sdLog.BQ()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.CUSTOM_SELECTION, 0, sdLog.Bq()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.CUSTOM_SELECTION, 1, sdLog.BR()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.THUNDERBOLT, 0, sdLog.Br()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.RFID_MODULE, 0, sdLog.BS()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.SYMPTOM, 0, sdLog.l()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.SYMPTOM, 1, sdLog.M()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.SYMPTOM, 2, sdLog.n()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.SYMPTOM, 3, sdLog.O()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.SYMPTOM, 4, sdLog.Bs()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.SYMPTOM, 5, sdLog.BT()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.SYMPTOM, 6, sdLog.Bt()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.SYMPTOM, 7, sdLog.BU()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.SYMPTOM, 8, sdLog.Bu()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.SYMPTOM, 9, sdLog.BV()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.SYMPTOM, 10, sdLog.Bv()),
		  new TestType(string.Empty, sdLog.b(), SystemDiagnosticsTests.CHARGING_PORT, 0, sdLog.BW()),
		  new TestType(sdLog.Bw(), sdLog.BX(), SystemDiagnosticsTests.FAN, 0, sdLog.Bx()),
		  new TestType(sdLog.BY(), sdLog.By(), SystemDiagnosticsTests.FAN, 2, sdLog.BZ()),
		  new TestType(sdLog.Bz(), sdLog.bA(), SystemDiagnosticsTests.WEBCAM, 0, sdLog.ba()),
		  new TestType(sdLog.bB(), sdLog.bb(), SystemDiagnosticsTests.AC_ADAPTER, 0, sdLog.bC()),
		  new TestType(sdLog.bc(), sdLog.bD(), SystemDiagnosticsTests.SENSOR, 0, sdLog.bd()),
		  new TestType(sdLog.bB(), sdLog.bE(), SystemDiagnosticsTests.AC_ADAPTER, 0, sdLog.bC()),
		  new TestType(sdLog.f(), sdLog.be(), SystemDiagnosticsTests.BATTERY, 0, sdLog.g()),
		  new TestType(sdLog.u(), sdLog.bF(), SystemDiagnosticsTests.HARD_DRIVE, 6, sdLog.v()),
		  new TestType(sdLog.R(), sdLog.bf(), SystemDiagnosticsTests.HARD_DRIVE, 3, sdLog.S()),
		  new TestType(sdLog.T(), sdLog.bG(), SystemDiagnosticsTests.HARD_DRIVE, 5, sdLog.U()),
		  new TestType(sdLog.BG(), sdLog.bg(), SystemDiagnosticsTests.NETWORK, 0, sdLog.Bf()),
		  new TestType(sdLog.aX(), sdLog.bH(), SystemDiagnosticsTests.WIRELESS_MODULE, 0, sdLog.aY()),
		  new TestType(sdLog.ay(), sdLog.bh(), SystemDiagnosticsTests.WIRELESS_MODULE, 0, sdLog.az()),
		  new TestType(sdLog.BH(), sdLog.bI(), SystemDiagnosticsTests.NETWORK, 1, sdLog.BI()),
		  new TestType(sdLog.Bi(), sdLog.bi(), SystemDiagnosticsTests.NETWORK, 1, sdLog.BI()),
		  new TestType(sdLog.Bj(), sdLog.bJ(), SystemDiagnosticsTests.NETWORK, 2, sdLog.Bk()),
		  new TestType(sdLog.BL(), sdLog.bj(), SystemDiagnosticsTests.NETWORK, 2, sdLog.Bk()),
		  new TestType(sdLog.aA(), sdLog.bK(), SystemDiagnosticsTests.CPU_TEST, 0, sdLog.z()),
		  new TestType(sdLog.aa(), sdLog.bk(), SystemDiagnosticsTests.CPU_TEST, 0, sdLog.z()),
		  new TestType(sdLog.aW(), sdLog.bL(), SystemDiagnosticsTests.VIDEO, 5, sdLog.aw()),
		  new TestType(sdLog.bl(), sdLog.bM(), SystemDiagnosticsTests.SYSTEM_PROFILE, 0, sdLog.bm()),
		  new TestType(sdLog.bN(), sdLog.bn(), SystemDiagnosticsTests.INITIAL_DISCOVERY, 0, sdLog.bO())
		};
	}
}
