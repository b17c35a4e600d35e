/*
 * Contract that exposes nothing but a count, through a Count method.
 */
namespace ToolFrameworkPackage;

public interface IHardwareData
{
    int Count();
}
