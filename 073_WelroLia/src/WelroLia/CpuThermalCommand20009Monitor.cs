/*
 * Reads the CPU temperature by running a fixed list of IAlneTo commands in order and taking the
 * first success. The constructor starts the base polling loop at once, and that loop reaches
 * TakeReading through TakeSample on every tick. A reading where every command fails throws, which
 * ends that loop.
 */
using WelroLia.Resources;
using System.Collections.Generic;
using ToolFrameworkPackage;
using ToolFrameworkPackage.AlneTo;

namespace WelroLia
{
    public class CpuThermalCommand20009Monitor : ThermalZoneMonitor
    {
        private IAlneTo hpWmi;

        /// <summary>
        /// Order matters: command 0x20009 is tried before 0x1, and the first success wins.
        /// </summary>
        private static readonly CommandSet[] wmiCommands =
        {
            new CommandSet(0x20009, 0, []) { Description = Strings.hpWmiExecTemperatureCommand },
            new CommandSet(0x1, 4, new int[4]) { Description = Strings.hpWmiGetDesignedSystemSku }
        };

        public override ThermalZone TakeReading()
        {
            var cpu = new ThermalZone { Zone = ThermalZonesEnumerator.CPU, Name = Strings.cpuThermalZoneName };
            foreach (var cmd in wmiCommands)
            {
                cpu.Log = Resources.Strings.hpWmiCommandLog + cmd.Dump() + Resources.Strings.acpiDataTermination;
                var result = hpWmi.RunHpWmiCmd(cmd);
                if (result != null && result.IsSuccess)
                {
                    // Index 1 of the reply is read as the temperature, whichever command
                    // succeeded.
                    cpu.CurrentTemperature = result.Data[1];
                    cpu.IsValid = true;
                    cpu.Log = Strings.cpuThermalMessage + cmd.Description + Strings.hpWmiSuccessfulDataRetrivied;
                    return cpu;
                }
            }
            // Only the last command in the list is dumped into the message.
            throw new Exception(Strings.failRetrieveDataMessage + wmiCommands[wmiCommands.Length - 1].Dump());
        }

        protected override List<ThermalZone> TakeSample()
        {
            return [TakeReading()];
        }

        public CpuThermalCommand20009Monitor(IAlneTo alneTo)
        {
            hpWmi = alneTo;
            StartMonitor();
        }
    }
}
