/*
 * Read-only view of a tool instance: its name, selection flag and integer status.
 */
using ToolFrameworkPackage;

namespace Interfaces
{
    public interface IToolInstance
    {
        public string Name { get;}
        public bool IsSelected { get;}
        public int Status { get; }
    }
}
