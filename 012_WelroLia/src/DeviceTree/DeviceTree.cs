/*
 * Builds an in-memory snapshot of the Windows device tree through Configuration Manager calls and
 * renders it as indented text or HTML. DeviceTree.GetRoot connects to the machine, locates the
 * root node and constructs a DeviceNode. That constructor reads the node's registry properties and
 * then recursively constructs every child, so the whole tree exists before the machine handle is
 * disconnected. Property getters afterwards only read each node's cached dictionary. ToPortNode
 * prunes the tree to branches leading to nodes whose location info begins with "Port_", and
 * PortNode prints that reduced tree, expanding each port node into its full device subtree.
 */
extern alias VideoIOTest;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Win32 = VideoIOTest::DeviceTree.Win32;

namespace DeviceTree
{
    public class DeviceNode
    {
        /// <summary>
        /// Property codes used as keys into the property dictionary. GetPropertyName uses the
        /// member names as labels, and the getters below use the members to pick entries.
        /// </summary>
        private enum DevRegProperty : UInt32
        {
            DeviceDescription = 0x01u,
            HardwareId = 0x02u,
            CompatibleIds = 0x03u,
            Unused0 = 0x04u,
            Service = 0x05u,
            Unused1 = 0x06u,
            Unused2 = 0x07u,
            Class = 0x08u,
            ClassGuid = 0x09u,
            Driver = 0x0Au,
            ConfigFlags = 0x0Bu,
            Mfg = 0x0Cu,
            FriendlyName = 0x0Du,
            LocationInfo = 0x0Eu,
            PhysicalDeviceObjectName = 0x0Fu,
            Capabilities = 0x10u,
            UiNumber = 0x11u,
            UpperFilters = 0x12u,
            LowerFilters = 0x13u,
            BusTypeGuid = 0x14u,
            LegacyBusType = 0x15u,
            BusNumber = 0x16u,
            EnumeratorName = 0x17u,
            SECURITY = 0x18u,
            SECURITY_SDS = 0x19u,
            DEVTYPE = 0x1Au,
            EXCLUSIVE = 0x1Bu,
            CHARACTERISTICS = 0x1Cu,
            ADDRESS = 0x1Du,
            UI_NUMBER_DESC_FORMAT = 0x1Eu,
            DEVICE_POWER_DATA = 0x1Fu,
            REMOVAL_POLICY = 0x20u,
            REMOVAL_POLICY_HW_DEFAULT = 0x21u,
            REMOVAL_POLICY_OVERRIDE = 0x22u,
            INSTALL_STATE = 0x23u,
            LOCATION_PATHS = 0x24u,
            BASE_CONTAINERID = 0x25u,
        }

        private readonly DeviceNode _parentDevice;
        private readonly IntPtr _deviceHandle;
        private readonly IntPtr _machineHandle;
        /// <summary>
        /// Keyed by property codes from 0 to 63. Only codes whose read succeeded have an entry, and
        /// 0x18 is always left out.
        /// </summary>
        private readonly IDictionary<int, string> _deviceProperties;
        /// <summary>
        /// Built once at construction: the GetChildren iterator is copied into a list, so every
        /// child node exists before the machine handle is released.
        /// </summary>
        private readonly IEnumerable<DeviceNode> _children;

        /// <summary>
        /// One indentation step per tree level: five non-breaking spaces for HTML output and a
        /// dotted marker for text output.
        /// </summary>
        private const string htmlTab = "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
        private const string stringTab = "...|...";

        /// <summary>
        /// Child constructor. It takes the parent's machine handle, so parentDevice must not be
        /// null; GetChildren passes this.
        /// </summary>
        public DeviceNode(IntPtr deviceHandle, DeviceNode parentDevice)
            : this(deviceHandle, parentDevice, parentDevice._machineHandle)
        {

        }

        /// <summary>
        /// Properties are read before children, and both steps use the machine handle. The whole
        /// subtree is therefore built inside this constructor while the handle is still connected.
        /// </summary>
        public DeviceNode(IntPtr deviceHandle, DeviceNode parentDevice, IntPtr machineHandle)
        {
            this._deviceHandle = deviceHandle;
            this._machineHandle = machineHandle;
            this._parentDevice = parentDevice;
            this._deviceProperties = GetDeviceProperties();
            this._children = GetChildren().ToList();
        }


