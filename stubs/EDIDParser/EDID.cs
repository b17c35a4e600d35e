// Stand-in for the EDIDParser library: EDID, EDIDParser.Descriptors.StringDescriptor and
// EDIDParser.Enums.StringDescriptorType, the members 004 SystemConfigurationLogger calls.
using System.Text;
using EDIDParser.Descriptors;
using EDIDParser.Enums;

namespace EDIDParser
{
    public class EDID
    {
        private static readonly byte[] Header = { 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00 };

        public EDID(byte[] data)
        {
            if (data == null || data.Length < 128 || !data.Take(8).SequenceEqual(Header))
                throw new ArgumentException("Not an EDID base block.", nameof(data));

            // Bytes 8-9: three letters of five bits each, 1 = 'A'.
            int id = (data[8] << 8) | data[9];
            ManufacturerCode = new string(new[]
            {
                (char)('A' - 1 + ((id >> 10) & 0x1F)),
                (char)('A' - 1 + ((id >> 5) & 0x1F)),
                (char)('A' - 1 + (id & 0x1F))
            });

            var descriptors = new List<EDIDDescriptor>();
            for (int offset = 54; offset <= 108; offset += 18)
            {
                // A display descriptor starts with a zero pixel clock; tag at byte 3.
                if (data[offset] != 0 || data[offset + 1] != 0)
                    continue;
                byte tag = data[offset + 3];
                if (tag == 0xFC || tag == 0xFE || tag == 0xFF)
                {
                    var text = Encoding.ASCII.GetString(data, offset + 5, 13);
                    int end = text.IndexOf('\n');
                    if (end >= 0) text = text.Substring(0, end);
                    var type = tag == 0xFC ? StringDescriptorType.MonitorName
                        : tag == 0xFE ? StringDescriptorType.UnspecifiedText
                        : StringDescriptorType.SerialNumber;
                    descriptors.Add(new StringDescriptor(type, text.Trim()));
                }
            }
            Descriptors = descriptors;
        }

        public string ManufacturerCode { get; }

        public IEnumerable<EDIDDescriptor> Descriptors { get; }
    }
}

namespace EDIDParser.Descriptors
{
    public abstract class EDIDDescriptor
    {
    }

    public class StringDescriptor : EDIDDescriptor
    {
        public StringDescriptor(StringDescriptorType type, string value)
        {
            Type = type;
            Value = value;
        }

        public StringDescriptorType Type { get; }

        public string Value { get; }
    }
}

namespace EDIDParser.Enums
{
    public enum StringDescriptorType
    {
        SerialNumber,
        UnspecifiedText,
        MonitorName
    }
}
