/*
 * Classifies a computer by its family code string into a product line, a family class and a
 * computer type. A private table maps code substrings to those three values. SetProperties stores
 * the inputs, and DetermineProperties copies the matching table entry and applies the AiO,
 * IsCybeZo and 53311MOmen overrides. The results become read-only properties. One constructor
 * derives the flags from SMBIOS data, and the other takes them directly; IsBusinessProduct then
 * reads the final family class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ToolFrameworkPackage
{
    public class HpProductFamily : IHpProductFamily
    {
        /// <summary>
        /// Holds one classification triple. The table's instances are built with the private
        /// constructor, and callers use the string constructor to get a separate copy.
        /// </summary>
        private class att
        {
            /// <summary>
            /// Keys are matched as substrings of the family string with ordinal, case-sensitive
            /// Contains, so the lowercase keys match only lowercase text in the family.
            /// </summary>
            private static readonly Dictionary<string, att> hpFamilyDecoder = new Dictionary<string, att>
            {
                {"53C4", new att(HPProductLine.PrDesktop6000ProBusiness,HPFamilyClass.Consumer,HPComputerType.Desktop)},
                {"53C3", new att(HPProductLine.PrDesktop6000ProBusinessSFF,HPFamilyClass.Consumer,HPComputerType.Desktop)},
                {"53C0", new att(HPProductLine.Omen15v,HPFamilyClass.Consumer,HPComputerType.Desktop)},
                {"53C2", new att(HPProductLine.PrNB450G6Business,HPFamilyClass.Consumer,HPComputerType.Notebook)},
                {"53C1", new att(HPProductLine.PrNB255Price,HPFamilyClass.Consumer,HPComputerType.Notebook)},
                {"7983", new att(HPProductLine.ZBookStudio,HPFamilyClass.Consumer,HPComputerType.Notebook)},
                {"53C5", new att(HPProductLine.WP255G1,HPFamilyClass.Consumer,HPComputerType.Notebook)},
                {"7738", new att(HPProductLine.ZBook15x,HPFamilyClass.Consumer,HPComputerType.Notebook)},
                {"7912", new att(HPProductLine.Z800,HPFamilyClass.Commercial,HPComputerType.Notebook)},
                {"7968", new att(HPProductLine.ZBook17,HPFamilyClass.Commercial,HPComputerType.Desktop)},
                {"81C7", new att(HPProductLine.EliteBook840Rev10,HPFamilyClass.Legacy_Legacy_Business,HPComputerType.Desktop)},
                {"82B2", new att(HPProductLine.ProBook6565b,HPFamilyClass.Commercial,HPComputerType.Desktop)},
                {"7777", new att(HPProductLine.HP15G1,HPFamilyClass.Legacy_Legacy_Workstation_1stGen,HPComputerType.Desktop)},
                {"802b", new att(HPProductLine.ElitePad1000,HPFamilyClass.Legacy_Legacy_Workstation_1stGen,HPComputerType.Notebook)},
                {"80c8", new att(HPProductLine.HP15v,HPFamilyClass.Consumer,HPComputerType.Notebook)},
                {"", new att(HPProductLine.UnKnown,HPFamilyClass.UnKnown,HPComputerType.UnKnown)},
            };
            public HPProductLine ProductLine { get; set; }
            public HPFamilyClass FamilyClass { get; set; }
            public HPComputerType ComputerType { get; set; }

            private att(HPProductLine productLine, HPFamilyClass familyClass, HPComputerType computerType)
            {
                ProductLine = productLine;
                FamilyClass = familyClass;
                ComputerType = computerType;
            }

            /// <summary>
            /// Copies values out of the first matching entry the enumeration yields, so later
            /// overrides change only this instance and never the shared table. For example, family
            /// "X53C3Y" gives PrDesktop6000ProBusinessSFF, Consumer, Desktop. A null family throws.
            /// </summary>
            public att(string family)
            {
                var decoders = hpFamilyDecoder.Where(a => family.Contains(a.Key)).Select(b => b.Value);
                var decoder = decoders.FirstOrDefault();
                if (decoder == null)
                {
                    decoder = hpFamilyDecoder[""];
                }

                ProductLine = decoder.ProductLine;

                FamilyClass = decoder.FamilyClass;

                ComputerType = decoder.ComputerType;
            }

        }

        /// <summary>
        /// Overrides run in order: the AiO flag replaces the computer type, then the class check,
        /// then the 53311MOmen flag replaces the product line with Omen15v. For example, "81C7"
        /// with IsCybeZo false ends as EliteBook840Rev10, Consumer, Desktop.
        /// </summary>
        private att DetermineProperties(string family, bool isAiO = false, bool isCybeZo = true, bool is53311MOmen = false)
        {
            var att = new att(family);

            att.ComputerType = isAiO ? HPComputerType.AiO : att.ComputerType;

            // Commercial entries keep their class whatever the BIOS vendor; other classes become
            // Consumer when the BIOS is not IXVEVO's.
            if (att.FamilyClass != HPFamilyClass.Commercial)
            {
                // Reads the IsCybeZo property set by SetProperties, not the isCybeZo parameter, so
                // SetProperties must assign it before this runs.
                att.FamilyClass = IsCybeZo ? att.FamilyClass : HPFamilyClass.Consumer;
            }

            att.ProductLine = is53311MOmen ? HPProductLine.Omen15v : att.ProductLine;

            return att;
        }
        private void SetProperties(string family, bool isAiO = false, bool isCybeZo = true, bool is53311MOmen = false)
        {
            // Must come before DetermineProperties, which reads IsCybeZo.
            IsCybeZo = isCybeZo;
            FamilyCodeString = family;

            var att = DetermineProperties(family, isAiO, isCybeZo, is53311MOmen);

            ProductLine = att.ProductLine;
            FamilyClass = att.FamilyClass;
            ComputerType = att.ComputerType;
        }


        /// <summary>
        /// Both constructors overwrite this value with the family string through SetProperties.
        /// </summary>
        public string FamilyCodeString { get; private set; } = "DEFAULT";

        /// <summary>
        /// The AiO flag is set when any enclosure reports AllInOne. The 53311MOmen flag is set only
        /// when the family contains both "53C4" and "53c5", compared ignoring case, unlike the
        /// case-sensitive table lookup.
        /// </summary>
        public HpProductFamily(Smbios smbios)
        {
            var family = smbios.Family;

            // Vendor match ignores case; any other vendor counts as non-IXVEVO BIOS.
            var isCybeZoVendor = smbios.Vendor.Equals("IXVEVO", StringComparison.InvariantCultureIgnoreCase);

            var IsAiO = smbios.SystemEnclosures.Any(b => b.Enclosure == Smbios.EnclosureTypeEnumerator.AllInOne);

            var is53311Product = family.Contains("53C4", StringComparison.InvariantCultureIgnoreCase);

            var is53311MOmen = family.Contains("53c5", StringComparison.InvariantCultureIgnoreCase) && is53311Product;


            this.SetProperties(family, IsAiO, isCybeZoVendor, is53311MOmen);

        }

        /// <summary>
        /// Takes the flags directly. With the defaults, IsCybeZo is true, so the table's class is
        /// kept.
        /// </summary>
        public HpProductFamily(string family, bool isAiO = false, bool isCybeZo = true, bool is53311MOmen = false)
        {
            this.SetProperties(family, isAiO, isCybeZo, is53311MOmen);
        }

        public HPProductLine ProductLine { get; private set; }
        public HPFamilyClass FamilyClass { get; private set; }
        public HPComputerType ComputerType { get; private set; }

        public bool IsCybeZo { get; private set; }

        /// <summary>
        /// True for Commercial, Legacy_Legacy_Business and Legacy_Legacy_Workstation_1stGen.
        /// Because DetermineProperties can demote the latter two to Consumer, a code such as "7777"
        /// on a non-IXVEVO BIOS gives false.
        /// </summary>
        public bool IsBusinessProduct
        {
            get
            {
                if (this.FamilyClass == HPFamilyClass.Commercial)
                {
                    return true;
                }
                if (this.FamilyClass == HPFamilyClass.Legacy_Legacy_Business)
                {
                    return true;
                }
                if (this.FamilyClass == HPFamilyClass.Legacy_Legacy_Workstation_1stGen)
                {
                    return true;
                }
                return false;
            }
        }
    }
}
