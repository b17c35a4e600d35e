// Missing base class: a tool that runs inside the process (no executable), base of
// InteractiveTestBase and of 110 TimerTestBase.
namespace ToolFrameworkPackage
{
    public abstract class AssemblyToolBase : ToolBase
    {
        public override bool HandlesDuration => true;
    }
}
