/*
 * Creates a default diagnostic package and reads its Name, discarding the value.
 */
using DiagnosticPackages;

namespace Placeholders
{
    internal class NameProbe
    {
        internal void ProbeName()
        {
            DefaultDiagnosticPackage package = new DefaultDiagnosticPackage();
            _ = package.Name;
        }
    }
}
