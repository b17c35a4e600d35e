/*
 * Builds localized labels and value strings for thermal counter readings. A label is a pattern
 * chosen by counter type, formatted with the reading's index. A value uses a localized template
 * for each known counter type. Other types get the measure with the measure type's unit suffix,
 * and those suffixes are fixed text rather than localized.
 */
using ZALRIRA.SharedLocalizer;
using HPThermal;

namespace ZALRIRA.SharedLib.Extensions
{
    public static class ThermalExtensions
    {
        public static string GetLocalizedLabelText(this ThermalCounterReading reading, SharedLocalizerContext localiedContext, bool useTemplate = true)
        {
            // The pattern's {0} placeholder receives reading.Index. For example, a pattern such as
            // "Fan {0}" with index 2 gives "Fan 2". A pattern without a placeholder ignores the
            // index.
            return string.Format(reading.CounterType.GetLocalizedLabelPattern(localiedContext, useTemplate), reading.Index);
        }

        public static string GetValueDisplay(this ThermalCounterReading reading, SharedLocalizerContext localizedContext, bool useDegCForTemp = true)
        {
            switch (reading.CounterType)
            {
                case HPThermalCounterType.cpu_temperature:
                case HPThermalCounterType.gpu_temperature:
                case HPThermalCounterType.zone_temperature:
                case HPThermalCounterType.battery_temperature:
                    // The flag only chooses between the Celsius and Fahrenheit templates. The
                    // measure is inserted unchanged, so no unit conversion happens here.
                    return string.Format(useDegCForTemp ? localizedContext.Localized.TemperatureDisplayTemplateC : localizedContext.Localized.TemperatureDisplayTemplateF, reading.Measure);
                case HPThermalCounterType.fan_status:
                    return string.Format(localizedContext.Localized.NumberPercentTemplate, reading.Measure);
                case HPThermalCounterType.fan_speed:
                case HPThermalCounterType.fan_target_speed:
                    return string.Format(localizedContext.Localized.RpmTemplate, reading.Measure);
                case HPThermalCounterType.battery_current:
                    return string.Format(localizedContext.Localized.MilliamperesTemplate, reading.Measure);
                default:
                    // Counter types without a case append the measure type's unit to the raw
                    // measure. "-" is used only if that result is null.
                    return reading.MeasureType.GetValueWithUnits(reading.Measure) ?? "-";
            }
        }

        /// <summary>
        /// When useTemplate is false, the CPU and GPU titles have the literal "(0)" removed so no
        /// index marker remains. The other types return their plain titles.
        /// </summary>
        public static string GetLocalizedLabelPattern(this HPThermalCounterType type, SharedLocalizerContext localizedContext, bool useTemplate = true)
        {
            return type switch
            {
                HPThermalCounterType.cpu_temperature => useTemplate ? localizedContext.Localized.CpuTemperatureTemplate : localizedContext.Localized.CpuTemperatureTitle.Replace("(0)", string.Empty),
                HPThermalCounterType.gpu_temperature => useTemplate ? localizedContext.Localized.GpuTemperatureTemplate : localizedContext.Localized.GpuTemperatureTitle.Replace("(0)", string.Empty),
                HPThermalCounterType.zone_temperature => useTemplate ? localizedContext.Localized.ZoneTemperatureTemplate : localizedContext.Localized.ZoneTemperature,
                HPThermalCounterType.battery_temperature => useTemplate ? localizedContext.Localized.BatteryTemperatureTemplate : localizedContext.Localized.BatteryTemperature,
                HPThermalCounterType.fan_status => useTemplate ? localizedContext.Localized.FanStatusTemplate : localizedContext.Localized.FanStatus,
                HPThermalCounterType.fan_speed => useTemplate ? localizedContext.Localized.FanSpeedTemplate : localizedContext.Localized.FanSpeed,
                HPThermalCounterType.fan_target_speed => useTemplate ? localizedContext.Localized.FanTargetSpeedTemplate : localizedContext.Localized.FanTargetSpeed,
                HPThermalCounterType.battery_current => useTemplate ? localizedContext.Localized.BatteryCurrentTemplate : localizedContext.Localized.BatteryCurrent,
                _ => useTemplate ? localizedContext.Localized.UnknownThermalTemplate : localizedContext.Localized.UnknownThermal,
            };
        }

        public static string GetValueWithUnits(this HPThermalCounterMeasureType measureType, int value)
        {
            // The D format writes the integer with no digit grouping. For example, 1200 with RPM
            // gives "1200 RPM", and -5 with Celsius gives "-5°C".
            return $"{value:D}{measureType.GetUnits()}";
        }

        public static string GetValueWithUnits(this HPThermalCounterMeasureType measureType, string value)
        {
            return $"{value}{measureType.GetUnits()}";
        }

        /// <summary>
        /// Celsius and Percent attach directly to the number, while RPM and milliamperes follow a
        /// space. Unknown measure types add nothing, leaving the bare number.
        /// </summary>
        public static string GetUnits(this HPThermalCounterMeasureType measureType)
        {
            return measureType switch
            {
                HPThermalCounterMeasureType.Celsius => "°C",
                HPThermalCounterMeasureType.Percent => "%",
                HPThermalCounterMeasureType.RPM => " RPM",
                HPThermalCounterMeasureType.Miliamperes => " mA",
                _ => string.Empty,
            };
        }
    }
}
