/*
 * Snapshot of the service on a port: the port and the endpoints it answers on. It counts as
 * running only when there is at least one endpoint.
 */
using System.Collections.Generic;

namespace Renmevik.Component.TaggingSession
{
    public class ServerState
    {
        public static ServerState CreateServerNotRunningState()
        {
            return new ServerState();
        }

        /// <summary>
        /// Port 0 and null endpoints, so IsRunning is false; CreateServerNotRunningState returns a
        /// new one on each call.
        /// </summary>
        public ServerState()
        {
            Port = 0;
            EndPointInfos = null;
        }

        public ServerState(int port, List<EndPointInfo> endPointInfos)
        {
            Port = port;
            EndPointInfos = endPointInfos;
        }
        public int Port { get; private set; }

        public List<EndPointInfo> EndPointInfos { get; private set; }

        public bool IsRunning { get { return EndPointInfos != null && EndPointInfos.Count > 0; } }
    }
}
