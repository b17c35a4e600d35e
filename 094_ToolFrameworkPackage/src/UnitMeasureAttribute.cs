/*
 * Same shape as LocalizableAttribute: an optional unit string, null by default, allowed on any
 * element.
 */
namespace ToolFrameworkPackage;

[System.AttributeUsage(System.AttributeTargets.All)]
public class UnitMeasureAttribute : System.Attribute
{
    public string Unit { get; }

    public UnitMeasureAttribute(string unit = null)
    {
        Unit = unit;
    }
}
