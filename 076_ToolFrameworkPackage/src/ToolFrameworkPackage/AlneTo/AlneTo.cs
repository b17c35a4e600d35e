/*
 * Sends firmware commands through a WMI method. A CommandSet holds the method name, command, hex
 * command type, size and data ints. CynotroBDataCommand turns a CommandSet into a CynotroBDataIn,
 * passes its ManagementClass as one named input parameter, and wraps the output in a
 * CynotroBDataOut. AlneTo offers ready-made command sets and runs a command through the first
 * CynotroBIntM found. Command_1_1D turns two result bytes into text, and HexStringJsonConverter
 * writes and reads ints as prefixed hexadecimal strings.
 */
using System.Management;
using Newtonsoft.Json;
using ToolFrameworkPackage.Wmi;

namespace ToolFrameworkPackage.AlneTo
{
    /// <summary>
    /// Data field of command 1,1D: diagnostics execution result.
    /// </summary>
    public class Command_1_1D
    {
        /// <summary>
        /// Always exactly two bytes: the first two input bytes, or two zeros when the input is
        /// shorter.
        /// </summary>
        private readonly byte[] Data;

        public bool DiagnosticsNotLaunched
        {
            get { return this.Data[0] == 0 && this.Data[1] == 0; }
        }


        public override string ToString()
        {
            // A nonzero first byte decides the text whatever the second byte is, so {5, 2} yields
            // the gA() text followed by "5". With a zero first byte, second-byte values 0 to 3
            // pick one of four texts, and any other value, such as in {0, 9}, falls through to the
            // ak() text.
            if (this.Data[0] == 0)
            {
                switch (this.Data[1])
                {
                    case 0x0: return ResourceStrings.GY();
                    case 0x1: return ResourceStrings.Gy();
                    case 0x2: return ResourceStrings.GZ();
                    case 0x3: return ResourceStrings.Gz();
                }
            }
            else
            {
                return ResourceStrings.gA() + this.Data[0];
            }

            return ResourceStrings.ak();
        }

        public Command_1_1D(byte[] data)
        {
            // Empty or one-byte input leaves both bytes zero, so DiagnosticsNotLaunched reports
            // true; bytes past the second are ignored, and a null array throws on Length.
            if (data.Length < 2)
            {
                this.Data = new byte[2];
                return;
            }

            this.Data = new byte[] { data[0], data[1] };
        }
    }

    public class CynotroBDataCommand : IDisposable
    {
        private readonly CynotroBDataIn cynotroBDataIn;
        /// <summary>
        /// Stays null until a Run succeeds, and is disposed together with the command.
        /// </summary>
        private CynotroBDataOut? result;

        public string CallMethod { get; private set; }

        public CynotroBDataOut? Run(ManagementObject wmiObject)
        {
            // Getting the method parameters sits outside the try, so a failure there reaches the
            // caller.
            ManagementBaseObject inParam = wmiObject.GetMethodParameters(CallMethod);
            inParam[ResourceStrings.ga()] = this.cynotroBDataIn.ManagementClass;

            // Any exception from the invocation is swallowed. A failing call then returns the
            // result kept from an earlier successful run, or null if none succeeded.
            try
            {
                ManagementBaseObject outParam = wmiObject.InvokeMethod(CallMethod, inParam, new InvokeMethodOptions());
                this.result = new CynotroBDataOut(outParam);
            }
            catch (Exception)
            {
            }
            
            return this.result;
        }

        public string Dump()
        {
            return JsonConvert.SerializeObject(this.cynotroBDataIn);
        }

        public void Dispose()
        {
            // Run returns this same CynotroBDataOut object, so callers must finish with it before
            // the command is disposed.
            this.cynotroBDataIn?.Dispose();
            this.result?.Dispose();
        }

        public CynotroBDataCommand(ICybeZoCommandSet set)
        {
            CallMethod = set.Method;
            // The command type is parsed from hex and the data ints are narrowed to bytes here.
            // Bad hex text or a data value outside 0 to 255 therefore throws from this
            // constructor.
            this.cynotroBDataIn = new CynotroBDataIn(set.Command, set.GetCommandType(), set.Size, set.GetDataAsByteArray());
        }
    }

