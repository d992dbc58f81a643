/*
 * Writes a diagnostic report of the machine's network interfaces and their addresses through a
 * static ILogger. ShowNetworkInterfaces walks every adapter and writes its identity, type and IP
 * versions. It then calls ShowIPAddresses for the adapter's DNS, anycast, multicast and unicast
 * addresses, and adds adapter settings for non-loopback ones. Every line goes through Log as an
 * info message, so nothing is written until Logger is assigned.
 */
using Grpc.Core;
using System;
using System.Net.NetworkInformation;

namespace Renmevik.Component.TaggingSession.Implementations
{
    internal class NetworkAdapterInfo
    {
        /// <summary>
        /// Shared by all calls. When it is null, Log still formats each message and then drops it.
        /// </summary>
        public static ILogger Logger;
        public static void Log(string format, params object[] args)
        {
            // string.Format throws FormatException if the format has unbalanced braces or an index
            // beyond args. Values that may hold braces are therefore passed as arguments rather
            // than as the format.
            var msg = string.Format(format, args);
            Logger?.LogInfo(msg);
        }

        /// <summary>
        /// Each address collection is null-checked and skipped when null. A blank line follows the
        /// anycast, multicast and unicast groups, but not the DNS group.
        /// </summary>
        public static void ShowIPAddresses(IPInterfaceProperties adapterProperties)
        {
            var dnsServers = adapterProperties.DnsAddresses;
            if (dnsServers != null)
            {
                foreach (var dns in dnsServers)
                {
                    Log("  DNS Servers ............................. : {0}", dns.ToString());
                }
            }

            var anycastAddresses = adapterProperties.AnycastAddresses;
            if (anycastAddresses != null)
            {
                foreach (var any in anycastAddresses)
                {
                    // The Transient and DNS-eligible flags print as words or as empty strings, so
                    // an address with neither flag ends in two spaces.
                    Log("  Anycast Address .......................... : {0} {1} {2}",
                        any.Address,
                        any.IsTransient ? "Transient" : "",
                        any.IsDnsEligible ? "DNS Eligible" : "");
                }
                Log("\n");
            }

            var multicastAddresses = adapterProperties.MulticastAddresses;
            if (multicastAddresses != null)
            {
                foreach (var multi in multicastAddresses)
                {
                    Log("  Multicast Address ....................... : {0} {1} {2}",
                        multi.Address,
                        multi.IsTransient ? "Transient" : "",
                        multi.IsDnsEligible ? "DNS Eligible" : "");
                }
                Log("\n");
            }

            var unicastAddresses = adapterProperties.UnicastAddresses;
            if (unicastAddresses != null)
            {
                // Long date and time pattern, rendered in the current culture.
                var fmt = "dddd, MMMM dd, yyyy  hh:mm:ss tt";
                foreach (var uni in unicastAddresses)
                {
                    Log("  Unicast Address ......................... : {0}", uni.Address);
                    Log("     Prefix Origin ........................ : {0}", uni.PrefixOrigin);
                    Log("     Suffix Origin ........................ : {0}", uni.SuffixOrigin);
                    Log("     Duplicate Address Detection .......... : {0}", uni.DuplicateAddressDetectionState);

                    // Lifetimes are second counts from now: a valid lifetime of 3600 prints the
                    // local time one hour from now.
                    var tempTime = DateTime.UtcNow + TimeSpan.FromSeconds(uni.AddressValidLifetime);
                    tempTime = tempTime.ToLocalTime();
                    Log("     Valid Life Time ...................... : {0}", tempTime.ToString(fmt, System.Globalization.CultureInfo.CurrentCulture));

                    tempTime = DateTime.UtcNow + TimeSpan.FromSeconds(uni.AddressPreferredLifetime);
                    tempTime = tempTime.ToLocalTime();
                    Log("     Preferred life time .................. : {0}", tempTime.ToString(fmt, System.Globalization.CultureInfo.CurrentCulture));

                    tempTime = DateTime.UtcNow + TimeSpan.FromSeconds(uni.DhcpLeaseLifetime);
                    tempTime = tempTime.ToLocalTime();
                    Log("     DHCP Leased Life Time ................ : {0}", tempTime.ToString(fmt, System.Globalization.CultureInfo.CurrentCulture));
                }
                Log("\n");
            }
        }

        /// <summary>
        /// Reads the host properties and the adapter list once, then reports each adapter in array
        /// order.
        /// </summary>
        public static void ShowNetworkInterfaces()
        {
            IPGlobalProperties computerProperties = IPGlobalProperties.GetIPGlobalProperties();
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();

            Log("Interface information for {0}.{1}     ",
                    computerProperties.HostName, computerProperties.DomainName);
            // With no adapters, only the host line and this message are written.
            if (nics == null || nics.Length < 1)
            {
                Log("  No network interfaces found.");
                return;
            }

            Log("  Number of interfaces .................... : {0}", nics.Length);
            foreach (NetworkInterface adapter in nics)
            {
                IPInterfaceProperties properties = adapter.GetIPProperties();
                Log("\n");
                // Passed as an argument so that braces in the description are not read as format
                // items.
                Log("{0}", adapter.Description);
                // An underline of '=' as long as the description, so a 6-character description
                // gets six '='.
                Log(String.Empty.PadLeft(adapter.Description.Length, '='));
                Log("  Interface type .......................... : {0}", adapter.NetworkInterfaceType);
                // PhysicalAddress.ToString gives the hex bytes with no separators.
                Log("  Physical Address ........................ : {0}",
                           adapter.GetPhysicalAddress().ToString());
                Log("  Operational status ...................... : {0}",
                    adapter.OperationalStatus);

                // Ends as "IPv4", "IPv6", "IPv4 IPv6", or empty when the adapter supports neither.
                string versions = "";

                if (adapter.Supports(NetworkInterfaceComponent.IPv4))
                {
                    versions = "IPv4";
                }
                if (adapter.Supports(NetworkInterfaceComponent.IPv6))
                {
                    if (versions.Length > 0)
                    {
                        versions += " ";
                    }
                    versions += "IPv6";
                }
                Log("  IP version .............................. : {0}", versions);
                // Addresses are printed for every adapter, loopback included, because this runs
                // before the loopback check.
                ShowIPAddresses(properties);

                // Fully qualified because this namespace's own NetworkInterfaceType enum, declared
                // in the enclosing namespace, would otherwise be found first.
                if (adapter.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Loopback)
                {
                    continue;
                }

                Log("  DNS suffix .............................. : {0}", properties.DnsSuffix);

                if (adapter.Supports(NetworkInterfaceComponent.IPv4))
                {
                    // Only read for adapters that report IPv4 support.
                    IPv4InterfaceProperties ipv4 = properties.GetIPv4Properties();
                    Log("  MTU...................................... : {0}", ipv4.Mtu);
                    if (ipv4.UsesWins)
                    {
                        var count = properties.WinsServersAddresses.Count;
                    }
                }

                Log("  DNS enabled ............................. : {0}", properties.IsDnsEnabled);
                Log("  Dynamically configured DNS .............. : {0}",
                    properties.IsDynamicDnsEnabled);
                Log("  Receive Only ............................ : {0}",
                    adapter.IsReceiveOnly);
                Log("  Multicast ............................... : {0}",
                    adapter.SupportsMulticast);
                Log("\n");
            }
        }

    }
}
