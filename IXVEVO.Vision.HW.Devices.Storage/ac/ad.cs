namespace ac
{
    /// <summary>
    /// Encoded string table of the storage device assembly. Its encoded data is not in the
    /// repository, so every accessor the code calls returns an empty string (the texts stay hidden).
    /// </summary>
    internal static class ad
    {
        internal static string A() => "";
        internal static string B() => "";
        internal static string C() => "";
        internal static string D() => "";
        internal static string E() => "";
        internal static string F() => "";
        internal static string G() => "";
        internal static string H() => "";
        internal static string I() => "";
        internal static string J() => "";
        internal static string K() => "";
        internal static string L() => "";
        internal static string M() => "";
        internal static string N() => "";
        internal static string O() => "";
        internal static string P() => "";
        internal static string Q() => "";
        internal static string R() => "";
        internal static string S() => "";
        internal static string T() => "";
        internal static string U() => "";
        internal static string V() => "";
        internal static string W() => "";
        internal static string X() => "";
        internal static string Y() => "";
        internal static string Z() => "";
        internal static string a() => "";
        internal static string aA() => "";
        internal static string aB() => "";
        internal static string aC() => "";
        internal static string aa() => "";
        internal static string ab() => "";
        internal static string c() => "";
        internal static string d() => "";
        internal static string e() => "";
        internal static string f() => "";
        internal static string g() => "";
        internal static string h() => "";
        internal static string i() => "";
        internal static string j() => "";
        internal static string k() => "";
        internal static string l() => "";
        internal static string m() => "";
        internal static string n() => "";
        internal static string o() => "";
        internal static string p() => "";
        internal static string q() => "";
        internal static string r() => "";
        internal static string s() => "";
        internal static string t() => "";
        internal static string u() => "";
        internal static string v() => "";
        internal static string w() => "";
        internal static string x() => "";
        internal static string y() => "";
        internal static string z() => "";
    }
}
