// Stands for the encoded string tables of the ToolFrameworkPackage assembly (ResourceStrings,
// ary.auo with its nested tables, sdLog, TomainDecryptor). Their encoded data is not in the
// repository, so every accessor the code calls reads as empty text. Hidden texts are expected.
internal static class ResourceStrings
{
    private static string Lookup(string name) => string.Empty;

    public static string BG() => Lookup("BG");
    public static string BI() => Lookup("BI");
    public static string BJ() => Lookup("BJ");
    public static string BK() => Lookup("BK");
    public static string BM() => Lookup("BM");
    public static string BQ() => Lookup("BQ");
    public static string Bc() => Lookup("Bc");
    public static string Bg() => Lookup("Bg");
    public static string Bi() => Lookup("Bi");
    public static string Bj() => Lookup("Bj");
    public static string Bm() => Lookup("Bm");
    public static string Dl() => Lookup("Dl");
    public static string EP() => Lookup("EP");
    public static string Fj() => Lookup("Fj");
    public static string GA() => Lookup("GA");
    public static string GG() => Lookup("GG");
    public static string GJ() => Lookup("GJ");
    public static string GK() => Lookup("GK");
    public static string GY() => Lookup("GY");
    public static string GZ() => Lookup("GZ");
    public static string Ga() => Lookup("Ga");
    public static string Gt() => Lookup("Gt");
    public static string Gv() => Lookup("Gv");
    public static string Gw() => Lookup("Gw");
    public static string Gy() => Lookup("Gy");
    public static string Gz() => Lookup("Gz");
    public static string HA() => Lookup("HA");
    public static string HB() => Lookup("HB");
    public static string HC() => Lookup("HC");
    public static string HD() => Lookup("HD");
    public static string HE() => Lookup("HE");
    public static string HF() => Lookup("HF");
    public static string HG() => Lookup("HG");
    public static string HH() => Lookup("HH");
    public static string HI() => Lookup("HI");
    public static string HJ() => Lookup("HJ");
    public static string HK() => Lookup("HK");
    public static string HL() => Lookup("HL");
    public static string HM() => Lookup("HM");
    public static string HN() => Lookup("HN");
    public static string Ha() => Lookup("Ha");
    public static string Hb() => Lookup("Hb");
    public static string Hc() => Lookup("Hc");
    public static string Hd() => Lookup("Hd");
    public static string He() => Lookup("He");
    public static string Hf() => Lookup("Hf");
    public static string Hg() => Lookup("Hg");
    public static string Hh() => Lookup("Hh");
    public static string Hi() => Lookup("Hi");
    public static string Hj() => Lookup("Hj");
    public static string Hk() => Lookup("Hk");
    public static string Hl() => Lookup("Hl");
    public static string Hm() => Lookup("Hm");
    public static string Hn() => Lookup("Hn");
    public static string Ho() => Lookup("Ho");
    public static string Hp() => Lookup("Hp");
    public static string IK() => Lookup("IK");
    public static string IXVEVO() => Lookup("IXVEVO");
    public static string Jh() => Lookup("Jh");
    public static string KA() => Lookup("KA");
    public static string KB() => Lookup("KB");
    public static string KC() => Lookup("KC");
    public static string KD() => Lookup("KD");
    public static string KE() => Lookup("KE");
    public static string KF() => Lookup("KF");
    public static string KG() => Lookup("KG");
    public static string KH() => Lookup("KH");
    public static string KI() => Lookup("KI");
    public static string KJ() => Lookup("KJ");
    public static string KK() => Lookup("KK");
    public static string KL() => Lookup("KL");
    public static string KM() => Lookup("KM");
    public static string KN() => Lookup("KN");
    public static string KO() => Lookup("KO");
    public static string KP() => Lookup("KP");
    public static string KQ() => Lookup("KQ");
    public static string KR() => Lookup("KR");
    public static string KS() => Lookup("KS");
    public static string KT() => Lookup("KT");
    public static string KU() => Lookup("KU");
    public static string KV() => Lookup("KV");
    public static string KW() => Lookup("KW");
    public static string KX() => Lookup("KX");
    public static string KY() => Lookup("KY");
    public static string KZ() => Lookup("KZ");
    public static string Ka() => Lookup("Ka");
    public static string Kb() => Lookup("Kb");
    public static string Kc() => Lookup("Kc");
    public static string Kd() => Lookup("Kd");
    public static string Ke() => Lookup("Ke");
    public static string Kf() => Lookup("Kf");
    public static string Kg() => Lookup("Kg");
    public static string Kh() => Lookup("Kh");
    public static string Ki() => Lookup("Ki");
    public static string Kj() => Lookup("Kj");
    public static string Kk() => Lookup("Kk");
    public static string Kl() => Lookup("Kl");
    public static string Km() => Lookup("Km");
    public static string Kn() => Lookup("Kn");
    public static string Ko() => Lookup("Ko");
    public static string Kp() => Lookup("Kp");
    public static string Kq() => Lookup("Kq");
    public static string Kr() => Lookup("Kr");
    public static string Ks() => Lookup("Ks");
    public static string Kt() => Lookup("Kt");
    public static string Ku() => Lookup("Ku");
    public static string Kv() => Lookup("Kv");
    public static string Kw() => Lookup("Kw");
    public static string Kx() => Lookup("Kx");
    public static string Ky() => Lookup("Ky");
    public static string Kz() => Lookup("Kz");
    public static string LD() => Lookup("LD");
    public static string LE() => Lookup("LE");
    public static string LF() => Lookup("LF");
    public static string LG() => Lookup("LG");
    public static string LH() => Lookup("LH");
    public static string LI() => Lookup("LI");
    public static string LJ() => Lookup("LJ");
    public static string LK() => Lookup("LK");
    public static string LL() => Lookup("LL");
    public static string LM() => Lookup("LM");
    public static string LN() => Lookup("LN");
    public static string LO() => Lookup("LO");
    public static string LP() => Lookup("LP");
    public static string LQ() => Lookup("LQ");
    public static string LR() => Lookup("LR");
    public static string LS() => Lookup("LS");
    public static string LT() => Lookup("LT");
    public static string LV() => Lookup("LV");
    public static string LW() => Lookup("LW");
    public static string LX() => Lookup("LX");
    public static string LY() => Lookup("LY");
    public static string LZ() => Lookup("LZ");
    public static string LabelActive() => Lookup("LabelActive");
    public static string LabelCurrVal() => Lookup("LabelCurrVal");
    public static string LabelDisplayInUI() => Lookup("LabelDisplayInUI");
    public static string LabelName() => Lookup("LabelName");
    public static string LabelPath() => Lookup("LabelPath");
    public static string LabelValue() => Lookup("LabelValue");
    public static string Ld() => Lookup("Ld");
    public static string Le() => Lookup("Le");
    public static string Lf() => Lookup("Lf");
    public static string Lg() => Lookup("Lg");
    public static string Lh() => Lookup("Lh");
    public static string Li() => Lookup("Li");
    public static string Lj() => Lookup("Lj");
    public static string Lk() => Lookup("Lk");
    public static string Ll() => Lookup("Ll");
    public static string Lm() => Lookup("Lm");
    public static string Ln() => Lookup("Ln");
    public static string Lo() => Lookup("Lo");
    public static string Lp() => Lookup("Lp");
    public static string Lq() => Lookup("Lq");
    public static string Lr() => Lookup("Lr");
    public static string Lv() => Lookup("Lv");
    public static string Lw() => Lookup("Lw");
    public static string Lx() => Lookup("Lx");
    public static string Ly() => Lookup("Ly");
    public static string Lz() => Lookup("Lz");
    public static string PropertyActive() => Lookup("PropertyActive");
    public static string PropertyCurrValue() => Lookup("PropertyCurrValue");
    public static string PropertyDisplayInUI() => Lookup("PropertyDisplayInUI");
    public static string PropertyName() => Lookup("PropertyName");
    public static string PropertyPath() => Lookup("PropertyPath");
    public static string PropertyValue() => Lookup("PropertyValue");
    public static string S() => Lookup("S");
    public static string Z() => Lookup("Z");
    public static string aL() => Lookup("aL");
    public static string aV() => Lookup("aV");
    public static string aa() => Lookup("aa");
    public static string ab() => Lookup("ab");
    public static string ak() => Lookup("ak");
    public static string ax() => Lookup("ax");
    public static string bG() => Lookup("bG");
    public static string dz() => Lookup("dz");
    public static string eB() => Lookup("eB");
    public static string eC() => Lookup("eC");
    public static string eD() => Lookup("eD");
    public static string eU() => Lookup("eU");
    public static string ec() => Lookup("ec");
    public static string ed() => Lookup("ed");
    public static string ee() => Lookup("ee");
    public static string et() => Lookup("et");
    public static string fW() => Lookup("fW");
    public static string fX() => Lookup("fX");
    public static string fY() => Lookup("fY");
    public static string fZ() => Lookup("fZ");
    public static string fx() => Lookup("fx");
    public static string fy() => Lookup("fy");
    public static string fz() => Lookup("fz");
    public static string gA() => Lookup("gA");
    public static string gB() => Lookup("gB");
    public static string gC() => Lookup("gC");
    public static string gD() => Lookup("gD");
    public static string gE() => Lookup("gE");
    public static string gF() => Lookup("gF");
    public static string gG() => Lookup("gG");
    public static string gH() => Lookup("gH");
    public static string gI() => Lookup("gI");
    public static string gJ() => Lookup("gJ");
    public static string gK() => Lookup("gK");
    public static string gL() => Lookup("gL");
    public static string gM() => Lookup("gM");
    public static string gN() => Lookup("gN");
    public static string gO() => Lookup("gO");
    public static string gP() => Lookup("gP");
    public static string gQ() => Lookup("gQ");
    public static string gR() => Lookup("gR");
    public static string gS() => Lookup("gS");
    public static string gT() => Lookup("gT");
    public static string gU() => Lookup("gU");
    public static string gV() => Lookup("gV");
    public static string gW() => Lookup("gW");
    public static string gX() => Lookup("gX");
    public static string gY() => Lookup("gY");
    public static string gZ() => Lookup("gZ");
    public static string ga() => Lookup("ga");
    public static string gb() => Lookup("gb");
    public static string gc() => Lookup("gc");
    public static string gd() => Lookup("gd");
    public static string ge() => Lookup("ge");
    public static string gf() => Lookup("gf");
    public static string gg() => Lookup("gg");
    public static string gh() => Lookup("gh");
    public static string gi() => Lookup("gi");
    public static string gj() => Lookup("gj");
    public static string gk() => Lookup("gk");
    public static string gl() => Lookup("gl");
    public static string gm() => Lookup("gm");
    public static string gn() => Lookup("gn");
    public static string go() => Lookup("go");
    public static string gp() => Lookup("gp");
    public static string gq() => Lookup("gq");
    public static string gr() => Lookup("gr");
    public static string gs() => Lookup("gs");
    public static string gt() => Lookup("gt");
    public static string gu() => Lookup("gu");
    public static string gv() => Lookup("gv");
    public static string gw() => Lookup("gw");
    public static string gx() => Lookup("gx");
    public static string gy() => Lookup("gy");
    public static string gz() => Lookup("gz");
    public static string jR() => Lookup("jR");
    public static string jT() => Lookup("jT");
    public static string jU() => Lookup("jU");
    public static string jV() => Lookup("jV");
    public static string jW() => Lookup("jW");
    public static string jX() => Lookup("jX");
    public static string jY() => Lookup("jY");
    public static string jZ() => Lookup("jZ");
    public static string js() => Lookup("js");
    public static string ju() => Lookup("ju");
    public static string jv() => Lookup("jv");
    public static string jw() => Lookup("jw");
    public static string jx() => Lookup("jx");
    public static string jy() => Lookup("jy");
    public static string jz() => Lookup("jz");
    public static string kA() => Lookup("kA");
    public static string kB() => Lookup("kB");
    public static string kC() => Lookup("kC");
    public static string kD() => Lookup("kD");
    public static string kE() => Lookup("kE");
    public static string kF() => Lookup("kF");
    public static string kG() => Lookup("kG");
    public static string kH() => Lookup("kH");
    public static string kI() => Lookup("kI");
    public static string kJ() => Lookup("kJ");
    public static string kK() => Lookup("kK");
    public static string ka() => Lookup("ka");
    public static string kb() => Lookup("kb");
    public static string kc() => Lookup("kc");
    public static string kd() => Lookup("kd");
    public static string ke() => Lookup("ke");
    public static string kf() => Lookup("kf");
    public static string kg() => Lookup("kg");
    public static string kh() => Lookup("kh");
    public static string ki() => Lookup("ki");
    public static string kj() => Lookup("kj");
    public static string lA() => Lookup("lA");
    public static string lB() => Lookup("lB");
    public static string lR() => Lookup("lR");
    public static string lS() => Lookup("lS");
    public static string lT() => Lookup("lT");
    public static string lU() => Lookup("lU");
    public static string lV() => Lookup("lV");
    public static string lW() => Lookup("lW");
    public static string lX() => Lookup("lX");
    public static string lY() => Lookup("lY");
    public static string la() => Lookup("la");
    public static string lb() => Lookup("lb");
    public static string lq() => Lookup("lq");
    public static string lr() => Lookup("lr");
    public static string ls() => Lookup("ls");
    public static string lt() => Lookup("lt");
    public static string lu() => Lookup("lu");
    public static string lv() => Lookup("lv");
    public static string lw() => Lookup("lw");
    public static string lx() => Lookup("lx");
    public static string s() => Lookup("s");
    public static string w() => Lookup("w");
}

