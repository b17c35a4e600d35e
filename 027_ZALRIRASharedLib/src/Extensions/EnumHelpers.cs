/*
 * Reads the DataAnnotations Display attribute on an enum member to get a label for it, and can
 * pass that label through a localizer as a lookup key.
 */
using Interfaces;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace ZALRIRA.SharedLib.Extensions
{
    public static class EnumHelpers
    {
        public static string GetDisplayName(this Enum enumMem, bool shortVersion = false)
        {
            Type enumType = enumMem.GetType();
            // Filtering on DeclaringType keeps only this enum's own member. A value with no single
            // named member, such as a combined flags value, finds none and falls back to its
            // ToString text.
            MemberInfo? member =
                enumType.GetMember(enumMem.ToString()).FirstOrDefault(m => m.DeclaringType == enumType);
            string returnValue = enumMem.ToString();
            var displayAttribute = member?.GetCustomAttributes(typeof(DisplayAttribute), false).FirstOrDefault() as DisplayAttribute;
            if (displayAttribute == null)
            {
                return returnValue;
            }

            // The short name is used only when it is requested and not blank. Otherwise Name is
            // used, and if Name is null, the member's ToString text.
            var setValue = shortVersion && !string.IsNullOrWhiteSpace(displayAttribute.ShortName)
                ? displayAttribute.ShortName
                : displayAttribute.Name ?? returnValue;
            return setValue;
        }

        public static string GetDisplayName(this Enum enumMem, ILocalizer localizerService, bool shortVersion = false)
        {
            var enumName = GetDisplayName(enumMem, shortVersion);
            // The localizer key is the display text rather than the member name, so editing the
            // attribute changes the key.
            return localizerService[enumName];
        }
    }
}
