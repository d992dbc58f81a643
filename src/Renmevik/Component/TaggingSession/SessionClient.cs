/*
 * Participant record built from id, name and subscription flag. Activity starts as None, the zero
 * value, and only this assembly can change it.
 */
namespace Renmevik.Component.TaggingSession
{
    internal class SessionClient : ISessionClient
    {
        public SessionClient(string id, string name, bool subscribed)
        {
            PublicId = id;
            Name = name;
            IsSubscribed = subscribed;
        }

        public string PublicId { get; private set; }

        public string Name { get; private set; }

        public bool IsSubscribed { get; private set; }

        public ActivityReport Activity { get; internal set; }
    }
}
