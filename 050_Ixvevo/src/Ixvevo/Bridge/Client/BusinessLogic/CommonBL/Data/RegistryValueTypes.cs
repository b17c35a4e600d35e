/*
 * The values equal the Windows registry type codes, and no member is 0 (REG_NONE), so the type's
 * default value has no name.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Data
{
    public enum RegistryValueTypes
    {
        REG_SZ = 0x00000001,
        REG_EXPAND_SZ = 0x00000002,
        REG_BINARY = 0x00000003,
        REG_DWORD = 0x00000004,
        REG_DWORD_BIG_ENDIAN = 0x00000005,
        REG_LINK = 0x00000006,
        REG_MULTI_SZ = 0x00000007,
        REG_QWORD = 0x000000b
    }
}
