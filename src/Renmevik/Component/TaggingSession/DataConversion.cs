/*
 * Translates between the component's tagging-session model objects (events, metadata, period ids,
 * periods, games, game times and activity reports) and the rpc message types of the
 * TaggingSessionService contract, with one ToGrpc/FromGrpc overload pair per type. Composite types
 * are converted by calling the overloads for their parts, so a game converts its metadata and each
 * of its periods, and a game time converts each of its points. Every timestamp passes through a
 * caller-supplied delegate, toServerTime outbound and toLocalTime inbound, so the class holds no
 * clock state and the caller decides the mapping. The enum conversions fall back to a default
 * value for unmatched input.
 */
using System;
using System.Collections.Generic;
using TaggingSessionService;

namespace Renmevik.Component.TaggingSession
{
    class DataConversion
    {
        internal static rpcTaggingEventInformation ToGrpc(EventDescription eventDescription, Func<long, long> toServerTime)
        {
            // A null event yields an empty message rather than null, so the caller always gets a
            // message object.
            if (eventDescription == null)
            {
                return new rpcTaggingEventInformation();
            }

            // Null strings become empty strings so no message field is set to null; CueIn and
            // CueOut are mapped to the server clock by the delegate, e.g. a delegate adding 500
            // turns a local CueIn of 1000 into 1500.
            var rpcEventInformation = new rpcTaggingEventInformation()
            {
                Label = eventDescription.Label ?? string.Empty,
                Description = eventDescription.Description ?? string.Empty,
                Color = eventDescription.Color ?? string.Empty,
                CueIn = toServerTime(eventDescription.CueIn),
                CueOut = toServerTime(eventDescription.CueOut)
            };

            // Each inner keyword list becomes one rpcKeywordList entry in the same order; a null
            // or empty outer list adds nothing.
            if (eventDescription.Keywords != null && eventDescription.Keywords.Count > 0)
            {
                    foreach (var keywordList in eventDescription.Keywords)
                {
                    var rpcKeywordList = new rpcKeywordList(keywordList);
                    rpcEventInformation.Keywords.Add(rpcKeywordList);
                }
            }

            return rpcEventInformation;
        }

        internal static EventDescription FromGrpc(rpcTaggingEventInformation rpcEventInformation, Func<long, long> toLocalTime)
        {
            // Unlike ToGrpc, a null message maps to null rather than to an empty object.
            if (rpcEventInformation == null)
            {
                return null;
            }

            var eventDescription = new EventDescription()
            {
                Label = rpcEventInformation.Label,
                Description = rpcEventInformation.Description,
                Color = rpcEventInformation.Color,
                CueIn = toLocalTime(rpcEventInformation.CueIn),
                CueOut = toLocalTime(rpcEventInformation.CueOut)
            };

            // Keywords is assigned only when the message has at least one list; otherwise it keeps
            // whatever EventDescription starts with.
            if (rpcEventInformation.Keywords != null && rpcEventInformation.Keywords.Count > 0)
            {
                eventDescription.Keywords = new List<List<string>>();
                foreach (var rpcKeyWordList in rpcEventInformation.Keywords)
                {
                    // Each inner list is copied into a new List<string>, so the model does not
                    // share the message's collection.
                    var keywordList = new List<string>(rpcKeyWordList.List);
                    eventDescription.Keywords.Add(keywordList);
                }
            }

            return eventDescription;
        }

        #region Periods

        /// <summary>
        /// There is no null check, so periodId must be non-null.
        /// </summary>
        internal static rpcPeriodId ToGrpc(IPeriodId periodId)
        {
            return new rpcPeriodId() { Id = periodId.Id, ParentGameId = periodId.ParentGameId };
        }

        internal static IPeriodId FromGrpc(rpcPeriodId rpcPeriodId)
        {
            // If either Id or ParentGameId equals the matching field of rpcPeriodId.Invalid, the
            // id is treated as absent and null is returned; both fields must differ for a PeriodId
            // to be built.
            if (rpcPeriodId.Id == rpcPeriodId.Invalid.Id || rpcPeriodId.ParentGameId == rpcPeriodId.Invalid.ParentGameId)
            {
                return null;
            }

            return new PeriodId()
            {
                Id = rpcPeriodId.Id,
                ParentGameId = rpcPeriodId.ParentGameId
            };
        }

        #endregion Periods

        #region Metadata

        internal static rpcMetadata ToGrpc(IMetadata metadata)
        {
            // Same pattern as the event conversion: null metadata yields an empty message, and
            // null strings become empty.
            if (metadata == null)
            {
                return new rpcMetadata();
            }

            var output = new rpcMetadata()
            {
                Label = metadata.Label ?? String.Empty,
                Description = metadata.Description ?? String.Empty
            };

            if (metadata.Keywords != null && metadata.Keywords.Count > 0)
            {
                foreach (var keywordList in metadata.Keywords)
                {
                    var rpcKeywordList = new rpcKeywordList(keywordList);
                    output.Keywords.Add(rpcKeywordList);
                }
            }

            return output;
        }

