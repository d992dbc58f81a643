/*
 * Label, description and keyword groups attached to games and periods.
 */
using System.Collections.Generic;

namespace Renmevik.Component.TaggingSession
{
    public interface IMetadata
    {
        string Label { get; }

        string Description { get; }

        List<List<string>> Keywords { get; }
    }
}
