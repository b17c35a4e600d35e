namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Enums
{

    /// <summary>
    /// Enumerates the possible results of battery checks as found in 
    /// "Clean 4710(.17) Battery Checks Implementation"
    /// </summary>
    public enum BatteryCheckResultEnumerator
    {
        /// <summary>
        ///  0: BC_OK,							
        /// </summary>
        OK = 0,
        /// <summary>
        ///  1: BC_OK_NO_AC,					
        /// </summary>
        OK_NO_AC = 1,
        /// <summary>
        ///  2: BC_OK_MULTI_BATTERY,			
        /// </summary>
        OK_MULTI_BATTERY = 2,
        /// <summary>
        ///  3: BC_OK_TEMP,					
        /// </summary>
        OK_TEMP = 3,
        /// <summary>
        ///  4: BC_OK_DEEP_DISCHARGE,			
        /// </summary>
        OK_DEEP_DISCHARGE = 4,
        /// <summary>
        ///  5: BC_OK_LOW_AMBIENT_TEMP,			
        /// </summary>
        OK_LOW_AMBIENT_TEMP = 5,
        /// <summary>
        ///  32: BC_CALIBRATE,					
        /// </summary>
        CALIBRATE = 32,
        /// <summary>
        ///  33: BC_CALIBRATE_NO_AC,			
        /// </summary>
        CALIBRATE_NO_AC = 33,
        /// <summary>
        ///  34: BC_CALIBRATE_MULTI_BATTERY,	
        /// </summary>
        CALIBRATE_MULTI_BATTERY = 34,
        /// <summary>
        ///  35: BC_CALIBRATE_TEMP,				
        /// </summary>
        CALIBRATE_TEMP = 35,
        /// <summary>
        ///  36: BC_CALIBRATE_DEEP_DISCHARGE	
        /// </summary>
        CALIBRATE_DEEP_DISCHARGE = 36,
        /// <summary>
        ///  48: BC_WEAK,						
        /// </summary>
        WEAK = 48,
        /// <summary>
        ///  49: BC_WEAK_NO_AC,					
        /// </summary>
        WEAK_NO_AC = 49,
        /// <summary>
        ///  50: BC_WEAK_MULTI_BATTERY,			
        /// </summary>
        WEAK_MULTI_BATTERY = 50,
        /// <summary>
        ///  51: BC_WEAK_TEMP,					
        /// </summary>
        WEAK_TEMP = 51,
        /// <summary>
        ///  52: BC_WEAK_DEEP_DISCHARGE			
        /// </summary>
        WEAK_DEEP_DISCHARGE = 52,
        /// <summary>
        ///  64: BC_BAD_CELL,					
        /// </summary>
        BAD_CELL = 64,
        /// <summary>
        ///  65: BC_TEMPERATURE_ALARM,			
        /// </summary>
        TEMPERATURE_ALARM = 65,
        /// <summary>
        ///  66: BC_BLOWN_FUSE,					
        /// </summary>
        BLOWN_FUSE = 66,
        /// <summary>
        /// Explicit value outside the documented ranges, so its position in the list does not
        /// affect its number; it sits after BLOWN_FUSE but compares as 240.
        /// </summary>
        NOT_HP_BATTERY = 240,
        /// <summary>
        ///  68: BC_BAD_DESIGN_VOLTAGE,			
        /// </summary>
        BAD_DESIGN_VOLTAGE = 68,
        /// <summary>
        ///  69: BC_NOT_CHARGING,				
        /// </summary>
        NOT_CHARGING = 69,
        /// <summary>
        ///  70: BC_VOLTAGE_OUT_OF_SPEC,		
        /// </summary>
        VOLTAGE_OUT_OF_SPEC = 70,
        /// <summary>
        ///  71: BC_CORRUPT_CAPACITY,			
        /// </summary>
        CORRUPT_CAPACITY = 71,
        /// <summary>
        ///  72: BC_TRICKLE_OVERCHARGE,			
        /// </summary>
        TRICKLE_OVERCHARGE = 72,
        /// <summary>
        ///  73: BC_LOW_VOLTAGE_DISABLE			
        /// </summary>
        LOW_VOLTAGE_DISABLE = 73,
        /// <summary>
        ///  96: BC_NO_BATTERY					
        /// </summary>
        NO_BATTERY = 96,
        /// <summary>
        ///  112: BC_VERY_WEAK,					
        /// </summary>
        VERY_WEAK = 112,
        /// <summary>
        ///  113: BC_VERY_WEAK_NO_AC,			
        /// </summary>
        VERY_WEAK_NO_AC = 113,
        /// <summary>
        ///  114: BC_VERY_WEAK_MULTI_BATTERY,	
        /// </summary>
        VERY_WEAK_MULTI_BATTERY = 114,
        /// <summary>
        ///  115: BC_VERY_WEAK_TEMP,				
        /// </summary>
        VERY_WEAK_TEMP = 115,
        /// <summary>
        ///  116: BC_VERY_WEAK_DEEP_DISCHARGE	
        /// </summary>
        VERY_WEAK_DEEP_DISCHARGE = 116,
        /// <summary>
        ///  144: BC_INVALID_DATA_RETURNED,		
        /// </summary>
        INVALID_DATA_RETURNED = 144,
        /// <summary>
        ///  145: BC_BATTERY_NOT_COMMUNICATING,	
        /// </summary>
        BATTERY_NOT_COMMUNICATING = 145,
        /// <summary>
        ///  146: BC_BATTERY_BUSY,				
        /// </summary>
        BATTERY_BUSY = 146,
        /// <summary>
        ///  147: BC_BATTERY_TEST_FAILURE,		
        /// </summary>
        BATTERY_TEST_FAILURE = 147,
        /// <summary>
        ///  148: BC_BATTERY_CHECK_FAILURE,		
        /// </summary>
        BATTERY_CHECK_FAILURE = 148,
        /// <summary>
        ///  149: BC_NO_CHARGE					
        /// </summary>
        NO_CHARGE = 149,
        /// <summary>
        ///  150: BC_TIMEOUT,
        /// </summary>
        TIMEOUT = 150,
        /// <summary>
        ///  255: BC_NOT_AVAILABLE				
        /// </summary>
        NOT_AVAILABLE = 255,
        /// <summary>
        /// Explicit value 241, placed after NOT_AVAILABLE but still below 255. Reordering members
        /// is harmless because every member has an explicit value, but a new member without one
        /// would take the previous value plus one and could collide.
        /// </summary>
        BATTERY_RECALL = 241

    }
}
