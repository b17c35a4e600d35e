// The string table of VideoShortMemoryTest (081), whose data is not in the repository: the accessors
// the tool calls, each returning an empty string (the texts stay hidden).
namespace Resources
{
    internal static class StringTable
    {
        internal static string Text0() => string.Empty;

        internal static string Text1() => string.Empty;

        internal static string Text2() => string.Empty;

        internal static string Text3() => string.Empty;

        internal static string Text5() => string.Empty;

        internal static string Text6() => string.Empty;

        internal static string Text7() => string.Empty;

        internal static string Text8() => string.Empty;

        internal static string Text9() => string.Empty;

        internal static string Text10() => string.Empty;

        internal static string Text11() => string.Empty;

        internal static string Text12() => string.Empty;

        internal static string Text13() => string.Empty;

        internal static string Text14() => string.Empty;

        internal static string Text15() => string.Empty;

        internal static string Text16() => string.Empty;

        internal static string Text17() => string.Empty;

        internal static string Text18() => string.Empty;

        internal static string Text19() => string.Empty;

        internal static string Text20() => string.Empty;

        internal static string Text21() => string.Empty;

        internal static string Text22() => string.Empty;

        internal static string Text23() => string.Empty;

        internal static string Text24() => string.Empty;

        internal static string Text25() => string.Empty;

        internal static string Text26() => string.Empty;

        internal static string Text27() => string.Empty;

        internal static string Text28() => string.Empty;

        internal static string Text29() => string.Empty;

        internal static string Text30() => string.Empty;

        internal static string Text31() => string.Empty;

        internal static string Text32() => string.Empty;

        internal static string Text33() => string.Empty;

        internal static string Text34() => string.Empty;

        internal static string Text35() => string.Empty;

        internal static string Text36() => string.Empty;

        internal static string Text37() => string.Empty;

        internal static string Text38() => string.Empty;

        internal static string Text39() => string.Empty;

        internal static string Text40() => string.Empty;

        internal static string Text41() => string.Empty;

        internal static string Text42() => string.Empty;

        internal static string Text43() => string.Empty;

        internal static string Text44() => string.Empty;

        internal static string Text45() => string.Empty;

        internal static string Text46() => string.Empty;

        internal static string Text47() => string.Empty;

        internal static string Text48() => string.Empty;

        internal static string Text49() => string.Empty;

        internal static string Text50() => string.Empty;

        internal static string Text51() => string.Empty;

        internal static string Text52() => string.Empty;

        internal static string Text53() => string.Empty;

        internal static string Text54() => string.Empty;

        internal static string Text55() => string.Empty;

        internal static string Text56() => string.Empty;

        internal static string Text57() => string.Empty;

        internal static string Text58() => string.Empty;

        internal static string Text59() => string.Empty;

        internal static string Text60() => string.Empty;

        internal static string Text61() => string.Empty;

        internal static string Text62() => string.Empty;

        internal static string Text63() => string.Empty;

        internal static string Text64() => string.Empty;

        internal static string Text65() => string.Empty;

        internal static string Text66() => string.Empty;

        internal static string Text67() => string.Empty;

        internal static string Text68() => string.Empty;

        internal static string Text69() => string.Empty;

        internal static string Text70() => string.Empty;

        internal static string Text71() => string.Empty;

        internal static string Text72() => string.Empty;

        internal static string Text73() => string.Empty;

        internal static string Text74() => string.Empty;

        internal static string Text75() => string.Empty;

        internal static string Text76() => string.Empty;

        internal static string Text77() => string.Empty;

        internal static string Text78() => string.Empty;

        internal static string Text79() => string.Empty;

        internal static string Text80() => string.Empty;

        internal static string Text81() => string.Empty;

        internal static string Text82() => string.Empty;

        internal static string Text83() => string.Empty;

        internal static string Text84() => string.Empty;

        internal static string Text85() => string.Empty;

        internal static string Text86() => string.Empty;

        internal static string Text87() => string.Empty;

        internal static string Text88() => string.Empty;

        internal static string Text89() => string.Empty;

        internal static string Text90() => string.Empty;

        internal static string Text91() => string.Empty;

        internal static string Text92() => string.Empty;

        internal static string Text93() => string.Empty;

        internal static string Text94() => string.Empty;

        internal static string Text95() => string.Empty;

        internal static string Text96() => string.Empty;

        internal static string Text97() => string.Empty;

        internal static string Text98() => string.Empty;

        internal static string Text99() => string.Empty;

        internal static string Text100() => string.Empty;

        internal static string Text101() => string.Empty;

        internal static string Text102() => string.Empty;

        internal static string Text103() => string.Empty;

        internal static string Text104() => string.Empty;

        internal static string Text105() => string.Empty;

        internal static string Text106() => string.Empty;

        internal static string Text107() => string.Empty;

        internal static string Text108() => string.Empty;

        internal static string Text109() => string.Empty;

        internal static string Text110() => string.Empty;

        internal static string Text111() => string.Empty;

        internal static string Text112() => string.Empty;

        internal static string Text113() => string.Empty;

        internal static string Text114() => string.Empty;

        internal static string Text115() => string.Empty;

        internal static string Text116() => string.Empty;

        internal static string Text117() => string.Empty;

        internal static string Text118() => string.Empty;

        internal static string Text119() => string.Empty;

        internal static string Text120() => string.Empty;

        internal static string Text121() => string.Empty;

        internal static string Text122() => string.Empty;

        internal static string Text123() => string.Empty;

        internal static string Text124() => string.Empty;

        internal static string Text125() => string.Empty;

        internal static string Text126() => string.Empty;

        internal static string Text127() => string.Empty;

        internal static string Text128() => string.Empty;

        internal static string Text129() => string.Empty;

        internal static string Text130() => string.Empty;

        internal static string Text131() => string.Empty;

        internal static string Text132() => string.Empty;

        internal static string Text133() => string.Empty;

        internal static string Text134() => string.Empty;

        internal static string Text135() => string.Empty;

        internal static string Text136() => string.Empty;

        internal static string Text137() => string.Empty;

        internal static string Text138() => string.Empty;

        internal static string Text139() => string.Empty;

        internal static string Text140() => string.Empty;

        internal static string Text141() => string.Empty;

        internal static string Text142() => string.Empty;

        internal static string Text143() => string.Empty;

        internal static string Text144() => string.Empty;

        internal static string Text145() => string.Empty;

        internal static string Text146() => string.Empty;

        internal static string Text147() => string.Empty;

        internal static string Text148() => string.Empty;

        internal static string Text149() => string.Empty;

        internal static string Text150() => string.Empty;

        internal static string Text151() => string.Empty;

        internal static string Text152() => string.Empty;

        internal static string Text153() => string.Empty;

        internal static string Text154() => string.Empty;

        internal static string Text155() => string.Empty;

        internal static string Text156() => string.Empty;

        internal static string Text157() => string.Empty;

        internal static string Text158() => string.Empty;

        internal static string Text159() => string.Empty;

        internal static string Text160() => string.Empty;

        internal static string Text161() => string.Empty;

        internal static string Text162() => string.Empty;

        internal static string Text163() => string.Empty;

        internal static string Text164() => string.Empty;

        internal static string Text165() => string.Empty;

        internal static string Text166() => string.Empty;

        internal static string Text167() => string.Empty;

        internal static string Text168() => string.Empty;

        internal static string Text169() => string.Empty;

        internal static string Text170() => string.Empty;

        internal static string Text171() => string.Empty;

        internal static string Text172() => string.Empty;

        internal static string Text173() => string.Empty;
    }
}
