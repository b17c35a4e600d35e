/*
 * Internal processor fake, visible only inside this assembly, with settable presets: 2 cores, 4
 * threads, speed 3200.
 */
using ToolFrameworkPackage;

namespace Fakes
{
	internal class Processor : IProcessor
	{
		public string ProcessorType { get; set; } = "12th Gen Intel(R) Core(TM) i7-12700F";
		public uint CurrentProcessorSpeed { get; set; } = 3200;
		public int CoreCount { get; set; } = 2;
		public int ThreadCount { get; set; } = 4;
		public string DeviceId { get; set; } = "AMD";
}
}
