/*
 * Holds one game as converted from its rpc message: its id, metadata, cue range and periods, with
 * internal setters so only this assembly fills it. ToString builds a multi-line text dump and
 * skips null metadata, a null period list and null period entries.
 */
using System;
using System.Collections.Generic;

namespace Renmevik.Component.TaggingSession
{
    class Game : IGame
    {
        public string Id { get; internal set; }
        public IMetadata Metadata { get; internal set; }
        public long CueIn { get; internal set; }
        public long CueOut { get; internal set; }
        public List<IPeriod> Periods { get; internal set; }

        public override string ToString()
        {
            string output = string.Format("== Game ==\n Id:{0}\n Range: {1} --> {2}\n", Id, CueIn, CueOut);

            if (Metadata != null)
            {
                output += "Metadata:\n";
                output += Metadata.ToString();
            }

            if (Periods != null)
            {
                output += "Periods:\n";
                foreach (var period in Periods)
                {
                    output += period?.ToString();
                }
            }

            return output;
        }
    }
}
