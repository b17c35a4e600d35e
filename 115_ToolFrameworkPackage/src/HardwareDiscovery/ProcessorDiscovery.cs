/*
 * Reads processors through the Win32_Processor wrapper and replaces the stored list only when some
 * processor just read has no Compare match among the stored ones; stored entries missing from the
 * new read do not trigger an update on their own.
 */
using ToolFrameworkPackage;
using ToolFrameworkPackage;
using ToolFrameworkPackage.Wmi;

namespace ToolFrameworkPackage.HardwareDiscovery;

public class ProcessorDiscovery : IHWDiscoverer
{
    public HardwareData<Win32_Processor> Processor { get; private set; }

    public ProcessorDiscovery(HardwareData<Win32_Processor> processor)
    {
        Processor = processor;
    }

    public Task DoDiscovery()
    {
        IList<Win32_Processor> data = Win32_Processor.Get();
        bool hasChanges = data.All(e => Processor.Data.Any(x => x.Compare(e)));
        if(!hasChanges)
        {
            Processor.UpdateData(data);
        }
        return Task.CompletedTask;
    }
}
