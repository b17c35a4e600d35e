/*
 * Generic contract holding one result of type T that can be read and written.
 */
namespace ToolFrameworkPackage;

public interface IDiscoveredResult<T>
{
    public T DiscoveredResult { get; set; }
}
