/*
 * Resolves an IconName value to its metadata by reading the IconInfoAttribute on the matching enum
 * field. When there is none, it falls back to the enum name for the file and CSS class, and to the
 * Missing component for rendering. GetIconSvgMarkup turns the file name into a path under the
 * app's svg content folder, reads that file once and keeps the text in a process-wide cache keyed
 * by icon.
 */
using Annotations;
using ZALRIRA.StandardComponents.IconComponents.Icons;
using Microsoft.AspNetCore.Components;
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace ZALRIRA.StandardComponents.IconComponents
{
    public static class IconNameExtensions
    {

        private static string BasePhysicalRoute { get; } = Path.Combine(AppContext.BaseDirectory, "wwwroot/_content/ZALRIRA.StandardComponents/svg");

        private static string MissingIcon { get; } = @"<line class=""svg-stroke-sign-red"" x1=""-50"" y1=""-50"" x2=""50"" y2=""50"" stroke-width=""3""/></svg>";

        /// <summary>
        /// This cache is never cleared, so a file that was missing at the first read stays cached
        /// as MissingIcon until the process restarts.
        /// </summary>
        private static readonly ConcurrentDictionary<IconName, string> _iconSvgDict = new ConcurrentDictionary<IconName, string>();

        public static Color DefaultColor { get; set; } = ColorTranslator.FromHtml("#1b9bd3");

        public static string GetImagePath(this IconName iconName)
        {
            return Path.Combine(BasePhysicalRoute, iconName.GetIconFileName());
        }

        public static async Task<string> GetIconSvgMarkup(this IconName iconName)
        {
            // Two callers may both miss the cache and read the file. AddOrUpdate keeps whichever
            // value was stored first, so both return the same cached text.
            if(!_iconSvgDict.ContainsKey(iconName))
            {
                var iconSvg = await GetPhysicalFileContent(iconName.GetImagePath());
                _iconSvgDict.AddOrUpdate(iconName, iconName =>  iconSvg, (iconName, oldSVG) => oldSVG);
            }

            return _iconSvgDict[iconName];
        }

        private static Task<string> GetPhysicalFileContent(string path)
        {
            return File.Exists(path) ?
                File.ReadAllTextAsync(path) :
                Task.FromResult(MissingIcon);
        }

        public static RenderFragment GetIconComponent(this IconName iconName) 
        {
            Type enumType = iconName.GetType();
            // A value not defined in the enum turns into its number in ToString and finds no
            // member, so it gets the fallback.
            var iconfo = enumType.GetMember(iconName.ToString()).FirstOrDefault(m => m.DeclaringType == enumType);
            var iconInfoAttr = (IconInfoAttribute?) iconfo?.GetCustomAttributes(typeof(IconInfoAttribute), false).FirstOrDefault();

            // The lambda captures iconInfoAttr, so the component type is fixed when the fragment
            // is made.
            return iconInfoAttr?.IconComponent is not null 
                ? builder =>
                {
                    builder.OpenComponent(0, iconInfoAttr.IconComponent);
                    builder.CloseComponent();
                }
                : builder =>
                {
                    builder.OpenComponent<Icons.Missing>(0);
                    builder.CloseComponent();
                };
        }

        public static string GetIconClass(this IconName iconName)
        {
            Type enumType = iconName.GetType();
            var iconfo = enumType.GetMember(iconName.ToString()).FirstOrDefault(m => m.DeclaringType == enumType);
            var iconstr = iconName.ToString();
            var iconInfoAttr = (IconInfoAttribute?) iconfo?.GetCustomAttributes(typeof(IconInfoAttribute), false).FirstOrDefault();

            if (iconInfoAttr == null) return iconstr;

            // For example, a member named X whose CssClassName is only whitespace returns "X".
            if (string.IsNullOrWhiteSpace(iconInfoAttr.CssClassName)) return iconstr;

            return iconInfoAttr.CssClassName;
        }

        public static string GetIconFileName(this IconName iconName)
        {
            Type enumType = iconName.GetType();
            var iconfo = enumType.GetMember(iconName.ToString()).FirstOrDefault(m => m.DeclaringType == enumType);
            var iconstr = iconName.ToString();
            var iconInfoAttr = (IconInfoAttribute?) iconfo?.GetCustomAttributes(typeof(IconInfoAttribute), false).FirstOrDefault();

            if (iconInfoAttr == null) return iconstr;

            // No extension is added to the fallback enum name, so GetImagePath points at a file
            // named exactly like the member.
            if (string.IsNullOrWhiteSpace(iconInfoAttr.FileName)) return iconstr;

            return iconInfoAttr.FileName;
        }
    }
}
