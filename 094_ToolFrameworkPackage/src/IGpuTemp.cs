/*
 * Contract with the same shape as ICpuTemp: one method takes a reading and returns it as
 * IThermalZoneEventArgs.
 */
namespace ToolFrameworkPackage;

public interface IGpuTemp
{
    IThermalZoneEventArgs TakeReading();
}
