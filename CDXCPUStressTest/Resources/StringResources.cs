// The string table of CDXCPUStressTest (052), whose data is not in the repository: the accessors
// the tool calls, each returning an empty string (the texts stay hidden).
namespace Resources
{
    internal static class StringResources
    {
        internal static string StringAt0() => string.Empty;

        internal static string StringAt1() => string.Empty;

        internal static string StringAt2() => string.Empty;

        internal static string StringAt3() => string.Empty;

        internal static string StringAt4() => string.Empty;

        internal static string StringAt5() => string.Empty;

        internal static string StringAt6() => string.Empty;

        internal static string StringAt7() => string.Empty;

        internal static string StringAt8() => string.Empty;

        internal static string StringAt9() => string.Empty;

        internal static string StringAt10() => string.Empty;

        internal static string StringAt11() => string.Empty;

        internal static string StringAt12() => string.Empty;

        internal static string StringAt13() => string.Empty;

        internal static string StringAt14() => string.Empty;

        internal static string StringAt15() => string.Empty;

        internal static string StringAt16() => string.Empty;

        internal static string StringAt17() => string.Empty;

        internal static string StringAt18() => string.Empty;

        internal static string StringAt19() => string.Empty;

        internal static string StringAt20() => string.Empty;

        internal static string StringAt21() => string.Empty;

        internal static string StringAt22() => string.Empty;

        internal static string StringAt23() => string.Empty;

        internal static string StringAt24() => string.Empty;

        internal static string StringAt25() => string.Empty;

        internal static string StringAt26() => string.Empty;

        internal static string StringAt27() => string.Empty;

        internal static string StringAt28() => string.Empty;

        internal static string StringAt29() => string.Empty;

        internal static string StringAt30() => string.Empty;

        internal static string StringAt31() => string.Empty;

        internal static string StringAt32() => string.Empty;

        internal static string StringAt33() => string.Empty;

        internal static string StringAt34() => string.Empty;

        internal static string StringAt35() => string.Empty;

        internal static string StringAt36() => string.Empty;

        internal static string StringAt37() => string.Empty;

        internal static string StringAt38() => string.Empty;

        internal static string StringAt39() => string.Empty;

        internal static string StringAt40() => string.Empty;

        internal static string StringAt41() => string.Empty;

        internal static string StringAt42() => string.Empty;

        internal static string StringAt43() => string.Empty;

        internal static string StringAt44() => string.Empty;

        internal static string StringAt45() => string.Empty;

        internal static string StringAt46() => string.Empty;

        internal static string StringAt47() => string.Empty;

        internal static string StringAt48() => string.Empty;

        internal static string StringAt49() => string.Empty;

        internal static string StringAt50() => string.Empty;

        internal static string StringAt51() => string.Empty;

        internal static string StringAt52() => string.Empty;

        internal static string StringAt53() => string.Empty;

        internal static string StringAt54() => string.Empty;

        internal static string StringAt55() => string.Empty;

        internal static string StringAt56() => string.Empty;

        internal static string StringAt57() => string.Empty;

        internal static string StringAt58() => string.Empty;

        internal static string StringAt59() => string.Empty;

        internal static string StringAt60() => string.Empty;

        internal static string StringAt61() => string.Empty;

        internal static string StringAt62() => string.Empty;

        internal static string StringAt63() => string.Empty;

        internal static string StringAt64() => string.Empty;

        internal static string StringAt65() => string.Empty;

        internal static string StringAt66() => string.Empty;

        internal static string StringAt67() => string.Empty;

        internal static string StringAt68() => string.Empty;

        internal static string StringAt69() => string.Empty;

        internal static string StringAt70() => string.Empty;

        internal static string StringAt71() => string.Empty;

        internal static string StringAt72() => string.Empty;

        internal static string StringAt73() => string.Empty;

        internal static string StringAt74() => string.Empty;

        internal static string StringAt75() => string.Empty;

        internal static string StringAt76() => string.Empty;

        internal static string StringAt77() => string.Empty;

        internal static string StringAt78() => string.Empty;

        internal static string StringAt79() => string.Empty;

        internal static string StringAt80() => string.Empty;

        internal static string StringAt81() => string.Empty;

        internal static string StringAt82() => string.Empty;

        internal static string StringAt83() => string.Empty;

        internal static string StringAt84() => string.Empty;

        internal static string StringAt85() => string.Empty;

        internal static string StringAt86() => string.Empty;

        internal static string StringAt87() => string.Empty;

        internal static string StringAt88() => string.Empty;

        internal static string StringAt89() => string.Empty;

        internal static string StringAt90() => string.Empty;

        internal static string StringAt91() => string.Empty;

        internal static string StringAt92() => string.Empty;

        internal static string StringAt93() => string.Empty;

        internal static string StringAt94() => string.Empty;