internal static class sdLog
{
    private static string Lookup(string name) => string.Empty;

    public static string A() => Lookup("A");
    public static string B() => Lookup("B");
    public static string BA() => Lookup("BA");
    public static string BB() => Lookup("BB");
    public static string BC() => Lookup("BC");
    public static string BD() => Lookup("BD");
    public static string BE() => Lookup("BE");
    public static string BF() => Lookup("BF");
    public static string BG() => Lookup("BG");
    public static string BH() => Lookup("BH");
    public static string BI() => Lookup("BI");
    public static string BJ() => Lookup("BJ");
    public static string BK() => Lookup("BK");
    public static string BL() => Lookup("BL");
    public static string BM() => Lookup("BM");
    public static string BN() => Lookup("BN");
    public static string BO() => Lookup("BO");
    public static string BP() => Lookup("BP");
    public static string BQ() => Lookup("BQ");
    public static string BR() => Lookup("BR");
    public static string BS() => Lookup("BS");
    public static string BT() => Lookup("BT");
    public static string BU() => Lookup("BU");
    public static string BV() => Lookup("BV");
    public static string BW() => Lookup("BW");
    public static string BX() => Lookup("BX");
    public static string BY() => Lookup("BY");
    public static string BZ() => Lookup("BZ");
    public static string Ba() => Lookup("Ba");
    public static string Bb() => Lookup("Bb");
    public static string Bc() => Lookup("Bc");
    public static string Bd() => Lookup("Bd");
    public static string Be() => Lookup("Be");
    public static string Bf() => Lookup("Bf");
    public static string Bg() => Lookup("Bg");
    public static string Bh() => Lookup("Bh");
    public static string Bi() => Lookup("Bi");
    public static string Bj() => Lookup("Bj");
    public static string Bk() => Lookup("Bk");
    public static string Bl() => Lookup("Bl");
    public static string Bm() => Lookup("Bm");
    public static string Bn() => Lookup("Bn");
    public static string Bo() => Lookup("Bo");
    public static string Bp() => Lookup("Bp");
    public static string Bq() => Lookup("Bq");
    public static string Br() => Lookup("Br");
    public static string Bs() => Lookup("Bs");
    public static string Bt() => Lookup("Bt");
    public static string Bu() => Lookup("Bu");
    public static string Bv() => Lookup("Bv");
    public static string Bw() => Lookup("Bw");
    public static string Bx() => Lookup("Bx");
    public static string By() => Lookup("By");
    public static string Bz() => Lookup("Bz");
    public static string C() => Lookup("C");
    public static string D() => Lookup("D");
    public static string E() => Lookup("E");
    public static string F() => Lookup("F");
    public static string G() => Lookup("G");
    public static string H() => Lookup("H");
    public static string I() => Lookup("I");
    public static string J() => Lookup("J");
    public static string K() => Lookup("K");
    public static string L() => Lookup("L");
    public static string M() => Lookup("M");
    public static string N() => Lookup("N");
    public static string O() => Lookup("O");
    public static string P() => Lookup("P");
    public static string Q() => Lookup("Q");
    public static string R() => Lookup("R");
    public static string S() => Lookup("S");
    public static string T() => Lookup("T");
    public static string U() => Lookup("U");
    public static string V() => Lookup("V");
    public static string W() => Lookup("W");
    public static string X() => Lookup("X");
    public static string Y() => Lookup("Y");
    public static string Z() => Lookup("Z");
    public static string a() => Lookup("a");
    public static string aA() => Lookup("aA");
    public static string aB() => Lookup("aB");
    public static string aC() => Lookup("aC");
    public static string aD() => Lookup("aD");
    public static string aE() => Lookup("aE");
    public static string aF() => Lookup("aF");
    public static string aG() => Lookup("aG");
    public static string aH() => Lookup("aH");
    public static string aI() => Lookup("aI");
    public static string aJ() => Lookup("aJ");
    public static string aK() => Lookup("aK");
    public static string aL() => Lookup("aL");
    public static string aM() => Lookup("aM");
    public static string aN() => Lookup("aN");
    public static string aO() => Lookup("aO");
    public static string aP() => Lookup("aP");
    public static string aQ() => Lookup("aQ");
    public static string aR() => Lookup("aR");
    public static string aS() => Lookup("aS");
    public static string aT() => Lookup("aT");
    public static string aU() => Lookup("aU");
    public static string aV() => Lookup("aV");
    public static string aW() => Lookup("aW");
    public static string aX() => Lookup("aX");
    public static string aY() => Lookup("aY");
    public static string aZ() => Lookup("aZ");
    public static string aa() => Lookup("aa");
    public static string ab() => Lookup("ab");
    public static string ac() => Lookup("ac");
    public static string ad() => Lookup("ad");
    public static string ae() => Lookup("ae");
    public static string af() => Lookup("af");
    public static string ag() => Lookup("ag");
    public static string ah() => Lookup("ah");
    public static string ai() => Lookup("ai");
    public static string aj() => Lookup("aj");
    public static string ak() => Lookup("ak");
    public static string al() => Lookup("al");
    public static string am() => Lookup("am");
    public static string an() => Lookup("an");
    public static string ao() => Lookup("ao");
    public static string ap() => Lookup("ap");
    public static string aq() => Lookup("aq");
    public static string ar() => Lookup("ar");
    public static string @as() => Lookup("as");
    public static string at() => Lookup("at");
    public static string au() => Lookup("au");
    public static string av() => Lookup("av");
    public static string aw() => Lookup("aw");
    public static string ax() => Lookup("ax");
    public static string ay() => Lookup("ay");
    public static string az() => Lookup("az");
    public static string b() => Lookup("b");
    public static string bA() => Lookup("bA");
    public static string bB() => Lookup("bB");
    public static string bC() => Lookup("bC");
    public static string bD() => Lookup("bD");
    public static string bE() => Lookup("bE");
    public static string bF() => Lookup("bF");
    public static string bG() => Lookup("bG");
    public static string bH() => Lookup("bH");
    public static string bI() => Lookup("bI");
    public static string bJ() => Lookup("bJ");
    public static string bK() => Lookup("bK");
    public static string bL() => Lookup("bL");
    public static string bM() => Lookup("bM");
    public static string bN() => Lookup("bN");
    public static string bO() => Lookup("bO");
    public static string ba() => Lookup("ba");
    public static string bb() => Lookup("bb");
    public static string bc() => Lookup("bc");
    public static string bd() => Lookup("bd");
    public static string be() => Lookup("be");
    public static string bf() => Lookup("bf");
    public static string bg() => Lookup("bg");
    public static string bh() => Lookup("bh");
    public static string bi() => Lookup("bi");
    public static string bj() => Lookup("bj");
    public static string bk() => Lookup("bk");
    public static string bl() => Lookup("bl");
    public static string bm() => Lookup("bm");
    public static string bn() => Lookup("bn");
    public static string c() => Lookup("c");
    public static string d() => Lookup("d");
    public static string e() => Lookup("e");
    public static string f() => Lookup("f");
    public static string g() => Lookup("g");
    public static string h() => Lookup("h");
    public static string i() => Lookup("i");
    public static string j() => Lookup("j");
    public static string k() => Lookup("k");
    public static string l() => Lookup("l");
    public static string m() => Lookup("m");
    public static string n() => Lookup("n");
    public static string o() => Lookup("o");
    public static string p() => Lookup("p");
    public static string q() => Lookup("q");
    public static string r() => Lookup("r");
    public static string s() => Lookup("s");
    public static string t() => Lookup("t");
    public static string u() => Lookup("u");
    public static string v() => Lookup("v");
    public static string w() => Lookup("w");
    public static string x() => Lookup("x");
    public static string y() => Lookup("y");
    public static string z() => Lookup("z");
}

