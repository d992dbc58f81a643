/*
 * Contract for hosting the session service on an address and port; TaggingSessionEmbeddedServer
 * implements it.
 */
using System.Threading.Tasks;

namespace Renmevik.Component.TaggingSession
{
    public interface ITaggingSessionServer
    {
        Task StartServerAsync(string ipAddress, int port, TaggingSessionInformation defaultSessionInformation);

        Task StopServerAsync();

        Task<ServerState> GetServerStateAsync(string ipAddress, int port);

        ILogger Logger { get; set; }
    }

}