        internal static IMetadata FromGrpc(rpcMetadata rpcMetadata)
        {
            if (rpcMetadata == null)
            {
                return null;
            }

            var output = new Metadata()
            {
                Label = rpcMetadata.Label,
                Description = rpcMetadata.Description,
            };

            // Keywords is assigned only when at least one list is present, and each inner list is
            // copied.
            if (rpcMetadata.Keywords != null && rpcMetadata.Keywords.Count > 0)
            {
                output.Keywords = new List<List<string>>();
                foreach (var keywordList in rpcMetadata.Keywords)
                {
                    var rpcKeywordList = new List<string>(keywordList.List);
                    output.Keywords.Add(rpcKeywordList);
                }
            }

            return output;
        }

        #endregion Metadata

        #region Periods
        internal static rpcPeriod ToGrpc(IPeriod period, Func<long, long> toServerTime)
        {
            // A null period gives an empty rpcPeriod; otherwise period.PeriodId must be non-null,
            // because its fields are read directly here rather than through the IPeriodId
            // overload.
            if (period == null)
            {
                return new rpcPeriod();
            }
            // Metadata goes through its own overload, so a null Metadata becomes an empty message.
            return new rpcPeriod()
            {
                Id = new rpcPeriodId()
                {
                    Id = period.PeriodId.Id,
                    ParentGameId = period.PeriodId.ParentGameId,
                },
                Metadata = DataConversion.ToGrpc(period.Metadata),
                CueIn = toServerTime(period.CueIn),
                CueOut = toServerTime(period.CueOut)
            };
        }

        internal static IPeriod FromGrpc(rpcPeriod rpcPeriod, Func<long, long> toLocalTime)
        {
            if (rpcPeriod == null)
            {
                return null;
            }
            // The Invalid check of the rpcPeriodId overload is not applied here: a PeriodId object
            // is always created, and a missing Id message leaves both of its fields null through
            // the ?. operator.
            return new Period()
            {
                PeriodId = new PeriodId()
                {
                    Id = rpcPeriod.Id?.Id,
                    ParentGameId = rpcPeriod.Id?.ParentGameId,
                },
                Metadata = DataConversion.FromGrpc(rpcPeriod.Metadata),
                    CueIn = toLocalTime(rpcPeriod.CueIn),
                    CueOut = toLocalTime(rpcPeriod.CueOut)
            };
        }

        #endregion Periods

        #region Games

        internal static rpcGame ToGrpc(IGame game, Func<long, long> toServerTime)
        {
            // game must be non-null, and each period is converted with the same toServerTime
            // delegate, so all cue values share one clock mapping.
            var output = new rpcGame()
            {
                Id = game.Id,
                Metadata = DataConversion.ToGrpc(game.Metadata),
                CueIn = toServerTime(game.CueIn),
                CueOut = toServerTime(game.CueOut),
            };

            if (game.Periods != null && game.Periods.Count > 0)
            {
                foreach (var period in game.Periods)
                {
                    output.Periods.Add(ToGrpc(period, toServerTime));
                }
            }

            return output;
        }

        internal static IGame FromGrpc(rpcGame rpcGame, Func<long, long>  toLocalTime)
        {
            // rpcGame must be non-null; Metadata comes back null when the message has none, and
            // Periods stays null when there are no periods, since Game does not initialize it.
            var output = new Game()
            {
                Id = rpcGame.Id,
                Metadata = DataConversion.FromGrpc(rpcGame.Metadata),
                CueIn = toLocalTime(rpcGame.CueIn),
                CueOut = toLocalTime(rpcGame.CueOut)
            };

            if (rpcGame.Periods != null && rpcGame.Periods.Count > 0)
            {
                output.Periods = new List<IPeriod>();

                foreach (var rpcPeriod in rpcGame.Periods)
                {
                    // A null entry would convert to null and still be added, so positions in the
                    // list match the message.
                    output.Periods.Add(FromGrpc(rpcPeriod, toLocalTime));
                }
            }

            return output;
        }

        #endregion Games

        #region Game Time

        internal static rpcGameTimeType ToGrpc(GameTimeType gameTimeType)
        {
            // Any value other than CountDown maps to CountUp, and the reverse conversion below
            // works the same way.
            return gameTimeType == GameTimeType.CountDown ? rpcGameTimeType.CountDown : rpcGameTimeType.CountUp;
        }

        internal static GameTimeType FromGrpc(rpcGameTimeType rpcgameTimeType)
        {
            return rpcgameTimeType == rpcGameTimeType.CountDown ? GameTimeType.CountDown : GameTimeType.CountUp;
        }