internal static class TomainDecryptor
{
    private static string Lookup(string name) => string.Empty;

    public static string Mes1() => Lookup("Mes1");
    public static string Mes2() => Lookup("Mes2");
    public static string Mes3() => Lookup("Mes3");
    public static string P2() => Lookup("P2");
    public static string Pd() => Lookup("Pd");
    public static string Sub() => Lookup("Sub");
}

namespace ary
{
    internal static class auo
    {
        private static string Lookup(string name) => string.Empty;

        public static string BI() => Lookup("BI");
        public static string BN() => Lookup("BN");
        public static string BO() => Lookup("BO");
        public static string BP() => Lookup("BP");
        public static string BQ() => Lookup("BQ");
        public static string BR() => Lookup("BR");
        public static string BS() => Lookup("BS");
        public static string BT() => Lookup("BT");
        public static string BU() => Lookup("BU");
        public static string BV() => Lookup("BV");
        public static string BW() => Lookup("BW");
        public static string BX() => Lookup("BX");
        public static string BY() => Lookup("BY");
        public static string BZ() => Lookup("BZ");
        public static string Be() => Lookup("Be");
        public static string Bf() => Lookup("Bf");
        public static string Bg() => Lookup("Bg");
        public static string Bn() => Lookup("Bn");
        public static string Bo() => Lookup("Bo");
        public static string Bp() => Lookup("Bp");
        public static string Bq() => Lookup("Bq");
        public static string Br() => Lookup("Br");
        public static string Bs() => Lookup("Bs");
        public static string Bt() => Lookup("Bt");
        public static string Bu() => Lookup("Bu");
        public static string Bv() => Lookup("Bv");
        public static string Bw() => Lookup("Bw");
        public static string Bx() => Lookup("Bx");
        public static string By() => Lookup("By");
        public static string Bz() => Lookup("Bz");
        public static string CN() => Lookup("CN");
        public static string ES() => Lookup("ES");
        public static string Er() => Lookup("Er");
        public static string FA() => Lookup("FA");
        public static string FB() => Lookup("FB");
        public static string FC() => Lookup("FC");
        public static string FD() => Lookup("FD");
        public static string FE() => Lookup("FE");
        public static string FF() => Lookup("FF");
        public static string Fa() => Lookup("Fa");
        public static string Fb() => Lookup("Fb");
        public static string Fc() => Lookup("Fc");
        public static string Fd() => Lookup("Fd");
        public static string Fe() => Lookup("Fe");
        public static string GX() => Lookup("GX");
        public static string Gx() => Lookup("Gx");
        public static string HQ() => Lookup("HQ");
        public static string HR() => Lookup("HR");
        public static string HS() => Lookup("HS");
        public static string HT() => Lookup("HT");
        public static string HU() => Lookup("HU");
        public static string HV() => Lookup("HV");
        public static string HW() => Lookup("HW");
        public static string HX() => Lookup("HX");
        public static string HY() => Lookup("HY");
        public static string HZ() => Lookup("HZ");
        public static string Hq() => Lookup("Hq");
        public static string Hr() => Lookup("Hr");
        public static string Hs() => Lookup("Hs");
        public static string Ht() => Lookup("Ht");
        public static string Hu() => Lookup("Hu");
        public static string Hv() => Lookup("Hv");
        public static string Hw() => Lookup("Hw");
        public static string Hx() => Lookup("Hx");
        public static string Hy() => Lookup("Hy");
        public static string Hz() => Lookup("Hz");
        public static string LA() => Lookup("LA");
        public static string LB() => Lookup("LB");
        public static string LC() => Lookup("LC");
        public static string La() => Lookup("La");
        public static string Lb() => Lookup("Lb");
        public static string Lc() => Lookup("Lc");
        public static string S() => Lookup("S");
        public static string Z() => Lookup("Z");
        public static string aL() => Lookup("aL");
        public static string arx() => Lookup("arx");
        public static string au() => Lookup("au");
        public static string ax() => Lookup("ax");
        public static string bA() => Lookup("bA");
        public static string bB() => Lookup("bB");
        public static string bC() => Lookup("bC");
        public static string bD() => Lookup("bD");
        public static string bE() => Lookup("bE");
        public static string bF() => Lookup("bF");
        public static string bG() => Lookup("bG");
        public static string ba() => Lookup("ba");
        public static string bb() => Lookup("bb");
        public static string bc() => Lookup("bc");
        public static string bd() => Lookup("bd");
        public static string be() => Lookup("be");
        public static string bf() => Lookup("bf");
        public static string bg() => Lookup("bg");
        public static string eN() => Lookup("eN");
        public static string eV() => Lookup("eV");
        public static string eW() => Lookup("eW");
        public static string eX() => Lookup("eX");
        public static string eY() => Lookup("eY");
        public static string eZ() => Lookup("eZ");
        public static string ev() => Lookup("ev");
        public static string ew() => Lookup("ew");
        public static string ex() => Lookup("ex");
        public static string ey() => Lookup("ey");
        public static string ez() => Lookup("ez");
        public static string fg() => Lookup("fg");
        public static string hA() => Lookup("hA");
        public static string hB() => Lookup("hB");
        public static string hC() => Lookup("hC");
        public static string ha() => Lookup("ha");
        public static string hb() => Lookup("hb");
        public static string kO() => Lookup("kO");
        public static string kP() => Lookup("kP");
        public static string kV() => Lookup("kV");
        public static string kW() => Lookup("kW");
        public static string kX() => Lookup("kX");
        public static string kY() => Lookup("kY");
        public static string kZ() => Lookup("kZ");
        public static string ko() => Lookup("ko");
        public static string kp() => Lookup("kp");
        public static string kv() => Lookup("kv");
        public static string kw() => Lookup("kw");
        public static string kx() => Lookup("kx");
        public static string ky() => Lookup("ky");
        public static string kz() => Lookup("kz");
        public static string u() => Lookup("u");