        /// <summary>
        /// Gets the parent <see cref="DeviceNode"/> of the current <see cref="DeviceNode"/>.
        /// </summary>
        public DeviceNode ParentDevice
        {
            get
            {
                return this._parentDevice;
            }
        }

        /// <summary>
        /// Returns a string representation of the current <see cref="DeviceNode" />.
        /// </summary>
        public override string ToString()
        {
            // Starts the dump one step in, so even the root's lines carry the dotted prefix.
            return this.ToString(DeviceNode.stringTab);
        }

        /// <summary>
        /// Full dump: every cached property as name = value, then a dashed separator, then each
        /// child one indent step deeper, in sibling order.
        /// </summary>
        public string ToString(string indent)
        {
            StringBuilder sb = new StringBuilder();

            foreach (KeyValuePair<Int32, string> deviceProperty in this.DeviceProperties)
            {
                sb.AppendLine($"{indent}{GetPropertyName(deviceProperty.Key)} = {deviceProperty.Value}");
            }

            sb.AppendLine($"{indent}----------------------------------------------------------------------");

            foreach (DeviceNode child in this.Children)
            {
                sb.Append(child.ToString(indent + DeviceNode.stringTab));
            }

            return sb.ToString();
        }

        /// <summary>
        /// A node whose LocationInfo starts with "Port_" prints its whole subtree through
        /// ToStringSimple, and the branch ends there. Other nodes print a header line only when
        /// their service is USBHUB3 or USBXHCI, but all their children are still visited. Ports
        /// under other nodes therefore appear without their parents' lines. Children are sorted by
        /// LocationInfo, and a node without that property sorts as an empty string.
        /// </summary>
        public string ToStringPorts(string indent)
        {
            StringBuilder sb = new StringBuilder();

            if (this.LocationInfo.StartsWith("Port_", StringComparison.InvariantCultureIgnoreCase))
            {
                sb.Append(ToStringSimple(indent));
                return sb.ToString();
            }

            if (this.Service.Equals("USBHUB3", StringComparison.InvariantCultureIgnoreCase))
            {
                sb.AppendLine($"{indent}[{this.ADDRESS}] [{this.Class}][{this.EnumeratorName}] {this.GetDeviceName()}");
            }
            else if (this.Service.Equals("USBXHCI", StringComparison.InvariantCultureIgnoreCase))
            {
                sb.AppendLine($"{indent}[{this.ADDRESS}] [{this.Class}][{this.EnumeratorName}] {this.GetDeviceName()}");
            }

            foreach (DeviceNode child in this.Children.OrderBy((x) => x.LocationInfo))
            {
                sb.Append(child.ToStringPorts(indent + DeviceNode.stringTab));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Prints one line per node as [address] [class][enumerator] name. It recurses into
        /// children sorted by LocationInfo, one more indent step per level.
        /// </summary>
        public string ToStringSimple(string indent)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine($"{indent}[{this.ADDRESS}] [{this.Class}][{this.EnumeratorName}] {this.GetDeviceName()}");

            foreach (DeviceNode child in this.Children.OrderBy((x) => x.LocationInfo))
            {
                sb.Append(child.ToStringSimple(indent + DeviceNode.stringTab));
            }

            return sb.ToString();
        }

        /// <summary>
        /// HTML variant of ToStringSimple: only the device name on each line, ended by &lt;br&gt;,
        /// indented with htmlTab.
        /// </summary>
        public string ToHtmlSimple(string indent)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine($"{indent}{GetDeviceName()}<br>");

            foreach (DeviceNode child in this.Children.OrderBy((x) => x.LocationInfo))
            {
                sb.Append(child.ToHtmlSimple(indent + DeviceNode.htmlTab));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Post-order pruning: children are converted first. This node is kept when any child
        /// survived or when its own LocationInfo starts with "Port_"; otherwise it returns null and
        /// the branch is dropped. A leaf port gets an empty child list.
        /// </summary>
        public PortNode ToPortNode()
        {
            List<PortNode> children = new List<PortNode>();
            foreach (DeviceNode child in this.Children)
            {
                PortNode? childNode = child.ToPortNode();
                if (childNode != null)
                {
                    children.Add(childNode);
                }
            }

            if (children.Any())
            {
                return new PortNode() { DeviceNode = this, Children = children };
            }
            else if (this.LocationInfo.StartsWith("Port_", StringComparison.InvariantCultureIgnoreCase))
            {
                return new PortNode() { DeviceNode = this, Children = children };
            }

            return null;
        }

        /// <summary>
        /// Gets the formatted device name (i.e. FRIENDLYNAME or DEVICEDESC if FRIENDLYNAME does not exist).
        /// </summary>
        public string GetDeviceName()
        {
            // Both properties fall back to empty strings, so a node with neither yields an empty
            // name, not null.
            if (!string.IsNullOrEmpty(this.FriendlyName))
            {
                return this.FriendlyName;
            }
            return this.DeviceDescription;
        }

        /// <summary>
        /// Labels a key with its DevRegProperty member name when the lookup finds it among the enum
        /// values. Otherwise the key prints as hex with at least two digits, so 42 becomes 0x2A.
        /// </summary>
        private static string GetPropertyName(int key)
        {
            if ((Enum.GetValues(typeof(DeviceNode.DevRegProperty)) as IList<int>)?.Contains(key) == true)
            {
                return ((DeviceNode.DevRegProperty)key).ToString();
            }
            return $"0x{key:X2}";
        }

        /// <summary>
        /// Gets a collection of properties for the current <see cref="DeviceNode"/>.
        /// </summary>
        public IDictionary<Int32, string> DeviceProperties
        {
            get
            {
                return this._deviceProperties;
            }
        }

        /// <summary>
        /// Gets a collection of child <see cref="DeviceNode"/>.
        /// </summary>
        public IEnumerable<DeviceNode> Children
        {
            get
            {
                return this._children;
            }
        }

        /// <summary>
        /// Gets the HARDWAREID for the current <see cref="DeviceNode"/>.
        /// </summary>
        public string HardwareId
        {
            get
            {
                return this.GetProperty(DevRegProperty.HardwareId);
            }
        }

        /// <summary>
        /// Gets the CLASS for the current <see cref="DeviceNode"/>.
        /// </summary>
        public string Class
        {
            get
            {
                return this.GetProperty(DevRegProperty.Class);
            }
        }

        /// <summary>
        /// Gets the DEVICEDESC for the current <see cref="DeviceNode"/>.
        /// </summary>
        public string DeviceDescription
        {
            get
            {
                return this.GetProperty(DevRegProperty.DeviceDescription);
            }
        }

        /// <summary>
        /// Gets the SERVICE for the current <see cref="DeviceNode"/>.
        /// </summary>
        public string Service
        {
            get
            {
                return this.GetProperty(DevRegProperty.Service);
            }
        }

        /// <summary>
        /// Gets the FRIENDLYNAME for the current <see cref="DeviceNode"/>.
        /// </summary>
        public string FriendlyName
        {
            get
            {
                return this.GetProperty(DevRegProperty.FriendlyName);
            }
        }

        /// <summary>
        /// Gets the ENUMERATORNAME for the current <see cref="DeviceNode"/>.
        /// </summary>
        public string EnumeratorName
        {
            get
            {
                return this.GetProperty(DevRegProperty.EnumeratorName);
            }
        }

        /// <summary>
        /// Gets the BUSNUMBER for the current <see cref="DeviceNode"/>.
        /// </summary>
        public string BusNumber
        {
            get
            {
                return this.GetProperty(DevRegProperty.BusNumber);
            }
        }

        /// <summary>
        /// Gets the DRIVER for the current <see cref="DeviceNode"/>.
        /// </summary>
        public string Driver
        {
            get
            {
                return this.GetProperty(DevRegProperty.Driver);
            }
        }

        /// <summary>
        /// Gets the MFG for the current <see cref="DeviceNode"/>.
        /// </summary>
        public string Mfg
        {
            get
            {
                return this.GetProperty(DevRegProperty.Mfg);
            }
        }

        /// <summary>
        /// Gets the LOCATIONINFORMATION for the current <see cref="DeviceNode"/>.
        /// </summary>
        public string LocationInfo
        {
            get
            {
                return this.GetProperty(DevRegProperty.LocationInfo);
            }
        }

        /// <summary>
        /// Gets the ADDRESS for the current <see cref="DeviceNode"/>.
        /// </summary>
        public string ADDRESS
        {
            get
            {
                return this.GetProperty(DevRegProperty.ADDRESS);
            }
        }

        /// <summary>
        /// Gets the CLASSGUID for the current <see cref="DeviceNode"/>.
        /// </summary>
        public Guid GetClassGuid()
        {
            string value = this.GetProperty(DevRegProperty.ClassGuid);
            Guid guid = default;
            // Values shorter than 32 characters cannot hold a GUID's hex digits and are skipped. A
            // value the Guid constructor rejects also leaves the default Guid.
            if (value.Length >= 32)
            {
                try
                {
                    guid = new Guid(value);
                }
                catch
                {
                    guid = default;
                }
            }
            return guid;
        }

        private string GetProperty(DevRegProperty devRegProperty)
        {
            return this.GetProperty((int)devRegProperty);
        }

        /// <summary>
        /// An absent key returns an empty string, so every property getter yields a non-null string
        /// even when the read failed.
        /// </summary>
        private string GetProperty(int index)
        {
            if (!this._deviceProperties.TryGetValue(index, out string? property))
            {
                return string.Empty;
            }
            return property;
        }

        /// <summary>
        /// Tries every code from 0 to 63, each with a fresh 0x800-byte buffer. A non-zero return
        /// from the call skips that code.
        /// </summary>
        private IDictionary<Int32, string> GetDeviceProperties()
        {
            Dictionary<int, string> dict = new Dictionary<int, string>();
            for (Int32 i = 0; i < 64; i++)
            {
                UInt32 bufferSize = 0x800;

                IntPtr hgBuffer = Marshal.AllocHGlobal((int)bufferSize);
                if (Win32.CM_Get_DevNode_Registry_Property_Ex(this._deviceHandle, i, IntPtr.Zero,
                    hgBuffer, ref bufferSize, 0, this._machineHandle) == 0) // success
                {
                    // PtrToStringAnsi stops at the first zero byte, so a multi-string value keeps
                    // only its first entry.
                    string value = Marshal.PtrToStringAnsi(hgBuffer) ?? string.Empty;

                    // The listed codes include ADDRESS, CHARACTERISTICS, ConfigFlags and the
                    // removal policy members. For these, the text is replaced by the first buffer
                    // byte in decimal, so a buffer starting with 0x05 yields "5".
                    if (i == 0x1D || i == 0x1C || i == 0xB || i == 0x1A || i == 0x14 || i == 0x15 || i == 0x10 || i == 0x11 ||
                        i == 0x16 || i == 0x20 || i == 0x21 || i == 0x22 || i == 0x23)
                    {
                        value = Marshal.ReadByte(hgBuffer).ToString();
                    }
                    else if (i == 0x18)
                    {
                        // Code 0x18 is left out of the dictionary. The buffer is freed here
                        // because continue skips the free below.
                        Marshal.FreeHGlobal(hgBuffer);
                        continue;
                    }

                    dict.Add(i, value);
                }
                // Frees the buffer on the failure path and on the success path for every code
                // except 0x18.
                Marshal.FreeHGlobal(hgBuffer);
            }
            return dict;
        }

        /// <summary>
        /// Lazy iterator, forced by ToList in the constructor. Each yielded child is fully built,
        /// with its own subtree, before the next sibling is requested.
        /// </summary>
        private IEnumerable<DeviceNode> GetChildren()
        {
            IntPtr ptrChild = IntPtr.Zero;
            // Get Child Node
            if (Win32.CM_Get_Child_Ex(ref ptrChild, this._deviceHandle, 0, this._machineHandle) != 0)
            {
                // No Children Found
                yield break;
            }

            // Get Siblings
            IntPtr ptrSibling = IntPtr.Zero;
            while (true)
            {
                // Each child gets this node as parent and inherits its machine handle through the
                // two-argument constructor.
                yield return new DeviceNode(ptrChild, this);

                // Get Next Sibling Node
                if (Win32.CM_Get_Sibling_Ex(ref ptrSibling, ptrChild, 0, this._machineHandle) != 0)
                {
                    // No more Siblings Found
                    break;
                }
                // Moves to the sibling just found. The loop ends when CM_Get_Sibling_Ex returns
                // non-zero.
                ptrChild = ptrSibling;
            }
        }
    }


    public class DeviceTree
    {
        /// <summary>
        /// Returns null when connecting fails. A null machine name asks Configuration Manager for
        /// the local machine.
        /// </summary>
        public static DeviceNode? GetRoot()
        {
            IntPtr machineHandle = IntPtr.Zero;
            IntPtr rootDevNodeHandle = IntPtr.Zero;

            if (Win32.CM_Connect_Machine(null!, ref machineHandle) != 0)
            {
                return null;
            }

            // The full tree is built inside the constructor, so it is complete before the machine
            // handle is disconnected in finally. Children enumerated later read the nodes already built.
            try
            {
                // Get Root Node
                Win32.CM_Locate_DevNode_Ex(ref rootDevNodeHandle, 0, 0, machineHandle);
                // The root has no parent to copy the handle from, so the handle is passed directly
                // with a null parent.
                return new DeviceNode(rootDevNodeHandle, null!, machineHandle);
            }
            finally
            {
                Win32.CM_Disconnect_Machine(machineHandle);
            }
        }
    }

    /// <summary>
    /// Reduced tree built by DeviceNode.ToPortNode. Each node wraps a DeviceNode and holds only the
    /// children that lead to ports.
    /// </summary>
    public class PortNode
    {
        public DeviceNode DeviceNode;
        /// <summary>
        /// ToPortNode sets this to a list, possibly empty. The printing methods enumerate it
        /// without a null check.
        /// </summary>
        public IEnumerable<PortNode> Children;

        private const string htmlTab = "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
        private const string stringTab = "...|...";

        public override string ToString()
        {
            return ToString(stringTab);
        }

        /// <summary>
        /// A port node prints its full DeviceNode subtree through ToStringSimple, including
        /// non-port devices below it. Other nodes print one line and recurse only into their
        /// PortNode children, sorted by LocationInfo.
        /// </summary>
        public string ToString(string indent)
        {
            StringBuilder sb = new StringBuilder();

            if (this.DeviceNode.LocationInfo.StartsWith("Port_", StringComparison.InvariantCultureIgnoreCase))
            {
                sb.Append(DeviceNode.ToStringSimple(indent));
                return sb.ToString();
            }
            sb.AppendLine($"{indent}[{this.DeviceNode.ADDRESS}][{this.DeviceNode.Class}][{this.DeviceNode.EnumeratorName}] {this.DeviceNode.GetDeviceName()}");
            foreach (PortNode child in this.Children.OrderBy((x) => x.DeviceNode.LocationInfo))
            {
                sb.Append(child.ToString(indent + stringTab));
            }

            return sb.ToString();
        }

        public string ToHtml()
        {
            return ToHtml(htmlTab);
        }
        /// <summary>
        /// Same branching as ToString, but with device names only, &lt;br&gt; line ends and htmlTab
        /// indentation. The parameterless overload starts one step in.
        /// </summary>
        public string ToHtml(string indent)
        {
            StringBuilder sb = new StringBuilder();

            if (this.DeviceNode.LocationInfo.StartsWith("Port_", StringComparison.InvariantCultureIgnoreCase))
            {
                sb.Append(this.DeviceNode.ToHtmlSimple(indent));
                return sb.ToString();
            }

            sb.AppendLine($"{indent}{this.DeviceNode.GetDeviceName()}<br>");
            foreach (PortNode child in this.Children.OrderBy((x) => x.DeviceNode.LocationInfo))
            {
                sb.Append(child.ToHtml(indent + htmlTab));
            }

            return sb.ToString();
        }
    }
}
