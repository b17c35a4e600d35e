/*
 * Holds a cancel-flag string from the string table and a laptop flag.
 */
using Resources;

namespace WelroLia;

public class PointerTestEventArgs
{
    public string usercanceledflag = StringTable.GetString97();

    public bool islaptop { get; set; }
}
