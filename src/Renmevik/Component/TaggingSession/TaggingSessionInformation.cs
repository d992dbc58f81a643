/*
 * Plain holder for a tagging session's id, title and description, all settable.
 */
namespace Renmevik.Component.TaggingSession
{
    public class TaggingSessionInformation
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
    }
}
