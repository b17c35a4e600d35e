using ToolFrameworkPackage;

namespace IXVEVO.Telemetry;

public class TelemetryReading<T>(T measure, Localizer localizer) : ITelemetryReading
{
    /// <summary>
    /// Indicates whether the sensor is valid (connected)
    /// </summary>
    public bool IsValid { get; set; } = true;

    public int Index { get; set; }

    public Zone Zone { get; set; }

    public string Instance { get; set; } = String.Empty;

    public TelemetryProperty Property { get; set; } = TelemetryProperty.None;

    /// <see cref="GetCaption(bool)"/>
    private Localizer Localizer { get; } = localizer;

    /// <summary>
    /// Returns the localized caption of the property of the current reading. The caption usually doesn't depend on zone, so in this case
    /// it can be reused by various zones for which the property value is available.
    /// </summary>
    public string GetCaption(bool useTemplate = false)
    {
        // The enum member name is the localization key, so renaming a TelemetryProperty member
        // changes which string is looked up.
        var key = this.Property.ToString();

        // get localized string which now not contains reading index
        var simplifiedCaption = Localizer.GetLocalizedString(key);
        if (!useTemplate)
        {
            return simplifiedCaption;
        }

        // check if localized string contains template with a sensor reading index
        key += Constants.READING_INDEX_FORMAT;

        // A result equal to the lookup key is taken to mean no templated entry exists, and the
        // plain caption is returned instead.
        var fullCaption = Localizer.GetLocalizedString(key);

        // if localized string not not contains template, returns simplified caption
        if (key == fullCaption)
        {
            return simplifiedCaption;
        }

        // return full caption
        simplifiedCaption = fullCaption.Replace(Constants.READING_INDEX_FIELD, $"{Constants.BEGIN_SENSOR_SAMPLE_SYMBOL}{Index}{Constants.END_SENSOR_SAMPLE_SYMBOL}").Trim();
        return simplifiedCaption;
    }

    public UnitOfMeasure UnitOfMeasure { get; set; }

    public string ResultCaption { get; set; } = String.Empty;

    protected T? Measure { get; set; } = measure;

    public bool TryGetMeasure<U>(out U? value) where U : struct
    {
        value = null;
        if (Measure is null)
        {
            return false;
        }

        var expectedType = typeof(U);
        var actuaType = Measure.GetType();
        // Only an exact runtime type match succeeds: an int measure asked for as long returns
        // false, with no widening.
        if (expectedType == actuaType)
        {
            value = (U)Convert.ChangeType(Measure, typeof(U)); // can't use direct cast on generics
            return true;
        }

        return false;
    }

    public DateTime Timestamp { get; set; }

    public override string ToString()
    {
        // With no measure the unit is not appended either, so the result is empty rather than a
        // bare unit.
        if (Measure is null)
        {
            return String.Empty;
        }

        // because all measures have own formatting, like fixed floating point, we call now default object ToString;
        // if application needs custom formatting it can retrieve measure, check its type and call particular ToString() manually.

        return Measure + GetUnitOfMeasureCaption();
    }

    private string GetUnitOfMeasureCaption()
    {
        // Units without a listed format add no suffix to ToString.
        return UnitOfMeasure switch
        {
            UnitOfMeasure.Celcium => Constants.UNIT_OF_MEASURE_FORMAT_CELCIUM,
            UnitOfMeasure.Watt => Constants.UNIT_OF_MEASURE_FORMAT_WATT,
            UnitOfMeasure.Ampere => Constants.UNIT_OF_MEASURE_FORMAT_AMPERE,
            UnitOfMeasure.Volt => Constants.UNIT_OF_MEASURE_FORMAT_VOLT,
            _ => String.Empty
        };
    }
}