        public const string NOTAVAILABLE = "";

        public const string UNDEFINED = "";

        internal static class AT
        {
            public static readonly string AA = string.Empty;
            public static readonly string AB = string.Empty;
            public static readonly string AC = string.Empty;
            public static readonly string AD = string.Empty;
            public static readonly string AE = string.Empty;
            public static readonly string AF = string.Empty;
            public static readonly string AG = string.Empty;
            public static readonly string AH = string.Empty;
            public static readonly string AI = string.Empty;
            public static readonly string AJ = string.Empty;
            public static readonly string AK = string.Empty;
            public static readonly string AL = string.Empty;
            public static readonly string AM = string.Empty;
            public static readonly string AN = string.Empty;
            public static readonly string AO = string.Empty;
            public static readonly string AP = string.Empty;
            public static readonly string AQ = string.Empty;
            public static readonly string AR = string.Empty;
            public static readonly string ErrorCode = string.Empty;
            public static readonly string Id = string.Empty;
            public static readonly string Operation = string.Empty;
            public static readonly string OperationId = string.Empty;
            public static readonly string Q = string.Empty;
            public static readonly string R = string.Empty;
            public static readonly string Result = string.Empty;
            public static readonly string ResultDetail = string.Empty;
            public static readonly string ResultValue = string.Empty;
            public static readonly string S = string.Empty;
            public static readonly string Status = string.Empty;
            public static readonly string T = string.Empty;
            public static readonly string Test = string.Empty;
            public static readonly string TestStart = string.Empty;
            public static readonly string Time = string.Empty;
            public static readonly string U = string.Empty;
            public static readonly string V = string.Empty;
            public static readonly string W = string.Empty;
            public static readonly string X = string.Empty;
            public static readonly string Y = string.Empty;
            public static readonly string Z = string.Empty;
        }

