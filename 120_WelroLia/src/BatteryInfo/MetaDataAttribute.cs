/*
 * Marks BatteryDetails properties for Result's dictionary and records an optional unit string,
 * null by default.
 */
using System;
using System.Linq;

namespace WelroLia.BatteryInfo
{
    [AttributeUsage(AttributeTargets.All)]
    public class MetaDataAttribute : Attribute
    {
        public string Unit { get; }

        public MetaDataAttribute(string unit = null)
        {
            Unit = unit;
        }
    }
}
