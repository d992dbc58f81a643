/*
 * One participant of a session, as listed to other clients.
 */
namespace Renmevik.Component.TaggingSession
{
    public interface ISessionClient
    {
        string PublicId { get; }

        string Name { get; }

        bool IsSubscribed { get;  }

        ActivityReport Activity { get; }
    }
}
