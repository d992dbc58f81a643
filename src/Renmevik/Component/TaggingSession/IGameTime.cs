/*
 * A stored game time: its id, count direction, recorded time points, frequency and current state.
 */
using System;
using System.Collections.Generic;

namespace Renmevik.Component.TaggingSession
{
    public interface IGameTime
    {
        string Id { get; }

        GameTimeType Type { get; }

        List<IGameTimePoint> GameTimePoints { get; }

        long Frequency { get; }

        GameTimeState State { get; }
    }
}
