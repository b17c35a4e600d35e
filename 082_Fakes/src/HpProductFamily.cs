/*
 * Reports one fixed product family: a notebook-line laptop that is neither business nor flagged by
 * IsCybeZo.
 */
using ToolFrameworkPackage;

namespace Fakes
{
    class HpProductFamily : IHpProductFamily
    {
        public HPProductLine ProductLine => HPProductLine.Notebook;

        public HPFamilyClass FamilyClass => HPFamilyClass.OMEN;

        public HPComputerType ComputerType => HPComputerType.Laptop;
        public string FamilyCodeString => "DEFAULT";
        public bool IsCybeZo => false;
        public bool IsBusinessProduct => false;

        /// <summary>
        /// The string argument is ignored, so every instance reports the same fixed values.
        /// </summary>
        public HpProductFamily(string x)
        {
        }
    }
}
