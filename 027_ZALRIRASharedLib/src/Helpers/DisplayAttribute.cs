/*
 * Returns an enum value's DisplayAttribute name, falling back to the value's ToString text.
 */
namespace ZALRIRA.SharedLib.Helpers;

using System;
using System.Linq;

internal static class DisplayAttributeExtensions
{
    public static string GetDisplayName(this Enum value)
    {
        var enumType = value.GetType();
        // A combined flags value gives text like "A, B", which matches no member, so the code uses
        // that text.
        var memberInfo = enumType.GetMember(value.ToString())
                                 .FirstOrDefault(member => member.DeclaringType == enumType);

        var name = memberInfo?.GetCustomAttributes(typeof(DisplayAttribute), false).FirstOrDefault() is DisplayAttribute attr ? attr.Name : null;

        if (!string.IsNullOrWhiteSpace(name))
        {
            return name;
        }

        return value.ToString();
    }
}

[AttributeUsage(AttributeTargets.Field)]
internal class DisplayAttribute : Attribute
{
    public string? Name { get; set; }
}
