/*
 * Exposes one read-only text value drawn from the shared string table.
 */
using Strings;

namespace WelroLia;
public class SmartData
{
    public string NotImplemented => StringTable.GetString0();
}
