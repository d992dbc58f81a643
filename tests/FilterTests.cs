/*
 * Drives the service's filter calls through the raw gRPC proxy instead of the client library.
 * JoinNewSessionAsync creates a fresh session and registers two participants; the registration
 * tokens it returns go into every later request. The first test subscribes the second token to the
 * notification stream and waits there for the filter the first token adds. The second test shows
 * that an unknown filter id comes back as a gRPC InvalidArgument status. Each test calls
 * ShutdownAsync on the proxy in finally, so a failed assertion does not leave the channel open.
 */
using System.Threading;
using System.Threading.Tasks;
using Grpc.Core;
using Renmevik.Component.TaggingSession;
using TaggingSessionService;
using Xunit;

namespace TaggingSession.Tests
{
    /// <summary>
    /// Filters are the service's alone: another program reaches them through TaggingSessionClientProxy.
    /// </summary>
    public class FilterTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture m_host;

        public FilterTests(ServerFixture host)
        {
            m_host = host;
        }

        [Fact]
        public async Task AddedFilterIsStoredAndNotifiedToTheOtherSubscribers()
        {
            var (proxy, first, second) = await JoinNewSessionAsync();
            try
            {
                // The using declaration disposes the streaming call when the try block ends.
                using var subscription = proxy.SubscribeToSession(second);
                // The token cancels after TestHost.Timeout, so no MoveNext can wait forever for a
                // notification.
                using var cancellation = new CancellationTokenSource(TestHost.Timeout);
                var notifications = subscription.ResponseStream;
                // The stream must open with a Connected notification. It is read before the filter
                // is added, so the add happens only after the stream has answered.
                Assert.True(await notifications.MoveNext(cancellation.Token));
                Assert.Equal(rpcSessionNotification.NotificationOneofCase.Connected, notifications.Current.NotificationCase);
                var information = new rpcFilterInformation();
                information.Keywords.Add("team", "home");

                var filterId = await proxy.AddFilterAsync(new rpcAddFilterRequest { RegistrationToken = first.Value, FilterInformation = information });

                // Notifications of other kinds may arrive before FilterAdded and are skipped, but
                // each read must still succeed.
                do
                {
                    Assert.True(await notifications.MoveNext(cancellation.Token));
                }
                while (notifications.Current.NotificationCase != rpcSessionNotification.NotificationOneofCase.FilterAdded);
                Assert.Equal(filterId.Value, notifications.Current.FilterAdded.Filter.Id);
                // Protobuf messages compare by value, so this checks that the whole information
                // arrived unchanged, keyword map included.
                Assert.Equal(information, notifications.Current.FilterAdded.Filter.FilterInformation);
                // The second participant reads a filter the first one added, so filters belong to
                // the session and not to one registration.
                var filter = await proxy.GetFilterAsync(new rpcIdentifyFilterRequest { RegistrationToken = second.Value, FilterId = filterId });
                Assert.Equal("home", filter.FilterInformation.Keywords["team"]);
                Assert.Contains((await proxy.GetFiltersAsync(second)).Filters, f => f.Id == filterId.Value);
            }
            finally
            {
                await proxy.ShutdownAsync();
            }
        }

        [Fact]
        public async Task UnknownFilterIdIsAnInvalidArgument()
        {
            var (proxy, first, _) = await JoinNewSessionAsync();
            try
            {
                var request = new rpcIdentifyFilterRequest { RegistrationToken = first.Value, FilterId = new rpcFilterId { Value = "no such filter" } };
                // Over gRPC the failure surfaces as an RpcException from the call's ResponseAsync.
                var exception = await Assert.ThrowsAsync<RpcException>(() => proxy.GetFilterAsync(request).ResponseAsync);
                Assert.Equal(StatusCode.InvalidArgument, exception.StatusCode);
            }
            finally
            {
                await proxy.ShutdownAsync();
            }
        }

        private async Task<(TaggingSessionClientProxy, rpcRegistrationToken, rpcRegistrationToken)> JoinNewSessionAsync()
        {
            var broker = await m_host.ConnectBrokerAsync();
            var sessionId = await broker.CreateTaggingSessionAsync(new TaggingSessionInformation { Title = "filters" });
            var proxy = new TaggingSessionClientProxy(new Channel(m_host.EndPoint, ChannelCredentials.Insecure));
            var first = await proxy.JoinSessionAsync(new rpcRegistrationRequest { SessionId = sessionId, ClientInformation = new rpcClientInformation("alice", TaggingSessionServiceImp.Version) });
            // Both joins go through the same proxy and channel; only the returned tokens tell the
            // two participants apart.
            var second = await proxy.JoinSessionAsync(new rpcRegistrationRequest { SessionId = sessionId, ClientInformation = new rpcClientInformation("bob", TaggingSessionServiceImp.Version) });
            return (proxy, first, second);
        }
    }
}
