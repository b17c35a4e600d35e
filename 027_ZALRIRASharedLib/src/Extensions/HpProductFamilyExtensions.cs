/*
 * Derives UI choices from a product family. The device icon comes from its computer type, and the
 * gaming and product-line checks come from the lowercase text of its product line.
 * GetDefaultUiTheme combines the family class with those gaming checks to pick a theme. It caches
 * the first result in static state that all callers share.
 */
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.StandardComponents.IconComponents;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedLib.Extensions
{

    public static class HpProductFamilyExtensions
    {
        /// <summary>
        /// GetDefaultUiTheme sets this once and never clears it, so every later call returns the
        /// cached theme, whichever product family it is given.
        /// </summary>
        private static ApplicationTheme? _defaultSkinAndTheme;
        private static readonly HPFamilyClass[] _commercialFamilies =
        [
            HPFamilyClass.Commercial,
            HPFamilyClass.Enterprise,
            HPFamilyClass.Retail
        ];

        public static IconName GetDeviceIcon(this IHpProductFamily productFamily)
        {
            // Computer types without a case below keep this desktop icon.
            IconName icon = IconName.desktop;
            switch (productFamily.ComputerType)
            {
                case HPComputerType.CONVERTIBLE:
                    icon = IconName.laptop;
                    break;
                case HPComputerType.TABLET:
                    icon = IconName.tablet;
                    break;
                case HPComputerType.VIRTUAL:
                    icon = IconName.cloud;
                    break;
            }
            return icon;
        }

        public static bool ProductIsCreateFamily(this IHpProductFamily productFamily)
        {
            // This is a case-insensitive substring match on the enum's text, so any product line
            // whose name contains the word matches.
            return productFamily.ProductLine.ToString().ToLower().Contains("create");
        }

        public static bool ProductIsGaming(this IHpProductFamily productFamily)
        {
            var productLine = productFamily.ProductLine.ToString().ToLower();
            return productLine.Contains("victus") || productLine.Contains("omen");
        }

        public static ApplicationTheme GetGamingApplicationTheme(this IHpProductFamily productFamily)
        {
            if (!ProductIsGaming(productFamily))
            {
                return ApplicationTheme.HpStandard;
            }
            var productLine = productFamily.ProductLine;
            // Reached only for gaming lines. A gaming line whose text lacks the first word falls
            // through to the other gaming theme.
            return productLine.ToString().ToLower().Contains("victus")
                ? ApplicationTheme.Victus
                : ApplicationTheme.Omen;
        }

        public static ApplicationTheme GetDefaultUiTheme(this IHpProductFamily productFamily)

        {
            // Consumer families get their gaming theme when they are gaming and the standard theme
            // otherwise. Every other family class gets the commercial theme.
            _defaultSkinAndTheme ??= productFamily.FamilyClass == HPFamilyClass.Consumer
                    ? productFamily.ProductIsGaming()
                        ? productFamily.GetGamingApplicationTheme()
                        : ApplicationTheme.HpStandard
                    : ApplicationTheme.HpCommercial;
            return _defaultSkinAndTheme.Value;
        }
    }
}