        internal static class jj
        {
            public static readonly string M = string.Empty;
            public static readonly string N = string.Empty;
        }

        internal static class jr
        {
            public static readonly string M = string.Empty;
            public static readonly string N = string.Empty;
        }

        internal static class js
        {
            public static readonly string M = string.Empty;
            public static readonly string N = string.Empty;
            public static readonly string O = string.Empty;
            public static readonly string P = string.Empty;
        }

        internal static class jt
        {
            public static readonly string M = string.Empty;
            public static readonly string N = string.Empty;
        }

        internal static class jB
        {
            public static readonly string M = string.Empty;
            public static readonly string N = string.Empty;
        }

        internal static class jw
        {
            public static readonly string M = string.Empty;
        }

        internal static class jx
        {
            public static readonly string M = string.Empty;
            public static readonly string N = string.Empty;
        }

        internal static class jo
        {
            public static readonly string M = string.Empty;
        }

        internal static class jy
        {
            public static readonly string M = string.Empty;
            public static readonly string N = string.Empty;
        }

        internal static class jz
        {
            public static readonly string M = string.Empty;
            public static readonly string N = string.Empty;
        }

        internal static class jA
        {
            public static readonly string M = string.Empty;
            public static readonly string N = string.Empty;
        }

        internal static class ju
        {
            public static readonly string M = string.Empty;
            public static readonly string N = string.Empty;
        }

        internal static class jp
        {
            public static readonly string M = string.Empty;
            public static readonly string N = string.Empty;
        }

        internal static class jv
        {
            public static readonly string M = string.Empty;
            public static readonly string N = string.Empty;
        }

        internal static class UD
        {
            public static readonly string R = string.Empty;
        }

        internal static class TV
        {
            public static readonly string H = string.Empty;
            public static readonly string I = string.Empty;
        }

        internal static class SystemDiagsVariables
        {
            public static readonly string DateTimeFormat = string.Empty;
            public static readonly string H = string.Empty;
            public static readonly string I = string.Empty;
        }
    }
}