    public sealed class HexStringJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // Only int-typed members use this converter.
            return typeof(int).Equals(objectType);
        }

        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            // Writes the gB() prefix followed by the value formatted with the gb() format string.
            // Values that are not IFormattable fall back to ToString, and a null value yields the
            // prefix alone.
            writer.WriteValue(ResourceStrings.gB() + (value is IFormattable formattable ? formattable.ToString(ResourceStrings.gb(), null) : value?.ToString()));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            string? value = reader.Value?.ToString();
            // Null tokens and strings without the prefix are rejected. The prefix is not stripped,
            // so the whole string, prefix included, goes to base-16 parsing.
            if (value == null || !value.StartsWith(ResourceStrings.gB()))
            {
                throw new JsonSerializationException();
            }

            return Convert.ToInt32(value, 16);
        }
    }

    public class CommandSet : ICybeZoCommandSet
    {
        public string Method { get; set; }

        public int Command { get; set; }

        public int Size { get; set; }

        public int[] Data { get; set; }

        public string CommandType { get; set; }

        public bool SuspendBitLocker { get; set; }

        public int GetCommandType()
        {
            // Parses CommandType as hexadecimal, so "1A" gives 26. A null string gives 0, and
            // non-hex text throws FormatException.
            return Convert.ToInt32(this.CommandType, 16);
        }

        public byte[]? GetDataAsByteArray()
        {
            byte[]? value = null;
            // Null Data yields null rather than an empty array. Each int goes through
            // Convert.ToByte, so {3, 0, 0, 0} becomes bytes 3, 0, 0, 0, while 256 or -1 throws
            // OverflowException.
            if (Data != null)
            {
                value = new byte[Data.Count()];
                for (int i  = 0; i < Data.Count();i ++)
                {
                    value[i] = Convert.ToByte(Data[i]);

                }
            }

            return value;
        }

        public string Dump()
        {
            return JsonConvert.SerializeObject(this);
        }
        
        public string Description { get; set; } = string.Empty;

        public CommandSet(string method, int cmd, string cmdType, int size, int[] data, bool suspendBitLocker = false)
        {
            this.Method = method;
            this.Command = cmd;
            this.CommandType = cmdType;
            this.Size = size;
            this.Data = data;
            this.SuspendBitLocker = suspendBitLocker;
        }

        /// <summary>
        /// A BIOS data command with the method and command type of the other BIOS data commands
        /// (hidden texts of the string table) (073 thermal profile and CPU temperature commands).
        /// </summary>
        public CommandSet(int cmd, int size, int[] data)
            : this(ResourceStrings.gC(), cmd, ResourceStrings.gc(), size, data)
        {
        }
    }

    public class AlneTo : IAlneTo
    {
        /// <summary>
        /// These four commands share method gC(), command 2, type gc(), size 4 and the
        /// SuspendBitLocker flag; they differ only in the first data value (0, 3, 4 or 8). They are
        /// mutable shared instances, so setting a property on one changes it for every user.
        /// </summary>
        public static CommandSet NoRunCommand = new CommandSet(ResourceStrings.gC(), 2, ResourceStrings.gc(), 4, new int[4] { 0, 0, 0, 0 }, true) { Description = ResourceStrings.gD() };
        public static CommandSet ShortMemoryCommand = new CommandSet(ResourceStrings.gC(), 2, ResourceStrings.gc(), 4, new int[4] { 3, 0, 0, 0 }, true) { Description = ResourceStrings.gd() };
        public static CommandSet LongMemoryCommand = new CommandSet(ResourceStrings.gC(), 2, ResourceStrings.gc(), 4, new int[4] { 4, 0, 0, 0 }, true) { Description = ResourceStrings.gE() };
        public static CommandSet FactoryCommand = new CommandSet(ResourceStrings.gC(), 2, ResourceStrings.gc(), 4, new int[4] { 8, 0, 0, 0 }, true) { Description = ResourceStrings.ge() };
        /// <summary>
        /// Both of these carry no data: with size 0 and null Data, GetDataAsByteArray hands null to
        /// the input builder.
        /// </summary>
        public static CommandSet BornOnDate = new CommandSet(ResourceStrings.aV(), 1, ResourceStrings.gF(), 0, null) { Description = ResourceStrings.gf() };
        public static CommandSet GetUefiDiagnosticRun = new CommandSet(ResourceStrings.EP(), 1, ResourceStrings.gc(), 0, null) { Description = ResourceStrings.gG() };

        public ICynotroBDataOut? RunHpWmiCmd(ICybeZoCommandSet cmd)
        {
            // Only the first CynotroBIntM found is used, and it is disposed once Run returns. When
            // none is found, the result is null.
            using(var cynotroBIntM = CynotroBIntM.Get().FirstOrDefault())
            {
                return cynotroBIntM?.Run(cmd);
            }
        }
    }
}
