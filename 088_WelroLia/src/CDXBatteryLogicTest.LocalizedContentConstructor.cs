/*
 * Gives the nested LocalizedContent class a constructor that stores the given localize context in
 * its Localize member.
 */
using ToolFrameworkPackage;
namespace WelroLia
{
    #nullable enable
    public partial class CDXBatteryLogicTest : ThinCDXWrapper<CDXBatteryLogicTestView>
    {
        public partial class LocalizedContent
        {
            public LocalizedContent(ILocalizeContext localize) { Localize = localize; }
        }
        
    }
}
