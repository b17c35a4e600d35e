// The string table of the storage discovery tools (086), whose data is not in the repository: the
// accessors the tools call, each returning an empty string (the texts stay hidden).
namespace Strings
{
    internal static class StringTable
    {
        internal static string GetString0() => string.Empty;

        internal static string GetString1() => string.Empty;

        internal static string GetString2() => string.Empty;

        internal static string GetString3() => string.Empty;

        internal static string GetString5() => string.Empty;

        internal static string GetString6() => string.Empty;

        internal static string GetString7() => string.Empty;

        internal static string GetString8() => string.Empty;

        internal static string GetString9() => string.Empty;

        internal static string GetString10() => string.Empty;

        internal static string GetString11() => string.Empty;

        internal static string GetString12() => string.Empty;

        internal static string GetString13() => string.Empty;

        internal static string GetString14() => string.Empty;

        internal static string GetString15() => string.Empty;

        internal static string GetString16() => string.Empty;

        internal static string GetString17() => string.Empty;

        internal static string GetString18() => string.Empty;

        internal static string GetString19() => string.Empty;

        internal static string GetString20() => string.Empty;

        internal static string GetString21() => string.Empty;

        internal static string GetString22() => string.Empty;

        internal static string GetString23() => string.Empty;

        internal static string GetString24() => string.Empty;

        internal static string GetString25() => string.Empty;

        internal static string GetString26() => string.Empty;

        internal static string GetString27() => string.Empty;

        internal static string GetString28() => string.Empty;

        internal static string GetString29() => string.Empty;

        internal static string GetString30() => string.Empty;

        internal static string GetString31() => string.Empty;

        internal static string GetString32() => string.Empty;

        internal static string GetString33() => string.Empty;

        internal static string GetString34() => string.Empty;

        internal static string GetString35() => string.Empty;

        internal static string GetString36() => string.Empty;

        internal static string GetString37() => string.Empty;

        internal static string GetString38() => string.Empty;

        internal static string GetString39() => string.Empty;

        internal static string GetString40() => string.Empty;

        internal static string GetString41() => string.Empty;

        internal static string GetString42() => string.Empty;

        internal static string GetString43() => string.Empty;

        internal static string GetString44() => string.Empty;

        internal static string GetString45() => string.Empty;

        internal static string GetString46() => string.Empty;

        internal static string GetString47() => string.Empty;

        internal static string GetString48() => string.Empty;

        internal static string GetString49() => string.Empty;

        internal static string GetString50() => string.Empty;

        internal static string GetString51() => string.Empty;

        internal static string GetString52() => string.Empty;

        internal static string GetString53() => string.Empty;

        internal static string GetString54() => string.Empty;

        internal static string GetString55() => string.Empty;

        internal static string GetString56() => string.Empty;

        internal static string GetString57() => string.Empty;

        internal static string GetString58() => string.Empty;

        internal static string GetString59() => string.Empty;

        internal static string GetString60() => string.Empty;

        internal static string GetString61() => string.Empty;

        internal static string GetString62() => string.Empty;

        internal static string GetString63() => string.Empty;

        internal static string GetString64() => string.Empty;

        internal static string GetString65() => string.Empty;

        internal static string GetString66() => string.Empty;

        internal static string GetString67() => string.Empty;

        internal static string GetString68() => string.Empty;

        internal static string GetString69() => string.Empty;

        internal static string GetString70() => string.Empty;

        internal static string GetString71() => string.Empty;

        internal static string GetString72() => string.Empty;

        internal static string GetString73() => string.Empty;

        internal static string GetString74() => string.Empty;

        internal static string GetString75() => string.Empty;

        internal static string GetString76() => string.Empty;

        internal static string GetString77() => string.Empty;

        internal static string GetString78() => string.Empty;

        internal static string GetString79() => string.Empty;

        internal static string GetString80() => string.Empty;

        internal static string GetString81() => string.Empty;

        internal static string GetString82() => string.Empty;

