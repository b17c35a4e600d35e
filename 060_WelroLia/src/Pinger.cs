/*
 * Sends ICMP echo probes to a given host, or to the first IPv4 default gateway of an active wired
 * interface, and holds the outcome of a network test as result metadata. PingDefaultGateway takes
 * an address from GetDefaultGateways and passes it to PingHost. PingHost retries until one reply
 * succeeds, then returns that reply, the last reply, or null. PingTest2MetaData derives ToolError
 * from IsTestPassed, IsCancelled and ErrorNumber. Result reads IsCancelled and ToolError, and
 * CeementResult adds Result to the test-name code and renders the sum as hex. IPStatusDescription
 * maps IPStatus values to descriptive text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Stateless static helpers: every method builds its own Ping and PingOptions per call, so
    /// calls share no state and can run in any order.
    /// </summary>
    internal class Pinger
    {
        /// <summary>
        /// Read-only lookup from an IPStatus to a sentence describing it, keyed by the enum value,
        /// so a reply's Status can be turned into text with TryGetValue or the indexer. The indexer
        /// throws KeyNotFoundException for a status not listed here.
        /// </summary>
        public static readonly Dictionary<System.Net.NetworkInformation.IPStatus, string> IPStatusDescription = new Dictionary<IPStatus, string>
        {
            {
                System.Net.NetworkInformation.IPStatus.Unknown,
                "The ICMP echo request failed for an unknown reason."
            },
            {
                System.Net.NetworkInformation.IPStatus.Success,
                "The ICMP echo request succeeded; an ICMP echo reply was received. When you get this status code, the other System.Net.NetworkInformation.PingReply properties contain valid data."
            },
            {
                System.Net.NetworkInformation.IPStatus.DestinationNetworkUnreachable,
                "The ICMP echo request failed because the network that contains the destination computer is not reachable."
            },
            {
                System.Net.NetworkInformation.IPStatus.DestinationHostUnreachable,
                "The ICMP echo request failed because the destination computer is not reachable."
            },
            {
                System.Net.NetworkInformation.IPStatus.DestinationProhibited,
                "The ICMP echo request failed because the destination computer that is specified in an ICMP echo message is not reachable, because it does not support the packet's protocol. This value applies only to IPv4. This value is described in IETF RFC 1812 as Communication Administratively Prohibited."
            },
            {
                System.Net.NetworkInformation.IPStatus.DestinationPortUnreachable,
                "The ICMP echo request failed because the port on the destination computer is not available."
            },
            {
                System.Net.NetworkInformation.IPStatus.NoResources,
                "The ICMP echo request failed because of insufficient network resources."
            },
            {
                System.Net.NetworkInformation.IPStatus.BadOption,
                "The ICMP echo request failed because it contains an invalid option."
            },
            {
                System.Net.NetworkInformation.IPStatus.HardwareError,
                "The ICMP echo request failed because of a hardware error."
            },
            {
                System.Net.NetworkInformation.IPStatus.PacketTooBig,
                "The ICMP echo request failed because the packet containing the request is larger than the maximum transmission unit (MTU) of a node (router or gateway) located between the source and destination. The MTU defines the maximum size of a transmittable packet."
            },
            {
                System.Net.NetworkInformation.IPStatus.TimedOut,
                "The ICMP echo Reply was not received within the allotted time. The default time allowed for replies is 5 seconds. You can change this value using the Overload:System.Net.NetworkInformation.Ping.Send or Overload:System.Net.NetworkInformation.Ping.SendAsync methods that take a timeout parameter."
            },
            {
                System.Net.NetworkInformation.IPStatus.BadRoute,
                "The ICMP echo request failed because there is no valid route between the source and destination computers."
            },
            {
                System.Net.NetworkInformation.IPStatus.TtlExpired,
                "The ICMP echo request failed because its Time to Live (TTL) value reached zero, causing the forwarding node (router or gateway) to discard the packet."
            },
            {
                System.Net.NetworkInformation.IPStatus.TtlReassemblyTimeExceeded,
                "The ICMP echo request failed because the packet was divided into fragments for transmission and all of the fragments were not received within the time allotted for reassembly. RFC 2460 specifies 60 seconds as the time limit within which all packet fragments must be received."
            },
            {
                System.Net.NetworkInformation.IPStatus.ParameterProblem,
                "The ICMP echo request failed because a node (router or gateway) encountered problems while processing the packet header. This is the status if, for example, the header contains invalid field data or an unrecognized option."
            },
            {
                System.Net.NetworkInformation.IPStatus.SourceQuench,
                "The ICMP echo request failed because the packet was discarded. This occurs when the source computer's output queue has insufficient storage space, or when packets arrive at the destination too quickly to be processed."
            },
            {
                System.Net.NetworkInformation.IPStatus.BadDestination,
                "The ICMP echo request failed because the destination IP address cannot receive ICMP echo requests or should never appear in the destination address field of any IP datagram. For example, calling Overload:System.Net.NetworkInformation.Ping.Send and specifying IP address \"000.0.0.0\" returns this status."
            },
            {
                System.Net.NetworkInformation.IPStatus.DestinationUnreachable,
                "The ICMP echo request failed because the destination computer that is specified in an ICMP echo message is not reachable; the exact cause of problem is unknown."
            },
            {
                System.Net.NetworkInformation.IPStatus.TimeExceeded,
                "The ICMP echo request failed because its Time to Live (TTL) value reached zero, causing the forwarding node (router or gateway) to discard the packet."
            },
            {
                System.Net.NetworkInformation.IPStatus.BadHeader,
                "The ICMP echo request failed because the header is invalid."
            },
            {
                System.Net.NetworkInformation.IPStatus.UnrecognizedNextHeader,
                "The ICMP echo request failed because the Next Header field does not contain a recognized value. The Next Header field indicates the extension header type (if present) or the protocol above the IP layer, for example, TCP or UDP."
            },
            {
                System.Net.NetworkInformation.IPStatus.IcmpError,
                "The ICMP echo request failed because of an ICMP protocol error."
            },
            {
                System.Net.NetworkInformation.IPStatus.DestinationScopeMismatch,
                "The ICMP echo request failed because the source address and destination address that are specified in an ICMP echo message are not in the same scope. This is typically caused by a router forwarding a packet using an interface that is outside the scope of the source address. Address scopes (link-local, site-local, and global scope) determine where on the network an address is valid."
            }
        };

        /// <summary>
        /// Pings only the first gateway the query yields, so the result depends on interface
        /// enumeration order. When no wired IPv4 gateway exists, FirstOrDefault gives null and
        /// PingHost returns null without sending anything.
        /// </summary>
        public static System.Net.NetworkInformation.PingReply PingDefaultGateway(int timeoutMilliseconds, int retries = 1)
        {
            return PingHost(Pinger.GetDefaultGateways().FirstOrDefault<IPAddress>(), timeoutMilliseconds, retries);
        }
        /// <summary>
        /// Returns null for a null address, for retries of zero or less (the loop never runs), or
        /// when the first Send throws. Otherwise it returns the first Success reply or, if none
        /// succeeds, the reply from the final attempt. Example: with retries 3 and statuses
        /// TimedOut, TimedOut, Success, three probes are sent and the third reply is returned. If
        /// all three time out, the third TimedOut reply is returned.
        /// </summary>
        public static System.Net.NetworkInformation.PingReply PingHost(System.Net.IPAddress iPAddress, int timeoutMilliseconds, int retries = 1)
        {
            if (iPAddress == null)
            {
                return null;
            }
            System.Net.NetworkInformation.PingReply pingReply = null;
            try
            {
                // DontFragment means a probe larger than a hop's MTU comes back as PacketTooBig
                // instead of being split. TTL 128 bounds how many routers the probe may cross
                // before TtlExpired.
                System.Net.NetworkInformation.PingOptions options = new System.Net.NetworkInformation.PingOptions
                {
                    Ttl = 128,
                    DontFragment = true
                };
                string s = "Network Diagnostics Ping Probe";
                // ASCII encoding of this 30-character string gives a 30-byte echo payload, well
                // under typical MTUs, so DontFragment does not affect it on ordinary links.
                byte[] bytes = Encoding.ASCII.GetBytes(s);
                using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping())
                {
                    // Attempts run back to back on one Ping instance with no delay between them.
                    // Each attempt can wait up to timeoutMilliseconds, so the worst case is
                    // roughly retries times the timeout.
                    for (int i = 0; i < retries; i++)
                    {
                        pingReply = ping.Send(iPAddress, timeoutMilliseconds, bytes, options);
                        if (pingReply.Status == System.Net.NetworkInformation.IPStatus.Success)
                        {
                            return pingReply;
                        }
                    }
                }

            }
            catch
            {
            }
            return pingReply;
        }

        /// <summary>
        /// Same retry and return rules as the IPAddress overload, but Send receives a string. That
        /// string may be a dotted address or a host name for Ping to resolve. A name that cannot be
        /// resolved makes Send throw, which the catch turns into a null result. Null or empty input
        /// returns null before any Ping is created.
        /// </summary>
        public static System.Net.NetworkInformation.PingReply PingHost(string iPAddress, int timeoutMilliseconds, int retries = 1)
        {
            if (string.IsNullOrEmpty(iPAddress))
            {
                return null;
            }
            System.Net.NetworkInformation.PingReply pingReply = null;
            try
            {
                System.Net.NetworkInformation.PingOptions options = new System.Net.NetworkInformation.PingOptions
                {
                    Ttl = 128,
                    DontFragment = true
                };
                string s = "Network Diagnostics Ping Probe";
                byte[] bytes = Encoding.ASCII.GetBytes(s);
                using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping())
                {
                    for (int i = 0; i < retries; i++)
                    {
                        pingReply = ping.Send(iPAddress, timeoutMilliseconds, bytes, options);
                        if (pingReply.Status == System.Net.NetworkInformation.IPStatus.Success)
                        {
                            return pingReply;
                        }
                    }
                }

            }
            catch
            {
            }
            return pingReply;
        }

        /// <summary>
        /// Deferred LINQ query: nothing is read from the adapters until it is enumerated, and each
        /// enumeration re-queries them. It keeps interfaces that are Up and of an Ethernet type, so
        /// wireless and loopback adapters are never searched. It then flattens their gateway lists
        /// and yields addresses in interface order, duplicates included.
        /// </summary>
        public static IEnumerable<System.Net.IPAddress> GetDefaultGateways()
        {
            return from a in (from n in NetworkInterface.GetAllNetworkInterfaces()
                              where n.OperationalStatus == OperationalStatus.Up
                              where n.NetworkInterfaceType == NetworkInterfaceType.Ethernet || 
                              n.NetworkInterfaceType == NetworkInterfaceType.Ethernet3Megabit || 
                              n.NetworkInterfaceType == NetworkInterfaceType.FastEthernetFx ||
                              n.NetworkInterfaceType == NetworkInterfaceType.FastEthernetT ||
                              n.NetworkInterfaceType == NetworkInterfaceType.GigabitEthernet
                              from g in n.GetIPProperties()?.GatewayAddresses
                              select (g != null) ? g.Address : null)
                   where a != null
                   where Array.FindIndex<byte>(a.GetAddressBytes(), (byte b) => b != 0) >= 0
                   where a.AddressFamily == AddressFamily.InterNetwork
            select a;
        }
    }
    /// <summary>
    /// Result record for the network test. Callers set IsTestPassed and ErrorNumber, and
    /// IsCancelled comes from the ResultMetaData base. The getters below combine these on each
    /// read; nothing is cached.
    /// </summary>
    public class PingTest2MetaData:ResultMetaData
    {
        public PingTest2MetaData() { this.TestName = ToolName.NetworkTest; }
        public bool IsTestPassed { get; set; } = false;
        public enum ToolName
        {
            /// <summary>
            /// 0xF00 is 3840. CeementResult adds this base to the Result value, so the result code
            /// sits in the low bits of the sum.
            /// </summary>
            NetworkTest = 0xF00,
        }

        /// <summary>
        /// Internal setter, so only this assembly can record an error code. The default of 0 means
        /// a test that is neither passed nor cancelled still reports Passed until a nonzero code is
        /// set.
        /// </summary>
        public int ErrorNumber { get; internal set; } = 0;
        public override bool ForceCancelToPass { get; set; } = false;

        /// <summary>
        /// Gives test result in enum ETestResult
        /// </summary>
        protected virtual ETestResult  Result
        {
            // Cancellation takes precedence over ToolError. Because ToolError is 0 whenever
            // IsTestPassed or IsCancelled is true, Failed requires IsTestPassed false, IsCancelled
            // false and a nonzero ErrorNumber.
            get
            {
                if (IsCancelled == true)
                    return ETestResult.Cancelled;
                else if (this.ToolError == 0)
                    return ETestResult.Passed;
                else
                    return ETestResult.Failed;
            }
        }
                
        [CeementAttribute("d31")]
        public string CeementResult
        {
            get
            {
                // Any TestName other than NetworkTest (possible only through a cast, since the
                // enum has one member) yields an empty string rather than a code.
                if( this.TestName != ToolName.NetworkTest)
                    return "";
                // Format "x" gives lowercase hex with no prefix or padding. Example: if Result
                // converts to 2, the sum is 0xF00 + 2 = 3842, returned as "f02".
                return (Convert.ToInt32(this.Result) + Convert.ToInt32(this.TestName)).ToString("x");
            }
        }
        public ToolName TestName { get; internal set; } = ToolName.NetworkTest;

        /// <summary>
        /// Checks IsTestPassed first, so a passed test reports 0 even if ErrorNumber holds a stale
        /// nonzero value. A cancelled test also reports 0, and only the remaining case exposes
        /// ErrorNumber.
        /// </summary>
        public override int ToolError
        {
            get
            {
                if (IsTestPassed)
                {
                    return 0;
                }
                else
                {
                    return IsCancelled ? 0 : (ErrorNumber);
                }
            }
        }
    }
}
