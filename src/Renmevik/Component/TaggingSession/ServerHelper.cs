/*
 * Finds out which local IPv4 endpoints have a tagging-session server listening on a given port.
 * GetServerStateAsync lists the interfaces that are up, keeps those matching the requested address
 * and probes each one in turn: optionally a plain TCP connect first, then a full broker connect
 * and disconnect with a five-second limit. Endpoints that pass the probe are returned in a
 * ServerState, and if none pass a not-running state is returned. The static Logger and CheckPort
 * properties are shared by all calls; Logger may stay null, in which case nothing is logged.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace Renmevik.Component.TaggingSession
{
    /// <summary>
    /// Static methods used for server checking.
    /// </summary>
    public static class ServerHelper
    {
        /// <summary>
        /// Joins address and port as "address:port", e.g. "host" and 8080 give "host:8080".
        /// </summary>
        public static string GetEndPoint(string ipAddress, int port)
        {
            return string.Format("{0}:{1}", ipAddress, port);
        }

        private static bool IsPortOccupied(string ipAddress, int port)
        {
            // This is a blocking connect; any exception, including a refusal or an unreachable
            // host, counts as not occupied, and the client is disposed either way.
            using (var client = new System.Net.Sockets.TcpClient())
            {
                try
                {
                    client.Connect(ipAddress, port);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }


        public static Task<bool> IsPortOccupiedAsync(string ipAddress, int port)
        {
            var tcs = new TaskCompletionSource<bool>();
            // Runs the blocking check on the thread pool and passes its return value out through
            // the completion source.
            Task.Run(() => {
                var result = IsPortOccupied(ipAddress, port);
                tcs.SetResult(result);

            });
            return tcs.Task;
        }

        /// <summary>
        /// public interface used to log information.
        /// </summary>
        public static ILogger Logger { get; set; }

        /// <summary>
        /// public parameter used to indicate if the port should be checked.
        /// </summary>
        public static bool CheckPort { get; set; }

        static ServerHelper()
        {
            // Port pre-checks are on unless a caller turns them off, and GetServerStateAsync
            // passes this value to every probe.
            CheckPort = true;
        }

        public static List<EndPointInfo> GetLocalEndPointInfos()
        {
            var output = new List<EndPointInfo>();
            try
            {
                foreach (var networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Interfaces that are not up are skipped; on the rest, each IPv4 unicast
                    // address becomes one entry, so an interface with two IPv4 addresses gives two
                    // entries.
                    if (networkInterface.OperationalStatus == OperationalStatus.Up)
                    {
                    foreach (
                        UnicastIPAddressInformation ip in networkInterface.GetIPProperties().UnicastAddresses)
                    {
                        // only IP v4 addresses are taken
                            if (ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                            {
                                string ipAddressRepresentation = ip.Address.ToString();

                                var info = new EndPointInfo()
                                {
                                    IPAddress = ipAddressRepresentation,
                                    Name = networkInterface.Name,
                                    NetworkInterfaceType = GetNetworkInterfaceType(networkInterface.NetworkInterfaceType)
                                };

                                output.Add(info);
                            }
                    }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while enumerating is logged and the entries gathered so far are
                // returned, so the result may be partial or empty but is not null.
                Logger?.LogError(string.Format("GetLocalEndPointInfos FAILED ex={0}", ex));
            }

            return output;
        }

        public static async Task<bool> IsServerRunningAsync(string ipAddress, int port)
        {
            // A new broker is created for each probe and given the shared Logger.
            ITaggingSessionBroker broker = new TaggingSessionBroker();
            broker.Logger = Logger;
            try
            {

                var endPoint = GetEndPoint(ipAddress, port);
                Logger?.LogInfo(string.Format("***************** IsServerRunning before ConnectAsync {0}", endPoint));
                // The connect is cancelled after 5000 ms; a timeout or any other connect failure
                // lands in the outer catch and returns false.
                using (var cts = new System.Threading.CancellationTokenSource(5000))
                {
                    await broker.ConnectAsync(endPoint, cts.Token);
                }

                Logger?.LogInfo(string.Format("***************** IsServerRunning before DisconnectAsync {0}", endPoint));
                // A failed disconnect is only logged, because reaching this point already means
                // the connect succeeded, so the result stays true.
                try
                {
                    await broker.DisconnectAsync(default(System.Threading.CancellationToken));
                    Logger?.LogInfo(string.Format("***************** IsServerRunning after DisconnectAsync {0}", endPoint));
                }
                catch (Exception exInner)
                {
                    Logger?.LogInfo(string.Format("***************** IsServerRunning inner catch {0}", exInner));
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger?.LogInfo(string.Format("***************** IsServerRunning outer catch {0}", ex));

                return false;
            }
        }


        // <summary>
        // public interface used to determine if a sever is running indicated by the ip and port
        // for example a TCP client is run and used in effect to "ping" the port before making a connection.
        // </summary>
        public static async Task<bool> IsServerRunningAsync(string ipAddress, int port, bool checkPort)
        {
            // check the port
            if (checkPort)
            {
                // we check the port first because IsServerRunning in its current form - can take a very long time to 
                // return if the port is not occupied.

                var portInUseResult = await IsPortOccupiedAsync(ipAddress, port);

                if (!portInUseResult)
                {
                    return false;
                }
            }

            // When the port check is off, or once the port has answered, the broker probe decides
            // the result.
            var result = await IsServerRunningAsync(ipAddress, port);

            // a bit redundant - but just here for code comprehension
            if (result == true)
                return true;
            else
                return false;
        }

        public static async Task<ServerState> GetServerStateAsync(string ipAddress, int port)
        {
            var infos = GetLocalEndPointInfos();

            var runningEndPointInfos = new List<EndPointInfo>();
            foreach (var endPointInfo in infos)
            {
                // A null or empty ipAddress probes every local IPv4 endpoint; otherwise only
                // entries with an equal address string are probed, so an address not found on a
                // local interface is never probed and yields the not-running state.
                if (string.IsNullOrEmpty(ipAddress) || endPointInfo.IPAddress == ipAddress)
                {
                    // Probes run one after another, so each endpoint that does not answer can add
                    // up to the broker's five-second limit to the total wait.
                    if (await IsServerRunningAsync(endPointInfo.IPAddress, port, ServerHelper.CheckPort))
                    {
                        runningEndPointInfos.Add(endPointInfo);
                    }
                }
            }

            if (runningEndPointInfos.Count > 0)
            {
                return new ServerState(port, runningEndPointInfos);
            }
            else
            {
                return ServerState.CreateServerNotRunningState();
            }
        }

        private static NetworkInterfaceType GetNetworkInterfaceType(System.Net.NetworkInformation.NetworkInterfaceType t)
        {
            // Folds the framework's interface types into the component's coarser enum: the
            // Ethernet variants become Ethernet, Wireless80211 becomes Wireless, Loopback stays
            // Loopback, and every other type becomes Other.
            switch (t)
            {
                case System.Net.NetworkInformation.NetworkInterfaceType.Ethernet:
                case System.Net.NetworkInformation.NetworkInterfaceType.Ethernet3Megabit:
                case System.Net.NetworkInformation.NetworkInterfaceType.FastEthernetT:
                case System.Net.NetworkInformation.NetworkInterfaceType.FastEthernetFx:
                case System.Net.NetworkInformation.NetworkInterfaceType.GigabitEthernet:

                    return NetworkInterfaceType.Ethernet;

                case System.Net.NetworkInformation.NetworkInterfaceType.Wireless80211:
                    return NetworkInterfaceType.Wireless;

                case System.Net.NetworkInformation.NetworkInterfaceType.Loopback:
                    return NetworkInterfaceType.Loopback;

                default:
                    return NetworkInterfaceType.Other;
            }
        }
    }
}
