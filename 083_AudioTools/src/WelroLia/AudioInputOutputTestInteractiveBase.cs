/*
 * Empty abstract layer over the framework's interactive test base that adds no members.
 */
using AudioTools;

namespace WelroLia
{
    public abstract class AudioInputOutputTestInteractiveBase : ToolFrameworkPackage.InteractiveTestBase
    {
        protected AudioInputOutputTestInteractiveBase() { }
    }
}
