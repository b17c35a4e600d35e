/*
 * Exposes read-only battery and adapter information as Json.NET values. Six members return a
 * JObject and nine return a JArray, so callers must read each member with the matching shape.
 */
using Newtonsoft.Json.Linq;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Interfaces
{
    public interface IBatteryInformation
    {
        JObject BatteryData { get;  }
        JObject SmartAdapterStatus { get; }
        JObject BatteryChargeControlOverride { get; }
        JObject BatteryChargeControl { get;  }
        JArray AdaptiveBatteryExtender { get;  }
        JArray AdaptiveBatteryOptimizerStatus { get;  }
        JArray AdaptiveBatteryOptimizer { get;  }
        JArray BatteryHealthManager { get;  }
        JArray BatteryLowTemp { get;  }
        JArray BatteryCareFunction { get;  }
        JArray AdaptiveBatteryExtenderStatus { get;  }
        JObject ACAdapterType { get; }
        JArray ACPowerStatus { get; }
        JObject IntelligentChargeStatus { get; }
        JArray BatteryAuthenticationStatus { get; }

    }
}
