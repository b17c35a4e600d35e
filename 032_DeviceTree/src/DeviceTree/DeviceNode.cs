/*
 * Builds an in-memory view of the Windows Configuration Manager device tree and renders it as
 * text, HTML or pruned subtrees. Each DeviceNode reads its device's registry properties once in
 * the constructor and keeps them in a dictionary that the typed property getters read. Children
 * come from an iterator over CM_Get_Child_Ex and CM_Get_Sibling_Ex. As a result, every walk of
 * Children queries the system again and builds fresh nodes that share the parent's machine handle.
 * The renderers recurse through Children, while ToPortNode and ToDisplayNode keep only branches
 * that lead to matching devices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using App.Resources;

namespace DeviceTree
{
    /// <summary>
    /// Known property keys https://learn.microsoft.com/en-us/windows-hardware/drivers/install/device-properties
    /// </summary>
    public class DeviceNode
    {
        /// <summary>
        /// Registry property indexes, passed directly as the property argument of the query;
        /// GetDevicePropertyString uses the member names as labels when printing.
        /// </summary>
        private enum DevicePropertyKey : uint
        {
            DeviceDescription = 0x00000001,
            HardwareId = 0x00000002,
            CompatibleIds = 0x00000003,
            Unused0 = 0x00000004,
            Service = 0x00000005,
            Unused1 = 0x00000006,
            Unused2 = 0x00000007,
            Class = 0x00000008,
            ClassGuid = 0x00000009,
            Driver = 0x0000000A,
            ConfigFlags = 0x0000000B,
            Mfg = 0x0000000C,
            FriendlyName = 0x0000000D,
            LocationInfo = 0x0000000E,
            PhysicalDeviceObjectName = 0x0000000F,
            Capabilities = 0x00000010,
            UiNumber = 0x00000011,
            UpperFilters = 0x00000012,
            LowerFilters = 0x00000013,
            BusTypeGuid = 0x00000014,
            LegacyBusType = 0x00000015,
            BusNumber = 0x00000016,
            EnumeratorName = 0x00000017,
            SECURITY = 0x00000018,
            SECURITY_SDS = 0x00000019,
            DEVTYPE = 0x0000001A,
            EXCLUSIVE = 0x0000001B,
            CHARACTERISTICS = 0x0000001C,
            ADDRESS = 0x0000001D,
            UI_NUMBER_DESC_FORMAT = 0X0000001E,
            DEVICE_POWER_DATA = 0x0000001F,
            REMOVAL_POLICY = 0x00000020,
            REMOVAL_POLICY_HW_DEFAULT = 0x00000021,
            REMOVAL_POLICY_OVERRIDE = 0x00000022,
            INSTALL_STATE = 0x00000023,
            LOCATION_PATHS = 0x00000024,
            BASE_CONTAINERID = 0x00000025
        }

        /// <summary>
        /// Null for the root node, which is built with the three-argument constructor.
        /// </summary>
        private readonly DeviceNode _parentDevice;
        private readonly IntPtr _deviceHandle;
        /// <summary>
        /// Connection handle shared by the whole tree; every child node and every lazy child walk
        /// passes it to the Configuration Manager calls.
        /// </summary>
        private readonly IntPtr _machineHandle;
        private readonly IDictionary<int, string> _deviceProperties;
        /// <summary>
        /// Holds the unstarted iterator from GetChildren, not a list. Each enumeration repeats the
        /// Configuration Manager calls and constructs new child nodes, so node objects differ
        /// between walks.
        /// </summary>
        private readonly IEnumerable<DeviceNode> _children;

        /// <summary>
        /// Five HTML non-breaking spaces, used as the starting indent by the parameterless
        /// ToString.
        /// </summary>
        private const string htmlTab = "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
        private const string stringTab = "...|...";

        /// <summary>
        /// Takes the machine handle from the parent, so parentDevice must be non-null here; a null
        /// parent throws a NullReferenceException.
        /// </summary>
        public DeviceNode(IntPtr deviceHandle, DeviceNode parentDevice)
            : this(deviceHandle, parentDevice, parentDevice._machineHandle)
        {

        }

        public DeviceNode(IntPtr deviceHandle, DeviceNode parentDevice, IntPtr machineHandle)
        {
            _deviceHandle = deviceHandle;
            _machineHandle = machineHandle;

            _parentDevice = parentDevice;

            // Properties are read before the children iterator is created. GetChildren runs no
            // code until enumerated, so construction does not recurse down the tree.
            _deviceProperties = GetProperties();

            _children = GetChildren();
        }

        public DeviceNode ParentDevice
        {
            get { return _parentDevice; }
        }

        public override string ToString()
        {
            return ToString(htmlTab);
        }

        /// <summary>
        /// Writes every stored property as a labelled line, then a closing line, then each child's
        /// dump with the indent extended, giving a depth-first listing of the whole subtree.
        /// </summary>
        public string ToString(string indent)
        {
            var sb = new StringBuilder();
            foreach (var kvp in DeviceProperties)
            {
                sb.AppendLine($"{indent}{GetDevicePropertyString(kvp.Key)}{StringTable.Text4()}{kvp.Value}");
            }

            sb.AppendLine($"{indent}{StringTable.Text176()}");

            foreach (var child in this.Children)
            {
                sb.Append(child.ToString(indent + StringTable.Text175()));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Prints only port-related devices. A node whose LocationInfo starts with the StringTable
        /// prefix is printed with its full subtree through ToStringSimple, and recursion stops
        /// there. Otherwise a summary line is written only when Service matches one of two values,
        /// and children are always visited. Missing properties come back as empty strings, so these
        /// string tests never meet null.
        /// </summary>
        public string ToStringPorts(string indent)
        {
            var sb = new StringBuilder();
            if (LocationInfo.StartsWith(StringTable.Text177(), StringComparison.InvariantCultureIgnoreCase))
            {
                sb.Append(ToStringSimple(indent));
                return sb.ToString();
            }

            if (Service.Equals(StringTable.Text178(), StringComparison.InvariantCultureIgnoreCase))
            {
                sb.AppendLine($"{indent}{StringTable.Text179()}{ADDRESS}{StringTable.Text180()}{Class}{StringTable.Text181()}{EnumeratorName}{StringTable.Text182()}{GetDeviceName()}");
            }
            else if (Service.Equals(StringTable.Text183(), StringComparison.InvariantCultureIgnoreCase))
            {
                sb.AppendLine($"{indent}{StringTable.Text179()}{ADDRESS}{StringTable.Text180()}{Class}{StringTable.Text181()}{EnumeratorName}{StringTable.Text182()}{GetDeviceName()}");
            }

            // Children are sorted by LocationInfo, so devices without that property, which read as
            // empty strings, come first.
            foreach (var child in _children
                .OrderBy(d => d.LocationInfo))
            {
                sb.Append(child.ToStringPorts(indent + StringTable.Text175()));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Writes one summary line, including the hardware ID, for this node and every descendant,
        /// with no filtering.
        /// </summary>
        public string ToStringSimple(string indent)
        {
            var sb = new StringBuilder();

            sb.AppendLine($"{indent}{StringTable.Text179()}{ADDRESS}{StringTable.Text180()}{Class}{StringTable.Text181()}{EnumeratorName}{StringTable.Text182()}{GetDeviceName()}{StringTable.Text83()}{HardwareId}{StringTable.Text84()}");

            foreach (var child in _children
                .OrderBy(d => d.LocationInfo))
            {
                sb.Append(child.ToStringSimple(indent + StringTable.Text175()));
            }

            return sb.ToString();
        }

        /// <summary>
        /// HTML variant showing only the name and hardware ID; the indent grows by one Text185 step
        /// per level.
        /// </summary>
        public string ToHtmlSimple(string indent)
        {
            var sb = new StringBuilder();

            sb.AppendLine($"{indent}{GetDeviceName()}{StringTable.Text83()}{HardwareId}{StringTable.Text184()}");

            foreach (var child in _children
                .OrderBy(d => d.LocationInfo))
            {
                sb.Append(child.ToHtmlSimple(indent + StringTable.Text185()));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Post-order pruning: children are converted first. This node is kept if any child
        /// survived or if its own LocationInfo starts with the port prefix; otherwise it returns
        /// null so the caller drops it. For example, a leaf whose LocationInfo does not match
        /// returns null, and its parent with one matching child returns a PortNode holding just
        /// that child.
        /// </summary>
        public PortNode ToPortNode()
        {
            var portNodeChildren = new List<PortNode>();
            foreach (var child in this.Children)
            {
                var node = child.ToPortNode();
                if (node != null)
                {
                    portNodeChildren.Add(node);
                }
            }

            if (portNodeChildren.Any())
            {
                return new PortNode
                {
                    DeviceNode = this,
                    Children = portNodeChildren
                };
            }

            // A matching node with no surviving children still gets an empty list rather than
            // null, so the PortNode renderers can enumerate it.
            if (LocationInfo.StartsWith(StringTable.Text177(), StringComparison.InvariantCultureIgnoreCase))
            {
                return new PortNode
                {
                    DeviceNode = this,
                    Children = portNodeChildren
                };
            }

            return null;
        }

        /// <summary>
        /// Applies the same pruning as ToPortNode, but a node qualifies when Class equals either of
        /// two StringTable values, compared case-insensitively.
        /// </summary>
        public DisplayNode ToDisplayNode()
        {
            var displayNodeChildren = new List<DisplayNode>();
            foreach (var child in this.Children)
            {
                var node = child.ToDisplayNode();
                if (node != null)
                {
                    displayNodeChildren.Add(node);
                }
            }

            if (displayNodeChildren.Any())
            {
                return new DisplayNode
                {
                    DeviceNode = this,
                    Children = displayNodeChildren
                };
            }

            if (Class.Equals(StringTable.Text186(), StringComparison.InvariantCultureIgnoreCase)
                || Class.Equals(StringTable.Text187(), StringComparison.InvariantCultureIgnoreCase))
            {
                return new DisplayNode
                {
                    DeviceNode = this,
                    Children = displayNodeChildren
                };
            }

            return null;
        }

        /// <summary>
        /// Falls back to DeviceDescription when FriendlyName is missing or empty, and returns an
        /// empty string if both are absent.
        /// </summary>
        public string GetDeviceName()
        {
            return string.IsNullOrEmpty(this.FriendlyName) 
                ? this.DeviceDescription
                : this.FriendlyName;
        }

        /// <summary>
        /// Builds the label for a property key. It uses the enum member name when the key is a
        /// declared DevicePropertyKey, otherwise a StringTable prefix followed by the key formatted
        /// with a StringTable format string. Key 0, which GetProperties also queries, has no member
        /// and takes the second form.
        /// </summary>
        static string GetDevicePropertyString(int key)
        {
            return Enum.GetValues(typeof(DevicePropertyKey)) as IList<int> is { } enumArray && enumArray.Contains(key)
                ? ((DevicePropertyKey)key).ToString()
                : StringTable.Text188() + key.ToString(StringTable.Text189());
        }

        public IDictionary<int, string> DeviceProperties
        {
            get { return _deviceProperties; }
        }
        public IEnumerable<DeviceNode> Children
        {
            get { return _children; }
        }

        public string HardwareId => GetProperty(DevicePropertyKey.HardwareId);

        public string Class => GetProperty(DevicePropertyKey.Class);

        /// <summary>
        /// Returns Guid.Empty unless the ClassGuid text is at least 32 characters long (the number
        /// of hex digits in a GUID) and parses; any parse exception is caught and also gives
        /// Guid.Empty.
        /// </summary>
        public Guid GetClassGuid()
        {
            var classGuid = GetProperty(DevicePropertyKey.ClassGuid);
            Guid guid = new Guid();
            if (classGuid.Length >= 32)
            {
                try
                {
                    guid = new Guid(classGuid);
                }
                catch
                {
                    guid = new Guid();
                }
            }

            return guid;
        }

        public string DeviceDescription => GetProperty(DevicePropertyKey.DeviceDescription);

        public string Service => GetProperty(DevicePropertyKey.Service);

        public string FriendlyName => GetProperty(DevicePropertyKey.FriendlyName);

        public string EnumeratorName => GetProperty(DevicePropertyKey.EnumeratorName);

        public string BusNumber => GetProperty(DevicePropertyKey.BusNumber);

        public string Driver => GetProperty(DevicePropertyKey.Driver);

        public string Mfg => GetProperty(DevicePropertyKey.Mfg);

        public string LocationInfo => GetProperty(DevicePropertyKey.LocationInfo);

        public string ADDRESS => GetProperty(DevicePropertyKey.ADDRESS);

        private string GetProperty(DevicePropertyKey key)
        {
            return GetProperty((int)key);
        }

        /// <summary>
        /// Absent keys map to string.Empty rather than null, which the typed getters and the
        /// renderers' StartsWith and Equals calls depend on.
        /// </summary>
        private string GetProperty(int key)
        {
            string value;
            if (!_deviceProperties.TryGetValue(key, out value))
            {
                return string.Empty;
            }
            return value;
        }

        /// <summary>
        /// Queries property indexes 0 through 63 with a fresh 2048-byte unmanaged buffer each time
        /// and stores only those the call reports as successful. By default the buffer is read as
        /// an ANSI string.
        /// </summary>
        private IDictionary<int, string> GetProperties()
        {
            var dictionary = new Dictionary<int, string>();
            for (int i = 0; i < 64; i++)
            {

                uint bufferSize = 2048;
                var ptr = Marshal.AllocHGlobal((int)bufferSize);

                if (Win32.CM_Get_DevNode_Registry_Property_Ex(_deviceHandle, i, IntPtr.Zero, ptr, ref bufferSize, 0, _machineHandle) == Win32.CR_SUCCESS)
                {
                    var value = Marshal.PtrToStringAnsi(ptr);
                    // For these numeric properties only the first byte of the buffer is kept,
                    // written as a decimal string; for example, a first byte of 5 is stored as
                    // "5".
                    if (i == (int)DevicePropertyKey.REMOVAL_POLICY
                        || i == (int)DevicePropertyKey.Capabilities
                        || i == (int)DevicePropertyKey.ADDRESS
                        || i == (int)DevicePropertyKey.LegacyBusType
                        || i == (int)DevicePropertyKey.BusTypeGuid
                        || i == (int)DevicePropertyKey.ConfigFlags
                        || i == (int)DevicePropertyKey.CHARACTERISTICS 
                        || i == (int)DevicePropertyKey.BusNumber
                        || i == (int)DevicePropertyKey.DEVTYPE
                        || i == (int)DevicePropertyKey.UiNumber 
                        || i == (int)DevicePropertyKey.REMOVAL_POLICY_HW_DEFAULT
                        || i == (int)DevicePropertyKey.REMOVAL_POLICY_OVERRIDE
                        || i == (int)DevicePropertyKey.INSTALL_STATE)
                    {
                        value = Marshal.ReadByte(ptr).ToString();
                    }
                    else if (i == (int)DevicePropertyKey.SECURITY)
                    {
                        // The SECURITY property is not stored. The buffer is freed here because
                        // continue skips the shared FreeHGlobal below.
                        Marshal.FreeHGlobal(ptr);
                        continue;
                    }
                                      
                    dictionary.Add(i, value);
                }

                // Frees the buffer for every index, including those whose query failed.
                Marshal.FreeHGlobal(ptr);
            }

            return dictionary;
        }

        /// <summary>
        /// The first child comes from CM_Get_Child_Ex; after that, CM_Get_Sibling_Ex is called on
        /// the last node found until it fails. A device with no children yields nothing.
        /// </summary>
        private IEnumerable<DeviceNode> GetChildren()
        {
            nint child = nint.Zero
               , currentChild = nint.Zero;

            if (Win32.CM_Get_Child_Ex(ref child, this._deviceHandle, 0, this._machineHandle) == Win32.CR_SUCCESS)
            {
                currentChild = child;
                nint sibling = nint.Zero;

                yield return new DeviceNode(currentChild, this);

                // currentChild advances each round, so the next call asks for the sibling of the
                // node just yielded.
                while (Win32.CM_Get_Sibling_Ex(ref sibling, currentChild, 0, this._machineHandle) == Win32.CR_SUCCESS)
                {
                    currentChild = sibling;

                    var node = new DeviceNode(currentChild, this);

                    yield return node;
                }
            }
        }
    }
}