        internal static string GetString83() => string.Empty;

        internal static string GetString84() => string.Empty;

        internal static string GetString85() => string.Empty;

        internal static string GetString86() => string.Empty;

        internal static string GetString87() => string.Empty;

        internal static string GetString88() => string.Empty;

        internal static string GetString89() => string.Empty;

        internal static string GetString90() => string.Empty;

        internal static string GetString91() => string.Empty;

        internal static string GetString92() => string.Empty;

        internal static string GetString93() => string.Empty;

        internal static string GetString97() => string.Empty;

        internal static string GetString98() => string.Empty;

        internal static string GetString99() => string.Empty;

        internal static string GetString100() => string.Empty;

        internal static string GetString101() => string.Empty;

        internal static string GetString102() => string.Empty;

        internal static string GetString103() => string.Empty;

        internal static string GetString104() => string.Empty;

        internal static string GetString105() => string.Empty;

        internal static string GetString106() => string.Empty;

        internal static string GetString107() => string.Empty;

        internal static string GetString108() => string.Empty;

        internal static string GetString109() => string.Empty;

        internal static string GetString110() => string.Empty;

        internal static string GetString111() => string.Empty;

        internal static string GetString112() => string.Empty;

        internal static string GetString113() => string.Empty;

        internal static string GetString114() => string.Empty;

        internal static string GetString115() => string.Empty;

        internal static string GetString116() => string.Empty;

        internal static string GetString117() => string.Empty;

        internal static string GetString118() => string.Empty;

        internal static string GetString119() => string.Empty;

        internal static string GetString120() => string.Empty;

        internal static string GetString121() => string.Empty;

        internal static string GetString122() => string.Empty;

        internal static string GetString123() => string.Empty;

        internal static string GetString124() => string.Empty;

        internal static string GetString125() => string.Empty;

        internal static string GetString126() => string.Empty;

        internal static string GetString127() => string.Empty;

        internal static string GetString128() => string.Empty;

        internal static string GetString129() => string.Empty;

        internal static string GetString130() => string.Empty;

        internal static string GetString131() => string.Empty;

        internal static string GetString132() => string.Empty;

        internal static string GetString133() => string.Empty;

        internal static string GetString134() => string.Empty;

        internal static string GetString135() => string.Empty;

        internal static string GetString136() => string.Empty;

        internal static string GetString137() => string.Empty;

        internal static string GetString138() => string.Empty;

        internal static string GetString139() => string.Empty;

        internal static string GetString140() => string.Empty;

        internal static string GetString141() => string.Empty;

        internal static string GetString142() => string.Empty;

        internal static string GetString143() => string.Empty;

        internal static string GetString144() => string.Empty;

        internal static string GetString145() => string.Empty;

        internal static string GetString146() => string.Empty;

        internal static string GetString147() => string.Empty;

        internal static string GetString148() => string.Empty;

        internal static string GetString149() => string.Empty;

        internal static string GetString150() => string.Empty;

        internal static string GetString151() => string.Empty;

        internal static string GetString152() => string.Empty;

        internal static string GetString153() => string.Empty;

        internal static string GetString154() => string.Empty;

        internal static string GetString155() => string.Empty;

        internal static string GetString156() => string.Empty;

        internal static string GetString157() => string.Empty;

        internal static string GetString158() => string.Empty;

        internal static string GetString159() => string.Empty;

        internal static string GetString160() => string.Empty;

        internal static string GetString161() => string.Empty;

        internal static string GetString162() => string.Empty;

        internal static string GetString163() => string.Empty;

        internal static string GetString164() => string.Empty;

        internal static string GetString165() => string.Empty;

        internal static string GetString166() => string.Empty;

        internal static string GetString167() => string.Empty;

        internal static string GetString168() => string.Empty;

        internal static string GetString169() => string.Empty;

        internal static string GetString170() => string.Empty;

        internal static string GetString171() => string.Empty;
    }
}
