/*
 * Maps each application font family to the CSS class a page applies to use it; any font family
 * without its own case gets an empty class name.
 */
using ZALRIRA.SharedLib.Enums;

namespace ZALRIRA.SharedLib.Extensions
{
    public static class ApplicationFontFamilyExtensions
    {
        public static string CssClass(this ApplicationFontFamily fontFamily) => fontFamily switch
        {
            ApplicationFontFamily.HpSimplified => /*lang=text*/ "hp-font-hp-2023",
            ApplicationFontFamily.FormaDjrMicro => /*lang=text*/ "hp-font-forma-djr",
            ApplicationFontFamily.UseSystem => /*lang=text*/ "hp-font-system",
            _ => string.Empty
        };
    }
}
