/*
 * Model types for a game clock: GameTimePoint pairs a wall-clock Time with a GameTime value, and
 * GameTime holds the clock's id, count direction, frequency, state and list of points. The
 * GameTime constructor creates an empty point list so points can be appended straight away, as
 * DataConversion.FromGrpc does.
 */
using System;
using System.Collections.Generic;

namespace Renmevik.Component.TaggingSession
{
    class GameTimePoint : IGameTimePoint
    {
        internal GameTimePoint(long time, long gameTime)
        {
            this.Time = time;
            this.GameTime = gameTime;
        }

        public override string ToString()
        {
            // Renders as "Time:GameTime", e.g. a time of 1500 and a game time of 42 give
            // "1500:42".
            return string.Format("{0}:{1}", this.Time, this.GameTime);
        }

        public long Time { get; internal set;  }
        public long GameTime { get; internal set; }
    }

    class GameTime : IGameTime
    {
        internal GameTime()
        {
            GameTimePoints = new List<IGameTimePoint>();
        }

        public string Id { get; internal set; }
        public GameTimeType Type { get; internal set; }
        public List<IGameTimePoint> GameTimePoints { get; internal set; }
        public long Frequency { get; internal set; }
        public GameTimeState State { get; internal set; }

        public override string ToString()
        {
            string output = string.Format("=== Game Time ===\n Id: {0}\n Type:{1}\n Frequency:{2}\n State:{3}\n",
                this.Id, this.Type, this.Frequency, this.State);

            output += string.Format(" Time points:\n");
            if (GameTimePoints != null)
            {
                foreach (var timePoint in GameTimePoints)
                {
                    output += string.Format(" {0}\n", timePoint.ToString());
                }
            }
            return output;
        }
    }
}
