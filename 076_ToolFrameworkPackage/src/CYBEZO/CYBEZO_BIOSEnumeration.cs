/*
 * Copies six properties of a WMI management object into read-only strings when constructed, and
 * formats them as labelled lines. Property names and labels come from ResourceStrings. A null
 * object, an empty property name or a null value each become an empty string, so no property is
 * ever null.
 */
using System.Management;
using System.Text;

namespace CYBEZO
{
    public class CYBEZO_BIOSEnumeration
    {
        public string Name { get; private set; }
        public string Path { get; private set; }
        public string CurrentValue { get; private set; }
        public string Active { get; private set; }
        public string Value { get; private set; }
        public string DisplayInUI { get; private set; }

        /// <summary>
        /// The values are read once here, so later changes to mbo do not show in this instance.
        /// </summary>
        public CYBEZO_BIOSEnumeration(ManagementBaseObject mbo)
        {
            Name = GetString(mbo, ResourceStrings.PropertyName());
            Path = GetString(mbo, ResourceStrings.PropertyPath());
            CurrentValue = GetString(mbo, ResourceStrings.PropertyCurrValue());
            Active = GetString(mbo, ResourceStrings.PropertyActive());
            Value = GetString(mbo, ResourceStrings.PropertyValue());
            DisplayInUI = GetString(mbo, ResourceStrings.PropertyDisplayInUI());
        }

        /// <summary>
        /// The lines come out in a different order from the constructor's reads, and the last one
        /// uses Append, so the text has no trailing newline.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine(ResourceStrings.LabelName() + Name);
            sb.AppendLine(ResourceStrings.LabelCurrVal() + CurrentValue);
            sb.AppendLine(ResourceStrings.LabelValue() + Value);
            sb.AppendLine(ResourceStrings.LabelPath() + Path);
            sb.AppendLine(ResourceStrings.LabelActive() + Active);
            sb.Append(ResourceStrings.LabelDisplayInUI() + DisplayInUI);
            return sb.ToString();
        }

        private static string GetString(ManagementBaseObject mbo, string propertyName)
        {
            if (mbo == null || string.IsNullOrEmpty(propertyName))
            {
                return string.Empty;
            }

            return GetString(mbo[propertyName]);
        }

        private static string GetString(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            // The ?? covers a ToString override that returns null.
            return value.ToString() ?? string.Empty;
        }
    }
}
