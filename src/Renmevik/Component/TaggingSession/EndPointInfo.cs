/*
 * One address a server listens on, typed with this namespace's interface enum.
 */
namespace Renmevik.Component.TaggingSession
{
    public class EndPointInfo
    {
        public string IPAddress { get; set; }

        public string Name { get; set; }

        public NetworkInterfaceType NetworkInterfaceType { get; set; }
    }
}
