using System.Text.Json.Serialization;

namespace Interfaces
{
    public interface ISystemInfoCategory
    {
        /// <summary>
        /// Display name of one system information category.
        /// </summary>
        string Name { get; }
    }
}
