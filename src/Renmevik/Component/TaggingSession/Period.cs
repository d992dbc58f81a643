/*
 * Holds one period of a game, with its id, metadata and cue range, and gives a text dump from
 * ToString.
 */
namespace Renmevik.Component.TaggingSession
{
    class Period : IPeriod
    {
        public IPeriodId PeriodId { get; internal set; }
        public IMetadata Metadata { get; internal set; }
        public long CueIn { get; internal set; }
        public long CueOut { get; internal set; }

        public override string ToString()
        {
            // PeriodId must be non-null here; DataConversion.FromGrpc(rpcPeriod) always sets one,
            // though its fields may be null.
            string output = string.Format("== Period ==\nId:{0} in {1}\nRange: {2} --> {3}\n", this.PeriodId.Id, this.PeriodId.ParentGameId, CueIn, CueOut);

            if (this.Metadata != null)
            {
                output += "Metadata:\n";
                output += Metadata.ToString();
            }

            return output;
        }
    }
}
