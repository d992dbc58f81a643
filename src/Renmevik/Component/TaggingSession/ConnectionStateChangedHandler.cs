/*
 * Raised with the client whose connection state changed and its new state.
 */
namespace Renmevik.Component.TaggingSession
{
    public delegate void ConnectionStateChangedHandler(ITaggingSessionClient sender, ConnectionState state);
}
