/*
 * Interface kinds this namespace reports in EndPointInfo; Ethernet is 0.
 */
namespace Renmevik.Component.TaggingSession
{
    public enum NetworkInterfaceType
    {
        Ethernet = 0,
        Wireless = 1,
        Loopback = 2,
        Other = 3
    }
}