        /// <summary>
        /// Each state maps to the rpc value of the same name; an unmatched value falls back to
        /// Started, as it does in the reverse conversion.
        /// </summary>
        internal static rpcGameTimeState ToGrpc(GameTimeState gameTimeState)
        {
            if (gameTimeState == GameTimeState.Started)
            {
                return rpcGameTimeState.Started;
            }
            else if (gameTimeState == GameTimeState.Paused)
            {
                return rpcGameTimeState.Paused;
            }
            else if (gameTimeState == GameTimeState.Resumed)
            {
                return rpcGameTimeState.Resumed;
            }
            else if (gameTimeState == GameTimeState.Stopped)
            {
                return rpcGameTimeState.Stopped;
            }

            // no match
            return rpcGameTimeState.Started;
        }

        internal static GameTimeState FromGrpc(rpcGameTimeState rpcgameTimeState)
        {
            if (rpcgameTimeState == rpcGameTimeState.Started)
            {
                return GameTimeState.Started;
            }
            else if (rpcgameTimeState == rpcGameTimeState.Paused)
            {
                return GameTimeState.Paused;
            }
            else if (rpcgameTimeState == rpcGameTimeState.Resumed)
            {
                return GameTimeState.Resumed;
            }
            else if (rpcgameTimeState == rpcGameTimeState.Stopped)
            {
                return GameTimeState.Stopped;
            }

            // no match
            return GameTimeState.Started;
        }

        internal static rpcGameTimePoint ToGrpc(IGameTimePoint gameTimePoint, Func<long,long> toServerTime)
        {
            // Only the wall-clock Time is mapped to the server clock, while GameTime is copied
            // unchanged, e.g. (1000, 42) with a +500 delegate becomes (1500, 42).
            return new rpcGameTimePoint(toServerTime(gameTimePoint.Time), gameTimePoint.GameTime);
        }

        internal static IGameTimePoint FromGrpc(rpcGameTimePoint rpcgameTimePoint, Func<long, long> toLocalTime)
        {
            return new GameTimePoint(toLocalTime(rpcgameTimePoint.Time), rpcgameTimePoint.GameTime);
        }

        /// <summary>
        /// gameTime must be non-null; Id, Frequency and both enums are copied, and a null
        /// GameTimePoints list yields a message with no points.
        /// </summary>
        internal static rpcGameTime ToGrpc(IGameTime gameTime, Func<long, long> toServerTime)
        {
            var output = new rpcGameTime()
            {
                Id = gameTime.Id,
                Type = DataConversion.ToGrpc(gameTime.Type),
                Frequency = gameTime.Frequency,
                State = DataConversion.ToGrpc(gameTime.State),
            };

            if (gameTime.GameTimePoints == null)
            {
                return output;
            }

            foreach (var gameTimePoint in gameTime.GameTimePoints)
            {
                output.GameTimePoints.Add(DataConversion.ToGrpc(gameTimePoint, toServerTime));
            }

            return output;
        }

        /// <summary>
        /// Points are added to the list the GameTime constructor creates, so the result's
        /// GameTimePoints is non-null even when the message carries none.
        /// </summary>
        internal static IGameTime FromGrpc(rpcGameTime rpcgameTime, Func<long,long> toLocalTime)
        {
            var output = new GameTime()
            {
                Id = rpcgameTime.Id,
                Type = DataConversion.FromGrpc(rpcgameTime.Type),
                Frequency = rpcgameTime.Frequency,
                State = DataConversion.FromGrpc(rpcgameTime.State)
            };

            if (rpcgameTime.GameTimePoints == null)
            {
                return output;
            }

            foreach (var rpcGameTimePoint in rpcgameTime.GameTimePoints)
            {
                output.GameTimePoints.Add(DataConversion.FromGrpc(rpcGameTimePoint, toLocalTime));
            }

            return output;
        }
        #endregion Game Time

        #region Activity


        /// <summary>
        /// Outbound, unmatched values map to ActivityUnknown, but inbound, ActivityUnknown and any
        /// unmatched value map to None, so ActivityUnknown does not survive a round trip as a
        /// separate value.
        /// </summary>
        internal static rpcActivityReport ToGrpc(ActivityReport activity)
        {
            if (activity == ActivityReport.None)
            {
                return rpcActivityReport.None;
            }

            if (activity == ActivityReport.Listening)
            {
                return rpcActivityReport.Listening; 
            }

            if (activity == ActivityReport.Watching)
            {
                return rpcActivityReport.Watching;
            }

            if (activity == ActivityReport.Recording)
            {
                return rpcActivityReport.Recording;
            }

            return rpcActivityReport.ActivityUnknown;
        }

        internal static ActivityReport FromGrpc(rpcActivityReport rpcActivity)
        {
            if (rpcActivity == rpcActivityReport.None)
            {
                return ActivityReport.None;
            }

            if (rpcActivity == rpcActivityReport.Listening)
            {
                return ActivityReport.Listening;
            }

            if (rpcActivity == rpcActivityReport.Watching)
            {
                return ActivityReport.Watching;
            }

            if (rpcActivity == rpcActivityReport.Recording)
            {
                return ActivityReport.Recording;
            }

            return ActivityReport.None;
        }

        #endregion //Activity
    }
}
