using System;

namespace Annotations
{
    /// <summary>
    /// Placed on IconName fields; any property left blank makes the lookups fall back to defaults.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    class IconInfoAttribute : Attribute
    {
        /// <summary>
        /// Stores the file name of the icon svg
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Stores the css class name of the icon svg
        /// </summary>
        public string CssClassName { get; set; }

        /// <summary>
        /// Stores the component type that renders the icon
        /// </summary>
        public Type? IconComponent { get; set; }
    }
}
