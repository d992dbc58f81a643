/*
 * Tagging event data exchanged through ITaggingEventHandler: label, text, color, cue span and
 * keyword groups.
 */
using System.Collections.Generic;

namespace Renmevik.Component.TaggingSession
{
    public class EventDescription
    {

        public string Label { get; set; }

        public string Description { get; set; }

        public string Color { get; set; }

        public long CueIn { get; set; }

        public long CueOut { get; set; }

        public List<List<string>> Keywords { get; set; }

        public override string ToString()
        {
            // Only Label and the cues appear; the other fields are left out.
            return $"Name: {Label}\n CueIn: {CueIn}\n CueOut: {CueOut}";
        }

    }
}
