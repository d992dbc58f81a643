using System;
using System.Threading.Tasks;
using Grpc.Core;

namespace TaggingSessionService
{
    /// <summary>
    /// Client proxy tracking shutdown state
    /// </summary>
    public class TaggingSessionClientProxy : rpcTaggingSessionService.rpcTaggingSessionServiceClient
    {
        /// <summary>
        /// Initializes a new instance of the TaggingSessionClientProxy class which wraps the given channel
        /// </summary>
        /// <param name="channel"></param>
        public TaggingSessionClientProxy(Channel channel) : base(channel)
        {
            m_channel = channel;
        }

        /// <summary>
        /// Returns true if shutdown is needed, false otherwise.
        /// </summary>
        public bool CanShutdown
        {
            get
            {
                // Only Ready and Idle count; a channel that is connecting, failing or already shut
                // down reports false.
                return m_channel != null &&
                    (m_channel.State == ChannelState.Ready || m_channel.State == ChannelState.Idle);
            }
        }

        /// <summary>
        /// Informs proxy user of the service channel shutdown
        /// </summary>
        /// <returns></returns>
        public async Task ShutdownAsync()
        {
            // Every exception is swallowed, so callers never see a failure, and m_channel stays
            // set if a shutdown call threw.
            try
            {
                if (m_channel == null)
                    return;

                ChannelState chanState = m_channel.State;

                //wait for channel to terminate to close
                if (chanState == ChannelState.Shutdown)
                {
                    // A channel that is already shut down is only forgotten.
                    m_channel = null;
                    return;
                }
                else if (chanState == ChannelState.Ready) //issue orderly shutdown
                {
                    await m_channel.ShutdownAsync();
                    m_channel = null;
                    return;
                }
                else if (chanState == ChannelState.Idle)
                {
                    await m_channel.ShutdownAsync();
                    m_channel = null;
                    return;
                }

                //wait up to two seconds for channel to transition
                bool waitResult = await m_channel.TryWaitForStateChangedAsync(chanState, System.DateTime.UtcNow.AddSeconds(2.0));

                // After a state change within two seconds the method runs again on the new state,
                // with no limit on how many times; on timeout the channel is shut down as it is.
                if (waitResult)
                    await ShutdownAsync();
                else
                {
                    await m_channel.ShutdownAsync();
                    m_channel = null;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Channel for which proxy shutdown is tracked
        /// </summary>
        private Channel m_channel = null;

    }
}
