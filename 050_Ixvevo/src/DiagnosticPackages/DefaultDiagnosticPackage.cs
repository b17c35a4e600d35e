/*
 * Defines the built-in diagnostic package, whose only added behavior is setting its Name from the
 * string table at construction.
 */
#pragma warning disable IDE0005, IDE1006
using App.Resources;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;

namespace DiagnosticPackages
{
    internal class DefaultDiagnosticPackage : Ixvevo.Bridge.Client.BusinessLogic.CommonBL.BaseDiagnosticPackage
    {
        internal DefaultDiagnosticPackage()
        {
            Name = StringTable.LocalText619();
        }
    }
}
#pragma warning restore IDE0005, IDE1006