        internal static string StringAt95() => string.Empty;

        internal static string StringAt96() => string.Empty;

        internal static string StringAt97() => string.Empty;

        internal static string StringAt98() => string.Empty;

        internal static string StringAt99() => string.Empty;

        internal static string StringAt100() => string.Empty;

        internal static string StringAt101() => string.Empty;

        internal static string StringAt102() => string.Empty;

        internal static string StringAt103() => string.Empty;

        internal static string StringAt104() => string.Empty;

        internal static string StringAt105() => string.Empty;

        internal static string StringAt106() => string.Empty;

        internal static string StringAt107() => string.Empty;

        internal static string StringAt108() => string.Empty;

        internal static string StringAt109() => string.Empty;

        internal static string StringAt110() => string.Empty;

        internal static string StringAt111() => string.Empty;

        internal static string StringAt112() => string.Empty;

        internal static string StringAt113() => string.Empty;

        internal static string StringAt114() => string.Empty;

        internal static string StringAt115() => string.Empty;

        internal static string StringAt116() => string.Empty;

        internal static string StringAt117() => string.Empty;

        internal static string StringAt118() => string.Empty;

        internal static string StringAt119() => string.Empty;

        internal static string StringAt120() => string.Empty;

        internal static string StringAt121() => string.Empty;

        internal static string StringAt122() => string.Empty;

        internal static string StringAt123() => string.Empty;

        internal static string StringAt124() => string.Empty;

        internal static string StringAt125() => string.Empty;

        internal static string StringAt126() => string.Empty;

        internal static string StringAt127() => string.Empty;

        internal static string StringAt128() => string.Empty;

        internal static string StringAt129() => string.Empty;

        internal static string StringAt130() => string.Empty;

        internal static string StringAt131() => string.Empty;

        internal static string StringAt132() => string.Empty;

        internal static string StringAt133() => string.Empty;

        internal static string StringAt134() => string.Empty;

        internal static string StringAt135() => string.Empty;

        internal static string StringAt136() => string.Empty;

        internal static string StringAt137() => string.Empty;

        internal static string StringAt138() => string.Empty;

        internal static string StringAt139() => string.Empty;

        internal static string StringAt140() => string.Empty;

        internal static string StringAt141() => string.Empty;

        internal static string StringAt142() => string.Empty;

        internal static string StringAt143() => string.Empty;

        internal static string StringAt144() => string.Empty;

        internal static string StringAt145() => string.Empty;

        internal static string StringAt146() => string.Empty;

        internal static string StringAt147() => string.Empty;

        internal static string StringAt148() => string.Empty;

        internal static string StringAt149() => string.Empty;

        internal static string StringAt150() => string.Empty;

        internal static string StringAt151() => string.Empty;

        internal static string StringAt152() => string.Empty;

        internal static string StringAt153() => string.Empty;

        internal static string StringAt154() => string.Empty;

        internal static string StringAt155() => string.Empty;

        internal static string StringAt156() => string.Empty;

        internal static string StringAt157() => string.Empty;

        internal static string StringAt158() => string.Empty;

        internal static string StringAt159() => string.Empty;

        internal static string StringAt160() => string.Empty;

        internal static string StringAt161() => string.Empty;

        internal static string StringAt162() => string.Empty;

        internal static string StringAt163() => string.Empty;

        internal static string StringAt164() => string.Empty;

        internal static string StringAt165() => string.Empty;

        internal static string StringAt166() => string.Empty;

        internal static string StringAt167() => string.Empty;

        internal static string StringAt168() => string.Empty;

        internal static string StringAt169() => string.Empty;

        internal static string StringAt170() => string.Empty;

        internal static string StringAt171() => string.Empty;

        internal static string StringAt172() => string.Empty;

        internal static string StringAt173() => string.Empty;

        internal static string StringAt174() => string.Empty;

        internal static string StringAt175() => string.Empty;

        internal static string StringAt176() => string.Empty;

        internal static string StringAt177() => string.Empty;

        internal static string StringAt178() => string.Empty;

        internal static string StringAt179() => string.Empty;

        internal static string StringAt180() => string.Empty;

        internal static string StringAt181() => string.Empty;

        internal static string StringAt182() => string.Empty;

        internal static string StringAt183() => string.Empty;

        internal static string StringAt184() => string.Empty;

        internal static string StringAt185() => string.Empty;

        internal static string StringAt186() => string.Empty;

        internal static string StringAt187() => string.Empty;

        internal static string StringAt188() => string.Empty;

        internal static string StringAt189() => string.Empty;

        internal static string StringAt190() => string.Empty;

        internal static string StringAt191() => string.Empty;

        internal static string StringAt192() => string.Empty;

        internal static string StringAt193() => string.Empty;

        internal static string StringAt194() => string.Empty;

        internal static string StringAt195() => string.Empty;
    }
}
