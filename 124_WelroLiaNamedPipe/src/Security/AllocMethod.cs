/*
 * Lists two allocation kinds, HGlobal and CoTaskMem, valued zero and one.
 */
namespace WelroLia.NamedPipe.Security
{
    internal enum AllocMethod
    {
        HGlobal,
        CoTaskMem
    };
}
