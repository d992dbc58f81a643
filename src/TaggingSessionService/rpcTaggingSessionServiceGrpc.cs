/*
 * Declares the client and server plumbing for the remote service named
 * TaggingSessionService.rpcTaggingSessionService, using the Grpc.Core and Google.Protobuf
 * libraries. Static marshallers turn each message type into protobuf bytes and back, and static
 * Method descriptors pair a method name and call type with its two marshallers. The abstract base
 * class, the client class and the two BindService methods all reuse those same descriptors, so a
 * client call and a server handler meet only when service name, method name and marshallers agree.
 * The sole link between calls visible here is by type: an identifier or token one method returns
 * is the request type of others.
 */
#pragma warning disable 0414, 1591
#region Designer generated code

using grpc = global::Grpc.Core;

namespace TaggingSessionService {
  public static partial class rpcTaggingSessionService
  {
    /// <summary>
    /// Service part of every method path; gRPC builds a full method name as "/" + service + "/" +
    /// method, so IsReachable travels as
    /// "/TaggingSessionService.rpcTaggingSessionService/IsReachable". Client and server must carry
    /// the identical string, or calls land on no handler and end with Unimplemented.
    /// </summary>
    static readonly string __ServiceName = "TaggingSessionService.rpcTaggingSessionService";

    /// <summary>
    /// Each marshaller pairs a serializer (MessageExtensions.ToByteArray, the protobuf binary
    /// encoding) with a deserializer (the type's Parser.ParseFrom on a byte array), and one
    /// instance is shared by every method that sends or receives that type. These fields must stay
    /// above the Method fields: C# runs static initializers in text order, so a Method declared
    /// earlier would capture a null marshaller. This one serves rpcEmpty, the request of
    /// IsReachable and GetAvailableTaggingSessions and the reply of sixteen methods, from
    /// IsReachable through CorrectGameTime.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcEmpty> __Marshaller_TaggingSessionService_rpcEmpty = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcEmpty.Parser.ParseFrom);
    /// <summary>
    /// rpcSessionInformation is carried only as the request of CreateTaggingSession.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcSessionInformation> __Marshaller_TaggingSessionService_rpcSessionInformation = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcSessionInformation.Parser.ParseFrom);
    /// <summary>
    /// rpcSessionId is the reply of CreateTaggingSession and the request of CloseTaggingSession, so
    /// the value one returns is the kind the other consumes.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcSessionId> __Marshaller_TaggingSessionService_rpcSessionId = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcSessionId.Parser.ParseFrom);
    /// <summary>
    /// rpcTaggingSessions travels only as the reply of GetAvailableTaggingSessions.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcTaggingSessions> __Marshaller_TaggingSessionService_rpcTaggingSessions = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcTaggingSessions.Parser.ParseFrom);
    /// <summary>
    /// rpcSubscriptionToken is the request of both SubscribeToService and UnsubscribeFromService,
    /// so a caller passes the same type to open and to close a service subscription.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcSubscriptionToken> __Marshaller_TaggingSessionService_rpcSubscriptionToken = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcSubscriptionToken.Parser.ParseFrom);
    /// <summary>
    /// rpcServiceNotification is the item type written onto the server stream of
    /// SubscribeToService; each streamed item is encoded separately with this marshaller.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcServiceNotification> __Marshaller_TaggingSessionService_rpcServiceNotification = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcServiceNotification.Parser.ParseFrom);
    /// <summary>
    /// rpcRegistrationRequest is the request of JoinSession and of no other method.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcRegistrationRequest> __Marshaller_TaggingSessionService_rpcRegistrationRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcRegistrationRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcRegistrationToken is the reply of JoinSession and the request of nine methods:
    /// LeaveSession, GetSessionClients, SubscribeToSession, UnsubscribeFromSession, GetSessionTime,
    /// GetRunningGameId, GetRunningPeriodId, GetCurrentGameTimeId and GetFilters. Changing this
    /// type's schema therefore touches every one of those calls at once.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcRegistrationToken> __Marshaller_TaggingSessionService_rpcRegistrationToken = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcRegistrationToken.Parser.ParseFrom);
    /// <summary>
    /// rpcReportActivityRequest is carried only as the request of ReportActivity.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcReportActivityRequest> __Marshaller_TaggingSessionService_rpcReportActivityRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcReportActivityRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcSessionClients is the reply of GetSessionClients only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcSessionClients> __Marshaller_TaggingSessionService_rpcSessionClients = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcSessionClients.Parser.ParseFrom);
    /// <summary>
    /// rpcSessionNotification is the item type streamed back by SubscribeToSession.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcSessionNotification> __Marshaller_TaggingSessionService_rpcSessionNotification = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcSessionNotification.Parser.ParseFrom);
    /// <summary>
    /// rpcSessionTime is the reply of GetSessionTime only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcSessionTime> __Marshaller_TaggingSessionService_rpcSessionTime = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcSessionTime.Parser.ParseFrom);
    /// <summary>
    /// rpcAddEventRequest is the request of AddTaggingEvent only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcAddEventRequest> __Marshaller_TaggingSessionService_rpcAddEventRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcAddEventRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcTaggingEventId is the reply of AddTaggingEvent; no method in this service takes it
    /// directly as a request.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcTaggingEventId> __Marshaller_TaggingSessionService_rpcTaggingEventId = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcTaggingEventId.Parser.ParseFrom);
    /// <summary>
    /// rpcIdentifyEventRequest is shared by RemoveTaggingEvent and GetTaggingEvent as their request
    /// type.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcIdentifyEventRequest> __Marshaller_TaggingSessionService_rpcIdentifyEventRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcIdentifyEventRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcUpdateEventRequest is the request of UpdateTaggingEvent only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcUpdateEventRequest> __Marshaller_TaggingSessionService_rpcUpdateEventRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcUpdateEventRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcTaggingEvent is both the single reply of GetTaggingEvent and the item type streamed by
    /// GetTaggingEvents, so both paths decode events with this one marshaller.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcTaggingEvent> __Marshaller_TaggingSessionService_rpcTaggingEvent = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcTaggingEvent.Parser.ParseFrom);
    /// <summary>
    /// rpcGetEventsRequest is the request that opens the GetTaggingEvents stream.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcGetEventsRequest> __Marshaller_TaggingSessionService_rpcGetEventsRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcGetEventsRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcInitiateGameRequest is the request of InitiateGame only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcInitiateGameRequest> __Marshaller_TaggingSessionService_rpcInitiateGameRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcInitiateGameRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcGameId is returned by both InitiateGame and GetRunningGameId.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcGameId> __Marshaller_TaggingSessionService_rpcGameId = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcGameId.Parser.ParseFrom);
    /// <summary>
    /// rpcEndGameRequest is the request of EndGame only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcEndGameRequest> __Marshaller_TaggingSessionService_rpcEndGameRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcEndGameRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcAnnotateGameRequest is the request of AnnotateGame only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcAnnotateGameRequest> __Marshaller_TaggingSessionService_rpcAnnotateGameRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcAnnotateGameRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcGetGameRequest is the request of GetGame only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcGetGameRequest> __Marshaller_TaggingSessionService_rpcGetGameRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcGetGameRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcGame is the reply of GetGame only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcGame> __Marshaller_TaggingSessionService_rpcGame = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcGame.Parser.ParseFrom);
    /// <summary>
    /// rpcInitiatePeriodRequest is the request of InitiatePeriod only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcInitiatePeriodRequest> __Marshaller_TaggingSessionService_rpcInitiatePeriodRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcInitiatePeriodRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcPeriodId is returned by both InitiatePeriod and GetRunningPeriodId.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcPeriodId> __Marshaller_TaggingSessionService_rpcPeriodId = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcPeriodId.Parser.ParseFrom);
    /// <summary>
    /// rpcEndPeriodRequest is the request of EndPeriod only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcEndPeriodRequest> __Marshaller_TaggingSessionService_rpcEndPeriodRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcEndPeriodRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcAnnotatePeriodRequest is the request of AnnotatePeriod only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcAnnotatePeriodRequest> __Marshaller_TaggingSessionService_rpcAnnotatePeriodRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcAnnotatePeriodRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcGetPeriodRequest is the request of GetPeriod only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcGetPeriodRequest> __Marshaller_TaggingSessionService_rpcGetPeriodRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcGetPeriodRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcPeriod is the reply of GetPeriod only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcPeriod> __Marshaller_TaggingSessionService_rpcPeriod = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcPeriod.Parser.ParseFrom);
    /// <summary>
    /// rpcStartGameTimeRequest is the request of StartGameTime only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcStartGameTimeRequest> __Marshaller_TaggingSessionService_rpcStartGameTimeRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcStartGameTimeRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcGameTimeId is returned by both StartGameTime and GetCurrentGameTimeId.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcGameTimeId> __Marshaller_TaggingSessionService_rpcGameTimeId = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcGameTimeId.Parser.ParseFrom);
    /// <summary>
    /// rpcPauseGameTimeRequest is the request of PauseGameTime only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcPauseGameTimeRequest> __Marshaller_TaggingSessionService_rpcPauseGameTimeRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcPauseGameTimeRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcResumeGameTimeRequest is the request of ResumeGameTime only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcResumeGameTimeRequest> __Marshaller_TaggingSessionService_rpcResumeGameTimeRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcResumeGameTimeRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcStopGameTimeRequest is the request of StopGameTime only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcStopGameTimeRequest> __Marshaller_TaggingSessionService_rpcStopGameTimeRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcStopGameTimeRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcCorrectGameTimeRequest is the request of CorrectGameTime only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcCorrectGameTimeRequest> __Marshaller_TaggingSessionService_rpcCorrectGameTimeRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcCorrectGameTimeRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcGetGameTimeRequest is the request of GetGameTime only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcGetGameTimeRequest> __Marshaller_TaggingSessionService_rpcGetGameTimeRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcGetGameTimeRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcGameTime is the reply of GetGameTime only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcGameTime> __Marshaller_TaggingSessionService_rpcGameTime = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcGameTime.Parser.ParseFrom);
    /// <summary>
    /// rpcAddFilterRequest is the request of AddFilter only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcAddFilterRequest> __Marshaller_TaggingSessionService_rpcAddFilterRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcAddFilterRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcFilterId is the reply of AddFilter; GetFilter takes rpcIdentifyFilterRequest rather than
    /// this type.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcFilterId> __Marshaller_TaggingSessionService_rpcFilterId = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcFilterId.Parser.ParseFrom);
    /// <summary>
    /// rpcIdentifyFilterRequest is the request of GetFilter only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcIdentifyFilterRequest> __Marshaller_TaggingSessionService_rpcIdentifyFilterRequest = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcIdentifyFilterRequest.Parser.ParseFrom);
    /// <summary>
    /// rpcFilter is the reply of GetFilter only.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcFilter> __Marshaller_TaggingSessionService_rpcFilter = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcFilter.Parser.ParseFrom);
    /// <summary>
    /// rpcGetFiltersReply is the reply of GetFilters, which is requested with an
    /// rpcRegistrationToken.
    /// </summary>
    static readonly grpc::Marshaller<global::TaggingSessionService.rpcGetFiltersReply> __Marshaller_TaggingSessionService_rpcGetFiltersReply = grpc::Marshallers.Create(r => global::Google.Protobuf.MessageExtensions.ToByteArray(r), global::TaggingSessionService.rpcGetFiltersReply.Parser.ParseFrom);

    /// <summary>
    /// Each Method descriptor fixes the call type, the service name, the method name and the
    /// request and reply marshallers; the client passes it to the CallInvoker and BindService
    /// passes it to the server, so both sides share one definition. This one is unary with rpcEmpty
    /// in both directions, giving the path
    /// "/TaggingSessionService.rpcTaggingSessionService/IsReachable". Renaming the string changes
    /// the wire path, and a peer still using the old name is answered with Unimplemented.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcEmpty, global::TaggingSessionService.rpcEmpty> __Method_IsReachable = new grpc::Method<global::TaggingSessionService.rpcEmpty, global::TaggingSessionService.rpcEmpty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "IsReachable",
        __Marshaller_TaggingSessionService_rpcEmpty,
        __Marshaller_TaggingSessionService_rpcEmpty);

    /// <summary>
    /// Unary call sending rpcSessionInformation and receiving an rpcSessionId, the same type
    /// CloseTaggingSession later takes.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcSessionInformation, global::TaggingSessionService.rpcSessionId> __Method_CreateTaggingSession = new grpc::Method<global::TaggingSessionService.rpcSessionInformation, global::TaggingSessionService.rpcSessionId>(
        grpc::MethodType.Unary,
        __ServiceName,
        "CreateTaggingSession",
        __Marshaller_TaggingSessionService_rpcSessionInformation,
        __Marshaller_TaggingSessionService_rpcSessionId);

    /// <summary>
    /// Unary call taking the rpcSessionId produced by CreateTaggingSession and replying with
    /// rpcEmpty.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcSessionId, global::TaggingSessionService.rpcEmpty> __Method_CloseTaggingSession = new grpc::Method<global::TaggingSessionService.rpcSessionId, global::TaggingSessionService.rpcEmpty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "CloseTaggingSession",
        __Marshaller_TaggingSessionService_rpcSessionId,
        __Marshaller_TaggingSessionService_rpcEmpty);

    /// <summary>
    /// Unary call with an rpcEmpty request and an rpcTaggingSessions reply.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcEmpty, global::TaggingSessionService.rpcTaggingSessions> __Method_GetAvailableTaggingSessions = new grpc::Method<global::TaggingSessionService.rpcEmpty, global::TaggingSessionService.rpcTaggingSessions>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetAvailableTaggingSessions",
        __Marshaller_TaggingSessionService_rpcEmpty,
        __Marshaller_TaggingSessionService_rpcTaggingSessions);

    /// <summary>
    /// ServerStreaming: one rpcSubscriptionToken goes up, and any number of rpcServiceNotification
    /// items come back until the server's handler finishes or the call is cancelled.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcSubscriptionToken, global::TaggingSessionService.rpcServiceNotification> __Method_SubscribeToService = new grpc::Method<global::TaggingSessionService.rpcSubscriptionToken, global::TaggingSessionService.rpcServiceNotification>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "SubscribeToService",
        __Marshaller_TaggingSessionService_rpcSubscriptionToken,
        __Marshaller_TaggingSessionService_rpcServiceNotification);

    /// <summary>
    /// Unary call that takes the same rpcSubscriptionToken type as SubscribeToService and replies
    /// with rpcEmpty.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcSubscriptionToken, global::TaggingSessionService.rpcEmpty> __Method_UnsubscribeFromService = new grpc::Method<global::TaggingSessionService.rpcSubscriptionToken, global::TaggingSessionService.rpcEmpty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "UnsubscribeFromService",
        __Marshaller_TaggingSessionService_rpcSubscriptionToken,
        __Marshaller_TaggingSessionService_rpcEmpty);

    /// <summary>
    /// Unary call turning an rpcRegistrationRequest into an rpcRegistrationToken, the request type
    /// of nine later methods in this service.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcRegistrationRequest, global::TaggingSessionService.rpcRegistrationToken> __Method_JoinSession = new grpc::Method<global::TaggingSessionService.rpcRegistrationRequest, global::TaggingSessionService.rpcRegistrationToken>(
        grpc::MethodType.Unary,
        __ServiceName,
        "JoinSession",
        __Marshaller_TaggingSessionService_rpcRegistrationRequest,
        __Marshaller_TaggingSessionService_rpcRegistrationToken);

    /// <summary>
    /// Unary call taking an rpcRegistrationToken and returning rpcEmpty.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcEmpty> __Method_LeaveSession = new grpc::Method<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcEmpty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "LeaveSession",
        __Marshaller_TaggingSessionService_rpcRegistrationToken,
        __Marshaller_TaggingSessionService_rpcEmpty);

    /// <summary>
    /// Unary call sending an rpcReportActivityRequest and receiving rpcEmpty.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcReportActivityRequest, global::TaggingSessionService.rpcEmpty> __Method_ReportActivity = new grpc::Method<global::TaggingSessionService.rpcReportActivityRequest, global::TaggingSessionService.rpcEmpty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ReportActivity",
        __Marshaller_TaggingSessionService_rpcReportActivityRequest,
        __Marshaller_TaggingSessionService_rpcEmpty);

    /// <summary>
    /// Unary call that sends an rpcRegistrationToken and gets back rpcSessionClients.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcSessionClients> __Method_GetSessionClients = new grpc::Method<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcSessionClients>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetSessionClients",
        __Marshaller_TaggingSessionService_rpcRegistrationToken,
        __Marshaller_TaggingSessionService_rpcSessionClients);

    /// <summary>
    /// ServerStreaming call opened with an rpcRegistrationToken; the server writes
    /// rpcSessionNotification items for as long as its handler runs.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcSessionNotification> __Method_SubscribeToSession = new grpc::Method<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcSessionNotification>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "SubscribeToSession",
        __Marshaller_TaggingSessionService_rpcRegistrationToken,
        __Marshaller_TaggingSessionService_rpcSessionNotification);

    /// <summary>
    /// Unary call with an rpcRegistrationToken request, the same type used to open
    /// SubscribeToSession, and an rpcEmpty reply.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcEmpty> __Method_UnsubscribeFromSession = new grpc::Method<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcEmpty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "UnsubscribeFromSession",
        __Marshaller_TaggingSessionService_rpcRegistrationToken,
        __Marshaller_TaggingSessionService_rpcEmpty);

    /// <summary>
    /// Unary call sending an rpcRegistrationToken and receiving rpcSessionTime.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcSessionTime> __Method_GetSessionTime = new grpc::Method<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcSessionTime>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetSessionTime",
        __Marshaller_TaggingSessionService_rpcRegistrationToken,
        __Marshaller_TaggingSessionService_rpcSessionTime);

    /// <summary>
    /// Unary call sending an rpcAddEventRequest and receiving an rpcTaggingEventId.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcAddEventRequest, global::TaggingSessionService.rpcTaggingEventId> __Method_AddTaggingEvent = new grpc::Method<global::TaggingSessionService.rpcAddEventRequest, global::TaggingSessionService.rpcTaggingEventId>(
        grpc::MethodType.Unary,
        __ServiceName,
        "AddTaggingEvent",
        __Marshaller_TaggingSessionService_rpcAddEventRequest,
        __Marshaller_TaggingSessionService_rpcTaggingEventId);

    /// <summary>
    /// Unary call with an rpcIdentifyEventRequest request, shared with GetTaggingEvent, and an
    /// rpcEmpty reply.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcIdentifyEventRequest, global::TaggingSessionService.rpcEmpty> __Method_RemoveTaggingEvent = new grpc::Method<global::TaggingSessionService.rpcIdentifyEventRequest, global::TaggingSessionService.rpcEmpty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "RemoveTaggingEvent",
        __Marshaller_TaggingSessionService_rpcIdentifyEventRequest,
        __Marshaller_TaggingSessionService_rpcEmpty);

    /// <summary>
    /// Unary call sending an rpcUpdateEventRequest and receiving rpcEmpty.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcUpdateEventRequest, global::TaggingSessionService.rpcEmpty> __Method_UpdateTaggingEvent = new grpc::Method<global::TaggingSessionService.rpcUpdateEventRequest, global::TaggingSessionService.rpcEmpty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "UpdateTaggingEvent",
        __Marshaller_TaggingSessionService_rpcUpdateEventRequest,
        __Marshaller_TaggingSessionService_rpcEmpty);

    /// <summary>
    /// Unary call that returns a single rpcTaggingEvent for an rpcIdentifyEventRequest.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcIdentifyEventRequest, global::TaggingSessionService.rpcTaggingEvent> __Method_GetTaggingEvent = new grpc::Method<global::TaggingSessionService.rpcIdentifyEventRequest, global::TaggingSessionService.rpcTaggingEvent>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetTaggingEvent",
        __Marshaller_TaggingSessionService_rpcIdentifyEventRequest,
        __Marshaller_TaggingSessionService_rpcTaggingEvent);

    /// <summary>
    /// ServerStreaming counterpart of GetTaggingEvent: one rpcGetEventsRequest yields a stream of
    /// rpcTaggingEvent items rather than a single reply.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcGetEventsRequest, global::TaggingSessionService.rpcTaggingEvent> __Method_GetTaggingEvents = new grpc::Method<global::TaggingSessionService.rpcGetEventsRequest, global::TaggingSessionService.rpcTaggingEvent>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "GetTaggingEvents",
        __Marshaller_TaggingSessionService_rpcGetEventsRequest,
        __Marshaller_TaggingSessionService_rpcTaggingEvent);

    /// <summary>
    /// Unary call from rpcInitiateGameRequest to rpcGameId.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcInitiateGameRequest, global::TaggingSessionService.rpcGameId> __Method_InitiateGame = new grpc::Method<global::TaggingSessionService.rpcInitiateGameRequest, global::TaggingSessionService.rpcGameId>(
        grpc::MethodType.Unary,
        __ServiceName,
        "InitiateGame",
        __Marshaller_TaggingSessionService_rpcInitiateGameRequest,
        __Marshaller_TaggingSessionService_rpcGameId);

    /// <summary>
    /// Unary call sending an rpcEndGameRequest and receiving rpcEmpty.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcEndGameRequest, global::TaggingSessionService.rpcEmpty> __Method_EndGame = new grpc::Method<global::TaggingSessionService.rpcEndGameRequest, global::TaggingSessionService.rpcEmpty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "EndGame",
        __Marshaller_TaggingSessionService_rpcEndGameRequest,
        __Marshaller_TaggingSessionService_rpcEmpty);

    /// <summary>
    /// Unary call sending an rpcAnnotateGameRequest and receiving rpcEmpty.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcAnnotateGameRequest, global::TaggingSessionService.rpcEmpty> __Method_AnnotateGame = new grpc::Method<global::TaggingSessionService.rpcAnnotateGameRequest, global::TaggingSessionService.rpcEmpty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "AnnotateGame",
        __Marshaller_TaggingSessionService_rpcAnnotateGameRequest,
        __Marshaller_TaggingSessionService_rpcEmpty);

    /// <summary>
    /// Unary call returning an rpcGameId, the same reply type as InitiateGame, for an
    /// rpcRegistrationToken.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcGameId> __Method_GetRunningGameId = new grpc::Method<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcGameId>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetRunningGameId",
        __Marshaller_TaggingSessionService_rpcRegistrationToken,
        __Marshaller_TaggingSessionService_rpcGameId);

    /// <summary>
    /// Unary call from rpcGetGameRequest to rpcGame.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcGetGameRequest, global::TaggingSessionService.rpcGame> __Method_GetGame = new grpc::Method<global::TaggingSessionService.rpcGetGameRequest, global::TaggingSessionService.rpcGame>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetGame",
        __Marshaller_TaggingSessionService_rpcGetGameRequest,
        __Marshaller_TaggingSessionService_rpcGame);

    /// <summary>
    /// Unary call from rpcInitiatePeriodRequest to rpcPeriodId.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcInitiatePeriodRequest, global::TaggingSessionService.rpcPeriodId> __Method_InitiatePeriod = new grpc::Method<global::TaggingSessionService.rpcInitiatePeriodRequest, global::TaggingSessionService.rpcPeriodId>(
        grpc::MethodType.Unary,
        __ServiceName,
        "InitiatePeriod",
        __Marshaller_TaggingSessionService_rpcInitiatePeriodRequest,
        __Marshaller_TaggingSessionService_rpcPeriodId);

    /// <summary>
    /// Unary call sending an rpcEndPeriodRequest and receiving rpcEmpty.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcEndPeriodRequest, global::TaggingSessionService.rpcEmpty> __Method_EndPeriod = new grpc::Method<global::TaggingSessionService.rpcEndPeriodRequest, global::TaggingSessionService.rpcEmpty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "EndPeriod",
        __Marshaller_TaggingSessionService_rpcEndPeriodRequest,
        __Marshaller_TaggingSessionService_rpcEmpty);

    /// <summary>
    /// Unary call sending an rpcAnnotatePeriodRequest and receiving rpcEmpty.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcAnnotatePeriodRequest, global::TaggingSessionService.rpcEmpty> __Method_AnnotatePeriod = new grpc::Method<global::TaggingSessionService.rpcAnnotatePeriodRequest, global::TaggingSessionService.rpcEmpty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "AnnotatePeriod",
        __Marshaller_TaggingSessionService_rpcAnnotatePeriodRequest,
        __Marshaller_TaggingSessionService_rpcEmpty);

    /// <summary>
    /// Unary call returning an rpcPeriodId, the reply type InitiatePeriod also uses, for an
    /// rpcRegistrationToken.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcPeriodId> __Method_GetRunningPeriodId = new grpc::Method<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcPeriodId>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetRunningPeriodId",
        __Marshaller_TaggingSessionService_rpcRegistrationToken,
        __Marshaller_TaggingSessionService_rpcPeriodId);

    /// <summary>
    /// Unary call from rpcGetPeriodRequest to rpcPeriod.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcGetPeriodRequest, global::TaggingSessionService.rpcPeriod> __Method_GetPeriod = new grpc::Method<global::TaggingSessionService.rpcGetPeriodRequest, global::TaggingSessionService.rpcPeriod>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetPeriod",
        __Marshaller_TaggingSessionService_rpcGetPeriodRequest,
        __Marshaller_TaggingSessionService_rpcPeriod);

    /// <summary>
    /// Unary call from rpcStartGameTimeRequest to rpcGameTimeId.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcStartGameTimeRequest, global::TaggingSessionService.rpcGameTimeId> __Method_StartGameTime = new grpc::Method<global::TaggingSessionService.rpcStartGameTimeRequest, global::TaggingSessionService.rpcGameTimeId>(
        grpc::MethodType.Unary,
        __ServiceName,
        "StartGameTime",
        __Marshaller_TaggingSessionService_rpcStartGameTimeRequest,
        __Marshaller_TaggingSessionService_rpcGameTimeId);

    /// <summary>
    /// Unary call sending an rpcPauseGameTimeRequest and receiving rpcEmpty.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcPauseGameTimeRequest, global::TaggingSessionService.rpcEmpty> __Method_PauseGameTime = new grpc::Method<global::TaggingSessionService.rpcPauseGameTimeRequest, global::TaggingSessionService.rpcEmpty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "PauseGameTime",
        __Marshaller_TaggingSessionService_rpcPauseGameTimeRequest,
        __Marshaller_TaggingSessionService_rpcEmpty);

    /// <summary>
    /// Unary call sending an rpcResumeGameTimeRequest and receiving rpcEmpty.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcResumeGameTimeRequest, global::TaggingSessionService.rpcEmpty> __Method_ResumeGameTime = new grpc::Method<global::TaggingSessionService.rpcResumeGameTimeRequest, global::TaggingSessionService.rpcEmpty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ResumeGameTime",
        __Marshaller_TaggingSessionService_rpcResumeGameTimeRequest,
        __Marshaller_TaggingSessionService_rpcEmpty);

    /// <summary>
    /// Unary call sending an rpcStopGameTimeRequest and receiving rpcEmpty.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcStopGameTimeRequest, global::TaggingSessionService.rpcEmpty> __Method_StopGameTime = new grpc::Method<global::TaggingSessionService.rpcStopGameTimeRequest, global::TaggingSessionService.rpcEmpty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "StopGameTime",
        __Marshaller_TaggingSessionService_rpcStopGameTimeRequest,
        __Marshaller_TaggingSessionService_rpcEmpty);

    /// <summary>
    /// Unary call sending an rpcCorrectGameTimeRequest and receiving rpcEmpty.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcCorrectGameTimeRequest, global::TaggingSessionService.rpcEmpty> __Method_CorrectGameTime = new grpc::Method<global::TaggingSessionService.rpcCorrectGameTimeRequest, global::TaggingSessionService.rpcEmpty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "CorrectGameTime",
        __Marshaller_TaggingSessionService_rpcCorrectGameTimeRequest,
        __Marshaller_TaggingSessionService_rpcEmpty);

    /// <summary>
    /// Unary call returning an rpcGameTimeId, the same reply type as StartGameTime, for an
    /// rpcRegistrationToken.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcGameTimeId> __Method_GetCurrentGameTimeId = new grpc::Method<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcGameTimeId>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetCurrentGameTimeId",
        __Marshaller_TaggingSessionService_rpcRegistrationToken,
        __Marshaller_TaggingSessionService_rpcGameTimeId);

    /// <summary>
    /// Unary call from rpcGetGameTimeRequest to rpcGameTime.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcGetGameTimeRequest, global::TaggingSessionService.rpcGameTime> __Method_GetGameTime = new grpc::Method<global::TaggingSessionService.rpcGetGameTimeRequest, global::TaggingSessionService.rpcGameTime>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetGameTime",
        __Marshaller_TaggingSessionService_rpcGetGameTimeRequest,
        __Marshaller_TaggingSessionService_rpcGameTime);

    /// <summary>
    /// Unary call from rpcAddFilterRequest to rpcFilterId.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcAddFilterRequest, global::TaggingSessionService.rpcFilterId> __Method_AddFilter = new grpc::Method<global::TaggingSessionService.rpcAddFilterRequest, global::TaggingSessionService.rpcFilterId>(
        grpc::MethodType.Unary,
        __ServiceName,
        "AddFilter",
        __Marshaller_TaggingSessionService_rpcAddFilterRequest,
        __Marshaller_TaggingSessionService_rpcFilterId);

    /// <summary>
    /// Unary call from rpcIdentifyFilterRequest to rpcFilter.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcIdentifyFilterRequest, global::TaggingSessionService.rpcFilter> __Method_GetFilter = new grpc::Method<global::TaggingSessionService.rpcIdentifyFilterRequest, global::TaggingSessionService.rpcFilter>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetFilter",
        __Marshaller_TaggingSessionService_rpcIdentifyFilterRequest,
        __Marshaller_TaggingSessionService_rpcFilter);

    /// <summary>
    /// Last of the method descriptors; a unary call from rpcRegistrationToken to
    /// rpcGetFiltersReply.
    /// </summary>
    static readonly grpc::Method<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcGetFiltersReply> __Method_GetFilters = new grpc::Method<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcGetFiltersReply>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetFilters",
        __Marshaller_TaggingSessionService_rpcRegistrationToken,
        __Marshaller_TaggingSessionService_rpcGetFiltersReply);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Takes the first service listed in the reflection descriptor held by
      // TaggingSessionServiceReflection; the index 0 ties this property to that position, so
      // another service placed ahead of this one would change what it returns.
      get { return global::TaggingSessionService.TaggingSessionServiceReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of rpcTaggingSessionService</summary>
    [grpc::BindServiceMethod(typeof(rpcTaggingSessionService), "BindService")]
    public abstract partial class rpcTaggingSessionServiceBase
    {
      /// <summary>
      /// Server handlers sit in this abstract class; each is virtual and, unless overridden, throws
      /// an RpcException with StatusCode.Unimplemented and an empty detail, which the client sees
      /// as a failed call. A subclass overrides only the methods it serves; an unary override
      /// returns a Task whose result is the reply message.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcEmpty> IsReachable(global::TaggingSessionService.rpcEmpty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for CreateTaggingSession; an override receives the decoded
      /// rpcSessionInformation and must complete its Task with an rpcSessionId.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcSessionId> CreateTaggingSession(global::TaggingSessionService.rpcSessionInformation request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for CloseTaggingSession, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcEmpty> CloseTaggingSession(global::TaggingSessionService.rpcSessionId request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for GetAvailableTaggingSessions, left Unimplemented until a subclass
      /// overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcTaggingSessions> GetAvailableTaggingSessions(global::TaggingSessionService.rpcEmpty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Streaming handler shape: there is no reply value, the override writes
      /// rpcServiceNotification items to responseStream and the stream ends with the status of the
      /// returned Task. IServerStreamWriter accepts one pending write at a time, so writes must be
      /// awaited in sequence.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task SubscribeToService(global::TaggingSessionService.rpcSubscriptionToken request, grpc::IServerStreamWriter<global::TaggingSessionService.rpcServiceNotification> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for UnsubscribeFromService, left Unimplemented until a subclass overrides
      /// it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcEmpty> UnsubscribeFromService(global::TaggingSessionService.rpcSubscriptionToken request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for JoinSession; an override must produce the rpcRegistrationToken that
      /// other calls take.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcRegistrationToken> JoinSession(global::TaggingSessionService.rpcRegistrationRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for LeaveSession, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcEmpty> LeaveSession(global::TaggingSessionService.rpcRegistrationToken request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for ReportActivity, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcEmpty> ReportActivity(global::TaggingSessionService.rpcReportActivityRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for GetSessionClients, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcSessionClients> GetSessionClients(global::TaggingSessionService.rpcRegistrationToken request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Streaming handler for session notifications; like SubscribeToService, the stream stays
      /// open while the returned Task is incomplete, and the client stops receiving when it
      /// finishes or faults.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task SubscribeToSession(global::TaggingSessionService.rpcRegistrationToken request, grpc::IServerStreamWriter<global::TaggingSessionService.rpcSessionNotification> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for UnsubscribeFromSession, left Unimplemented until a subclass overrides
      /// it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcEmpty> UnsubscribeFromSession(global::TaggingSessionService.rpcRegistrationToken request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for GetSessionTime, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcSessionTime> GetSessionTime(global::TaggingSessionService.rpcRegistrationToken request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for AddTaggingEvent, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcTaggingEventId> AddTaggingEvent(global::TaggingSessionService.rpcAddEventRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for RemoveTaggingEvent, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcEmpty> RemoveTaggingEvent(global::TaggingSessionService.rpcIdentifyEventRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for UpdateTaggingEvent, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcEmpty> UpdateTaggingEvent(global::TaggingSessionService.rpcUpdateEventRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for GetTaggingEvent, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcTaggingEvent> GetTaggingEvent(global::TaggingSessionService.rpcIdentifyEventRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Streaming handler for GetTaggingEvents; an override writes each rpcTaggingEvent to
      /// responseStream instead of returning one message.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task GetTaggingEvents(global::TaggingSessionService.rpcGetEventsRequest request, grpc::IServerStreamWriter<global::TaggingSessionService.rpcTaggingEvent> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for InitiateGame, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcGameId> InitiateGame(global::TaggingSessionService.rpcInitiateGameRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for EndGame, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcEmpty> EndGame(global::TaggingSessionService.rpcEndGameRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for AnnotateGame, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcEmpty> AnnotateGame(global::TaggingSessionService.rpcAnnotateGameRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for GetRunningGameId, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcGameId> GetRunningGameId(global::TaggingSessionService.rpcRegistrationToken request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for GetGame, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcGame> GetGame(global::TaggingSessionService.rpcGetGameRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for InitiatePeriod, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcPeriodId> InitiatePeriod(global::TaggingSessionService.rpcInitiatePeriodRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for EndPeriod, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcEmpty> EndPeriod(global::TaggingSessionService.rpcEndPeriodRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for AnnotatePeriod, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcEmpty> AnnotatePeriod(global::TaggingSessionService.rpcAnnotatePeriodRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for GetRunningPeriodId, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcPeriodId> GetRunningPeriodId(global::TaggingSessionService.rpcRegistrationToken request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for GetPeriod, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcPeriod> GetPeriod(global::TaggingSessionService.rpcGetPeriodRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for StartGameTime, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcGameTimeId> StartGameTime(global::TaggingSessionService.rpcStartGameTimeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for PauseGameTime, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcEmpty> PauseGameTime(global::TaggingSessionService.rpcPauseGameTimeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for ResumeGameTime, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcEmpty> ResumeGameTime(global::TaggingSessionService.rpcResumeGameTimeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for StopGameTime, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcEmpty> StopGameTime(global::TaggingSessionService.rpcStopGameTimeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for CorrectGameTime, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcEmpty> CorrectGameTime(global::TaggingSessionService.rpcCorrectGameTimeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for GetCurrentGameTimeId, left Unimplemented until a subclass overrides
      /// it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcGameTimeId> GetCurrentGameTimeId(global::TaggingSessionService.rpcRegistrationToken request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for GetGameTime, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcGameTime> GetGameTime(global::TaggingSessionService.rpcGetGameTimeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for AddFilter, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcFilterId> AddFilter(global::TaggingSessionService.rpcAddFilterRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for GetFilter, left Unimplemented until a subclass overrides it.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcFilter> GetFilter(global::TaggingSessionService.rpcIdentifyFilterRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default handler for GetFilters, the last of the base class; unoverridden, it throws
      /// Unimplemented like the rest.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::TaggingSessionService.rpcGetFiltersReply> GetFilters(global::TaggingSessionService.rpcRegistrationToken request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for rpcTaggingSessionService</summary>
    public partial class rpcTaggingSessionServiceClient : grpc::ClientBase<rpcTaggingSessionServiceClient>
    {
      /// <summary>Creates a new client for rpcTaggingSessionService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public rpcTaggingSessionServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for rpcTaggingSessionService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public rpcTaggingSessionServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected rpcTaggingSessionServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected rpcTaggingSessionServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Each remote method gets four client overloads: blocking and async, each taking either
      /// loose headers, deadline and cancellation token or a ready CallOptions. This loose form
      /// packs its arguments into a CallOptions and defers to the overload below; a null deadline
      /// means the call has no time limit, and the default token can never cancel it.
      /// </summary>
      public virtual global::TaggingSessionService.rpcEmpty IsReachable(global::TaggingSessionService.rpcEmpty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Building the CallOptions here keeps the actual invocation in one overload, so a subclass
        // that overrides the CallOptions form also changes this one.
        return IsReachable(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcEmpty IsReachable(global::TaggingSessionService.rpcEmpty request, grpc::CallOptions options)
      {
        // BlockingUnaryCall holds the calling thread until the reply arrives or the call fails; a
        // non-OK status surfaces as an RpcException. The null argument is the host, so the
        // channel's own target is used.
        return CallInvoker.BlockingUnaryCall(__Method_IsReachable, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> IsReachableAsync(global::TaggingSessionService.rpcEmpty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Same packing into CallOptions as the blocking form, but the result is an AsyncUnaryCall
        // the caller awaits instead of blocking a thread.
        return IsReachableAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> IsReachableAsync(global::TaggingSessionService.rpcEmpty request, grpc::CallOptions options)
      {
        // AsyncUnaryCall starts the call and returns at once; awaiting it yields the rpcEmpty
        // reply or throws RpcException on a non-OK status.
        return CallInvoker.AsyncUnaryCall(__Method_IsReachable, null, options, request);
      }
      /// <summary>
      /// Blocking CreateTaggingSession with loose options; the returned rpcSessionId is what
      /// CloseTaggingSession takes.
      /// </summary>
      public virtual global::TaggingSessionService.rpcSessionId CreateTaggingSession(global::TaggingSessionService.rpcSessionInformation request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CreateTaggingSession(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcSessionId CreateTaggingSession(global::TaggingSessionService.rpcSessionInformation request, grpc::CallOptions options)
      {
        // Blocks until the server replies with an rpcSessionId or the call fails with
        // RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_CreateTaggingSession, null, options, request);
      }
      /// <summary>
      /// Async CreateTaggingSession with loose options; awaiting the result yields the
      /// rpcSessionId.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcSessionId> CreateTaggingSessionAsync(global::TaggingSessionService.rpcSessionInformation request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CreateTaggingSessionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcSessionId> CreateTaggingSessionAsync(global::TaggingSessionService.rpcSessionInformation request, grpc::CallOptions options)
      {
        // Starts CreateTaggingSession without blocking, through the same descriptor the blocking
        // form uses.
        return CallInvoker.AsyncUnaryCall(__Method_CreateTaggingSession, null, options, request);
      }
      /// <summary>
      /// Blocking CloseTaggingSession with loose options, sending an rpcSessionId.
      /// </summary>
      public virtual global::TaggingSessionService.rpcEmpty CloseTaggingSession(global::TaggingSessionService.rpcSessionId request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CloseTaggingSession(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcEmpty CloseTaggingSession(global::TaggingSessionService.rpcSessionId request, grpc::CallOptions options)
      {
        // Blocks until the close call returns rpcEmpty or fails with RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_CloseTaggingSession, null, options, request);
      }
      /// <summary>
      /// Async CloseTaggingSession with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> CloseTaggingSessionAsync(global::TaggingSessionService.rpcSessionId request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CloseTaggingSessionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> CloseTaggingSessionAsync(global::TaggingSessionService.rpcSessionId request, grpc::CallOptions options)
      {
        // Starts CloseTaggingSession without blocking the caller.
        return CallInvoker.AsyncUnaryCall(__Method_CloseTaggingSession, null, options, request);
      }
      /// <summary>
      /// Blocking GetAvailableTaggingSessions with loose options; its request is an rpcEmpty.
      /// </summary>
      public virtual global::TaggingSessionService.rpcTaggingSessions GetAvailableTaggingSessions(global::TaggingSessionService.rpcEmpty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetAvailableTaggingSessions(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcTaggingSessions GetAvailableTaggingSessions(global::TaggingSessionService.rpcEmpty request, grpc::CallOptions options)
      {
        // Blocks until the rpcTaggingSessions reply arrives or RpcException is thrown.
        return CallInvoker.BlockingUnaryCall(__Method_GetAvailableTaggingSessions, null, options, request);
      }
      /// <summary>
      /// Async GetAvailableTaggingSessions with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcTaggingSessions> GetAvailableTaggingSessionsAsync(global::TaggingSessionService.rpcEmpty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetAvailableTaggingSessionsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcTaggingSessions> GetAvailableTaggingSessionsAsync(global::TaggingSessionService.rpcEmpty request, grpc::CallOptions options)
      {
        // Starts GetAvailableTaggingSessions without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_GetAvailableTaggingSessions, null, options, request);
      }
      /// <summary>
      /// Streaming calls have no blocking form: this overload only packs CallOptions, and the
      /// returned AsyncServerStreamingCall exposes ResponseStream, read by awaiting MoveNext and
      /// then taking Current until MoveNext returns false.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::TaggingSessionService.rpcServiceNotification> SubscribeToService(global::TaggingSessionService.rpcSubscriptionToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SubscribeToService(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncServerStreamingCall<global::TaggingSessionService.rpcServiceNotification> SubscribeToService(global::TaggingSessionService.rpcSubscriptionToken request, grpc::CallOptions options)
      {
        // AsyncServerStreamingCall sends the rpcSubscriptionToken and returns at once; disposing
        // the returned call cancels it, and a deadline in options ends the stream when reached.
        return CallInvoker.AsyncServerStreamingCall(__Method_SubscribeToService, null, options, request);
      }
      /// <summary>
      /// Blocking UnsubscribeFromService with loose options, taking the same token type used to
      /// subscribe.
      /// </summary>
      public virtual global::TaggingSessionService.rpcEmpty UnsubscribeFromService(global::TaggingSessionService.rpcSubscriptionToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UnsubscribeFromService(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcEmpty UnsubscribeFromService(global::TaggingSessionService.rpcSubscriptionToken request, grpc::CallOptions options)
      {
        // Blocks until the unsubscribe reply arrives or RpcException is thrown.
        return CallInvoker.BlockingUnaryCall(__Method_UnsubscribeFromService, null, options, request);
      }
      /// <summary>
      /// Async UnsubscribeFromService with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> UnsubscribeFromServiceAsync(global::TaggingSessionService.rpcSubscriptionToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UnsubscribeFromServiceAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> UnsubscribeFromServiceAsync(global::TaggingSessionService.rpcSubscriptionToken request, grpc::CallOptions options)
      {
        // Starts UnsubscribeFromService without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_UnsubscribeFromService, null, options, request);
      }
      /// <summary>
      /// Blocking JoinSession with loose options; the rpcRegistrationToken it returns is the
      /// request of nine other client methods here.
      /// </summary>
      public virtual global::TaggingSessionService.rpcRegistrationToken JoinSession(global::TaggingSessionService.rpcRegistrationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return JoinSession(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcRegistrationToken JoinSession(global::TaggingSessionService.rpcRegistrationRequest request, grpc::CallOptions options)
      {
        // Blocks until the rpcRegistrationToken arrives or the call fails.
        return CallInvoker.BlockingUnaryCall(__Method_JoinSession, null, options, request);
      }
      /// <summary>
      /// Async JoinSession with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcRegistrationToken> JoinSessionAsync(global::TaggingSessionService.rpcRegistrationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return JoinSessionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcRegistrationToken> JoinSessionAsync(global::TaggingSessionService.rpcRegistrationRequest request, grpc::CallOptions options)
      {
        // Starts JoinSession without blocking; await the result to obtain the token.
        return CallInvoker.AsyncUnaryCall(__Method_JoinSession, null, options, request);
      }
      /// <summary>
      /// Blocking LeaveSession with loose options, sending an rpcRegistrationToken.
      /// </summary>
      public virtual global::TaggingSessionService.rpcEmpty LeaveSession(global::TaggingSessionService.rpcRegistrationToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return LeaveSession(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcEmpty LeaveSession(global::TaggingSessionService.rpcRegistrationToken request, grpc::CallOptions options)
      {
        // Blocks until LeaveSession completes or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_LeaveSession, null, options, request);
      }
      /// <summary>
      /// Async LeaveSession with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> LeaveSessionAsync(global::TaggingSessionService.rpcRegistrationToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return LeaveSessionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> LeaveSessionAsync(global::TaggingSessionService.rpcRegistrationToken request, grpc::CallOptions options)
      {
        // Starts LeaveSession without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_LeaveSession, null, options, request);
      }
      /// <summary>
      /// Blocking ReportActivity with loose options.
      /// </summary>
      public virtual global::TaggingSessionService.rpcEmpty ReportActivity(global::TaggingSessionService.rpcReportActivityRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReportActivity(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcEmpty ReportActivity(global::TaggingSessionService.rpcReportActivityRequest request, grpc::CallOptions options)
      {
        // Blocks until ReportActivity completes or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_ReportActivity, null, options, request);
      }
      /// <summary>
      /// Async ReportActivity with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> ReportActivityAsync(global::TaggingSessionService.rpcReportActivityRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ReportActivityAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> ReportActivityAsync(global::TaggingSessionService.rpcReportActivityRequest request, grpc::CallOptions options)
      {
        // Starts ReportActivity without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_ReportActivity, null, options, request);
      }
      /// <summary>
      /// Blocking GetSessionClients with loose options, sending an rpcRegistrationToken.
      /// </summary>
      public virtual global::TaggingSessionService.rpcSessionClients GetSessionClients(global::TaggingSessionService.rpcRegistrationToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetSessionClients(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcSessionClients GetSessionClients(global::TaggingSessionService.rpcRegistrationToken request, grpc::CallOptions options)
      {
        // Blocks until the rpcSessionClients reply arrives or RpcException is thrown.
        return CallInvoker.BlockingUnaryCall(__Method_GetSessionClients, null, options, request);
      }
      /// <summary>
      /// Async GetSessionClients with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcSessionClients> GetSessionClientsAsync(global::TaggingSessionService.rpcRegistrationToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetSessionClientsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcSessionClients> GetSessionClientsAsync(global::TaggingSessionService.rpcRegistrationToken request, grpc::CallOptions options)
      {
        // Starts GetSessionClients without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_GetSessionClients, null, options, request);
      }
      /// <summary>
      /// Streaming SubscribeToSession with loose options; like SubscribeToService it returns a call
      /// whose ResponseStream yields rpcSessionNotification items.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::TaggingSessionService.rpcSessionNotification> SubscribeToSession(global::TaggingSessionService.rpcRegistrationToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SubscribeToSession(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncServerStreamingCall<global::TaggingSessionService.rpcSessionNotification> SubscribeToSession(global::TaggingSessionService.rpcRegistrationToken request, grpc::CallOptions options)
      {
        // Opens the session notification stream with an rpcRegistrationToken; the caller reads
        // ResponseStream and disposes the call to stop it.
        return CallInvoker.AsyncServerStreamingCall(__Method_SubscribeToSession, null, options, request);
      }
      /// <summary>
      /// Blocking UnsubscribeFromSession with loose options, using the token type that opened the
      /// stream.
      /// </summary>
      public virtual global::TaggingSessionService.rpcEmpty UnsubscribeFromSession(global::TaggingSessionService.rpcRegistrationToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UnsubscribeFromSession(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcEmpty UnsubscribeFromSession(global::TaggingSessionService.rpcRegistrationToken request, grpc::CallOptions options)
      {
        // Blocks until UnsubscribeFromSession completes or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_UnsubscribeFromSession, null, options, request);
      }
      /// <summary>
      /// Async UnsubscribeFromSession with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> UnsubscribeFromSessionAsync(global::TaggingSessionService.rpcRegistrationToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UnsubscribeFromSessionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> UnsubscribeFromSessionAsync(global::TaggingSessionService.rpcRegistrationToken request, grpc::CallOptions options)
      {
        // Starts UnsubscribeFromSession without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_UnsubscribeFromSession, null, options, request);
      }
      /// <summary>
      /// Blocking GetSessionTime with loose options.
      /// </summary>
      public virtual global::TaggingSessionService.rpcSessionTime GetSessionTime(global::TaggingSessionService.rpcRegistrationToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetSessionTime(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcSessionTime GetSessionTime(global::TaggingSessionService.rpcRegistrationToken request, grpc::CallOptions options)
      {
        // Blocks until the rpcSessionTime reply arrives or RpcException is thrown.
        return CallInvoker.BlockingUnaryCall(__Method_GetSessionTime, null, options, request);
      }
      /// <summary>
      /// Async GetSessionTime with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcSessionTime> GetSessionTimeAsync(global::TaggingSessionService.rpcRegistrationToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetSessionTimeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcSessionTime> GetSessionTimeAsync(global::TaggingSessionService.rpcRegistrationToken request, grpc::CallOptions options)
      {
        // Starts GetSessionTime without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_GetSessionTime, null, options, request);
      }
      /// <summary>
      /// Blocking AddTaggingEvent with loose options; the reply is an rpcTaggingEventId.
      /// </summary>
      public virtual global::TaggingSessionService.rpcTaggingEventId AddTaggingEvent(global::TaggingSessionService.rpcAddEventRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AddTaggingEvent(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcTaggingEventId AddTaggingEvent(global::TaggingSessionService.rpcAddEventRequest request, grpc::CallOptions options)
      {
        // Blocks until AddTaggingEvent replies or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_AddTaggingEvent, null, options, request);
      }
      /// <summary>
      /// Async AddTaggingEvent with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcTaggingEventId> AddTaggingEventAsync(global::TaggingSessionService.rpcAddEventRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AddTaggingEventAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcTaggingEventId> AddTaggingEventAsync(global::TaggingSessionService.rpcAddEventRequest request, grpc::CallOptions options)
      {
        // Starts AddTaggingEvent without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_AddTaggingEvent, null, options, request);
      }
      /// <summary>
      /// Blocking RemoveTaggingEvent with loose options, sending an rpcIdentifyEventRequest.
      /// </summary>
      public virtual global::TaggingSessionService.rpcEmpty RemoveTaggingEvent(global::TaggingSessionService.rpcIdentifyEventRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RemoveTaggingEvent(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcEmpty RemoveTaggingEvent(global::TaggingSessionService.rpcIdentifyEventRequest request, grpc::CallOptions options)
      {
        // Blocks until RemoveTaggingEvent completes or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_RemoveTaggingEvent, null, options, request);
      }
      /// <summary>
      /// Async RemoveTaggingEvent with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> RemoveTaggingEventAsync(global::TaggingSessionService.rpcIdentifyEventRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RemoveTaggingEventAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> RemoveTaggingEventAsync(global::TaggingSessionService.rpcIdentifyEventRequest request, grpc::CallOptions options)
      {
        // Starts RemoveTaggingEvent without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_RemoveTaggingEvent, null, options, request);
      }
      /// <summary>
      /// Blocking UpdateTaggingEvent with loose options.
      /// </summary>
      public virtual global::TaggingSessionService.rpcEmpty UpdateTaggingEvent(global::TaggingSessionService.rpcUpdateEventRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateTaggingEvent(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcEmpty UpdateTaggingEvent(global::TaggingSessionService.rpcUpdateEventRequest request, grpc::CallOptions options)
      {
        // Blocks until UpdateTaggingEvent completes or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_UpdateTaggingEvent, null, options, request);
      }
      /// <summary>
      /// Async UpdateTaggingEvent with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> UpdateTaggingEventAsync(global::TaggingSessionService.rpcUpdateEventRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateTaggingEventAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> UpdateTaggingEventAsync(global::TaggingSessionService.rpcUpdateEventRequest request, grpc::CallOptions options)
      {
        // Starts UpdateTaggingEvent without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_UpdateTaggingEvent, null, options, request);
      }
      /// <summary>
      /// Blocking GetTaggingEvent with loose options, returning one rpcTaggingEvent.
      /// </summary>
      public virtual global::TaggingSessionService.rpcTaggingEvent GetTaggingEvent(global::TaggingSessionService.rpcIdentifyEventRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetTaggingEvent(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcTaggingEvent GetTaggingEvent(global::TaggingSessionService.rpcIdentifyEventRequest request, grpc::CallOptions options)
      {
        // Blocks until the single event arrives or RpcException is thrown.
        return CallInvoker.BlockingUnaryCall(__Method_GetTaggingEvent, null, options, request);
      }
      /// <summary>
      /// Async GetTaggingEvent with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcTaggingEvent> GetTaggingEventAsync(global::TaggingSessionService.rpcIdentifyEventRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetTaggingEventAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcTaggingEvent> GetTaggingEventAsync(global::TaggingSessionService.rpcIdentifyEventRequest request, grpc::CallOptions options)
      {
        // Starts GetTaggingEvent without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_GetTaggingEvent, null, options, request);
      }
      /// <summary>
      /// Streaming GetTaggingEvents with loose options; the result yields rpcTaggingEvent items one
      /// by one through ResponseStream.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::TaggingSessionService.rpcTaggingEvent> GetTaggingEvents(global::TaggingSessionService.rpcGetEventsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetTaggingEvents(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncServerStreamingCall<global::TaggingSessionService.rpcTaggingEvent> GetTaggingEvents(global::TaggingSessionService.rpcGetEventsRequest request, grpc::CallOptions options)
      {
        // Sends the rpcGetEventsRequest and returns at once; events are read as they arrive, and
        // disposing the call cancels the remainder.
        return CallInvoker.AsyncServerStreamingCall(__Method_GetTaggingEvents, null, options, request);
      }
      /// <summary>
      /// Blocking InitiateGame with loose options; the reply is an rpcGameId.
      /// </summary>
      public virtual global::TaggingSessionService.rpcGameId InitiateGame(global::TaggingSessionService.rpcInitiateGameRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return InitiateGame(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcGameId InitiateGame(global::TaggingSessionService.rpcInitiateGameRequest request, grpc::CallOptions options)
      {
        // Blocks until InitiateGame replies or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_InitiateGame, null, options, request);
      }
      /// <summary>
      /// Async InitiateGame with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcGameId> InitiateGameAsync(global::TaggingSessionService.rpcInitiateGameRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return InitiateGameAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcGameId> InitiateGameAsync(global::TaggingSessionService.rpcInitiateGameRequest request, grpc::CallOptions options)
      {
        // Starts InitiateGame without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_InitiateGame, null, options, request);
      }
      /// <summary>
      /// Blocking EndGame with loose options.
      /// </summary>
      public virtual global::TaggingSessionService.rpcEmpty EndGame(global::TaggingSessionService.rpcEndGameRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return EndGame(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcEmpty EndGame(global::TaggingSessionService.rpcEndGameRequest request, grpc::CallOptions options)
      {
        // Blocks until EndGame completes or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_EndGame, null, options, request);
      }
      /// <summary>
      /// Async EndGame with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> EndGameAsync(global::TaggingSessionService.rpcEndGameRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return EndGameAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> EndGameAsync(global::TaggingSessionService.rpcEndGameRequest request, grpc::CallOptions options)
      {
        // Starts EndGame without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_EndGame, null, options, request);
      }
      /// <summary>
      /// Blocking AnnotateGame with loose options.
      /// </summary>
      public virtual global::TaggingSessionService.rpcEmpty AnnotateGame(global::TaggingSessionService.rpcAnnotateGameRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AnnotateGame(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcEmpty AnnotateGame(global::TaggingSessionService.rpcAnnotateGameRequest request, grpc::CallOptions options)
      {
        // Blocks until AnnotateGame completes or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_AnnotateGame, null, options, request);
      }
      /// <summary>
      /// Async AnnotateGame with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> AnnotateGameAsync(global::TaggingSessionService.rpcAnnotateGameRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AnnotateGameAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> AnnotateGameAsync(global::TaggingSessionService.rpcAnnotateGameRequest request, grpc::CallOptions options)
      {
        // Starts AnnotateGame without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_AnnotateGame, null, options, request);
      }
      /// <summary>
      /// Blocking GetRunningGameId with loose options, sending an rpcRegistrationToken.
      /// </summary>
      public virtual global::TaggingSessionService.rpcGameId GetRunningGameId(global::TaggingSessionService.rpcRegistrationToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetRunningGameId(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcGameId GetRunningGameId(global::TaggingSessionService.rpcRegistrationToken request, grpc::CallOptions options)
      {
        // Blocks until the rpcGameId reply arrives or RpcException is thrown.
        return CallInvoker.BlockingUnaryCall(__Method_GetRunningGameId, null, options, request);
      }
      /// <summary>
      /// Async GetRunningGameId with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcGameId> GetRunningGameIdAsync(global::TaggingSessionService.rpcRegistrationToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetRunningGameIdAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcGameId> GetRunningGameIdAsync(global::TaggingSessionService.rpcRegistrationToken request, grpc::CallOptions options)
      {
        // Starts GetRunningGameId without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_GetRunningGameId, null, options, request);
      }
      /// <summary>
      /// Blocking GetGame with loose options.
      /// </summary>
      public virtual global::TaggingSessionService.rpcGame GetGame(global::TaggingSessionService.rpcGetGameRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetGame(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcGame GetGame(global::TaggingSessionService.rpcGetGameRequest request, grpc::CallOptions options)
      {
        // Blocks until the rpcGame reply arrives or RpcException is thrown.
        return CallInvoker.BlockingUnaryCall(__Method_GetGame, null, options, request);
      }
      /// <summary>
      /// Async GetGame with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcGame> GetGameAsync(global::TaggingSessionService.rpcGetGameRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetGameAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcGame> GetGameAsync(global::TaggingSessionService.rpcGetGameRequest request, grpc::CallOptions options)
      {
        // Starts GetGame without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_GetGame, null, options, request);
      }
      /// <summary>
      /// Blocking InitiatePeriod with loose options; the reply is an rpcPeriodId.
      /// </summary>
      public virtual global::TaggingSessionService.rpcPeriodId InitiatePeriod(global::TaggingSessionService.rpcInitiatePeriodRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return InitiatePeriod(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcPeriodId InitiatePeriod(global::TaggingSessionService.rpcInitiatePeriodRequest request, grpc::CallOptions options)
      {
        // Blocks until InitiatePeriod replies or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_InitiatePeriod, null, options, request);
      }
      /// <summary>
      /// Async InitiatePeriod with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcPeriodId> InitiatePeriodAsync(global::TaggingSessionService.rpcInitiatePeriodRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return InitiatePeriodAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcPeriodId> InitiatePeriodAsync(global::TaggingSessionService.rpcInitiatePeriodRequest request, grpc::CallOptions options)
      {
        // Starts InitiatePeriod without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_InitiatePeriod, null, options, request);
      }
      /// <summary>
      /// Blocking EndPeriod with loose options.
      /// </summary>
      public virtual global::TaggingSessionService.rpcEmpty EndPeriod(global::TaggingSessionService.rpcEndPeriodRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return EndPeriod(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcEmpty EndPeriod(global::TaggingSessionService.rpcEndPeriodRequest request, grpc::CallOptions options)
      {
        // Blocks until EndPeriod completes or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_EndPeriod, null, options, request);
      }
      /// <summary>
      /// Async EndPeriod with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> EndPeriodAsync(global::TaggingSessionService.rpcEndPeriodRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return EndPeriodAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> EndPeriodAsync(global::TaggingSessionService.rpcEndPeriodRequest request, grpc::CallOptions options)
      {
        // Starts EndPeriod without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_EndPeriod, null, options, request);
      }
      /// <summary>
      /// Blocking AnnotatePeriod with loose options.
      /// </summary>
      public virtual global::TaggingSessionService.rpcEmpty AnnotatePeriod(global::TaggingSessionService.rpcAnnotatePeriodRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AnnotatePeriod(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcEmpty AnnotatePeriod(global::TaggingSessionService.rpcAnnotatePeriodRequest request, grpc::CallOptions options)
      {
        // Blocks until AnnotatePeriod completes or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_AnnotatePeriod, null, options, request);
      }
      /// <summary>
      /// Async AnnotatePeriod with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> AnnotatePeriodAsync(global::TaggingSessionService.rpcAnnotatePeriodRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AnnotatePeriodAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> AnnotatePeriodAsync(global::TaggingSessionService.rpcAnnotatePeriodRequest request, grpc::CallOptions options)
      {
        // Starts AnnotatePeriod without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_AnnotatePeriod, null, options, request);
      }
      /// <summary>
      /// Blocking GetRunningPeriodId with loose options, sending an rpcRegistrationToken.
      /// </summary>
      public virtual global::TaggingSessionService.rpcPeriodId GetRunningPeriodId(global::TaggingSessionService.rpcRegistrationToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetRunningPeriodId(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcPeriodId GetRunningPeriodId(global::TaggingSessionService.rpcRegistrationToken request, grpc::CallOptions options)
      {
        // Blocks until the rpcPeriodId reply arrives or RpcException is thrown.
        return CallInvoker.BlockingUnaryCall(__Method_GetRunningPeriodId, null, options, request);
      }
      /// <summary>
      /// Async GetRunningPeriodId with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcPeriodId> GetRunningPeriodIdAsync(global::TaggingSessionService.rpcRegistrationToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetRunningPeriodIdAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcPeriodId> GetRunningPeriodIdAsync(global::TaggingSessionService.rpcRegistrationToken request, grpc::CallOptions options)
      {
        // Starts GetRunningPeriodId without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_GetRunningPeriodId, null, options, request);
      }
      /// <summary>
      /// Blocking GetPeriod with loose options.
      /// </summary>
      public virtual global::TaggingSessionService.rpcPeriod GetPeriod(global::TaggingSessionService.rpcGetPeriodRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetPeriod(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcPeriod GetPeriod(global::TaggingSessionService.rpcGetPeriodRequest request, grpc::CallOptions options)
      {
        // Blocks until the rpcPeriod reply arrives or RpcException is thrown.
        return CallInvoker.BlockingUnaryCall(__Method_GetPeriod, null, options, request);
      }
      /// <summary>
      /// Async GetPeriod with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcPeriod> GetPeriodAsync(global::TaggingSessionService.rpcGetPeriodRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetPeriodAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcPeriod> GetPeriodAsync(global::TaggingSessionService.rpcGetPeriodRequest request, grpc::CallOptions options)
      {
        // Starts GetPeriod without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_GetPeriod, null, options, request);
      }
      /// <summary>
      /// Blocking StartGameTime with loose options; the reply is an rpcGameTimeId.
      /// </summary>
      public virtual global::TaggingSessionService.rpcGameTimeId StartGameTime(global::TaggingSessionService.rpcStartGameTimeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StartGameTime(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcGameTimeId StartGameTime(global::TaggingSessionService.rpcStartGameTimeRequest request, grpc::CallOptions options)
      {
        // Blocks until StartGameTime replies or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_StartGameTime, null, options, request);
      }
      /// <summary>
      /// Async StartGameTime with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcGameTimeId> StartGameTimeAsync(global::TaggingSessionService.rpcStartGameTimeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StartGameTimeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcGameTimeId> StartGameTimeAsync(global::TaggingSessionService.rpcStartGameTimeRequest request, grpc::CallOptions options)
      {
        // Starts StartGameTime without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_StartGameTime, null, options, request);
      }
      /// <summary>
      /// Blocking PauseGameTime with loose options.
      /// </summary>
      public virtual global::TaggingSessionService.rpcEmpty PauseGameTime(global::TaggingSessionService.rpcPauseGameTimeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PauseGameTime(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcEmpty PauseGameTime(global::TaggingSessionService.rpcPauseGameTimeRequest request, grpc::CallOptions options)
      {
        // Blocks until PauseGameTime completes or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_PauseGameTime, null, options, request);
      }
      /// <summary>
      /// Async PauseGameTime with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> PauseGameTimeAsync(global::TaggingSessionService.rpcPauseGameTimeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PauseGameTimeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> PauseGameTimeAsync(global::TaggingSessionService.rpcPauseGameTimeRequest request, grpc::CallOptions options)
      {
        // Starts PauseGameTime without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_PauseGameTime, null, options, request);
      }
      /// <summary>
      /// Blocking ResumeGameTime with loose options.
      /// </summary>
      public virtual global::TaggingSessionService.rpcEmpty ResumeGameTime(global::TaggingSessionService.rpcResumeGameTimeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ResumeGameTime(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcEmpty ResumeGameTime(global::TaggingSessionService.rpcResumeGameTimeRequest request, grpc::CallOptions options)
      {
        // Blocks until ResumeGameTime completes or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_ResumeGameTime, null, options, request);
      }
      /// <summary>
      /// Async ResumeGameTime with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> ResumeGameTimeAsync(global::TaggingSessionService.rpcResumeGameTimeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ResumeGameTimeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> ResumeGameTimeAsync(global::TaggingSessionService.rpcResumeGameTimeRequest request, grpc::CallOptions options)
      {
        // Starts ResumeGameTime without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_ResumeGameTime, null, options, request);
      }
      /// <summary>
      /// Blocking StopGameTime with loose options.
      /// </summary>
      public virtual global::TaggingSessionService.rpcEmpty StopGameTime(global::TaggingSessionService.rpcStopGameTimeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StopGameTime(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcEmpty StopGameTime(global::TaggingSessionService.rpcStopGameTimeRequest request, grpc::CallOptions options)
      {
        // Blocks until StopGameTime completes or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_StopGameTime, null, options, request);
      }
      /// <summary>
      /// Async StopGameTime with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> StopGameTimeAsync(global::TaggingSessionService.rpcStopGameTimeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StopGameTimeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> StopGameTimeAsync(global::TaggingSessionService.rpcStopGameTimeRequest request, grpc::CallOptions options)
      {
        // Starts StopGameTime without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_StopGameTime, null, options, request);
      }
      /// <summary>
      /// Blocking CorrectGameTime with loose options.
      /// </summary>
      public virtual global::TaggingSessionService.rpcEmpty CorrectGameTime(global::TaggingSessionService.rpcCorrectGameTimeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CorrectGameTime(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcEmpty CorrectGameTime(global::TaggingSessionService.rpcCorrectGameTimeRequest request, grpc::CallOptions options)
      {
        // Blocks until CorrectGameTime completes or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_CorrectGameTime, null, options, request);
      }
      /// <summary>
      /// Async CorrectGameTime with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> CorrectGameTimeAsync(global::TaggingSessionService.rpcCorrectGameTimeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CorrectGameTimeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcEmpty> CorrectGameTimeAsync(global::TaggingSessionService.rpcCorrectGameTimeRequest request, grpc::CallOptions options)
      {
        // Starts CorrectGameTime without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_CorrectGameTime, null, options, request);
      }
      /// <summary>
      /// Blocking GetCurrentGameTimeId with loose options, sending an rpcRegistrationToken.
      /// </summary>
      public virtual global::TaggingSessionService.rpcGameTimeId GetCurrentGameTimeId(global::TaggingSessionService.rpcRegistrationToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetCurrentGameTimeId(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcGameTimeId GetCurrentGameTimeId(global::TaggingSessionService.rpcRegistrationToken request, grpc::CallOptions options)
      {
        // Blocks until the rpcGameTimeId reply arrives or RpcException is thrown.
        return CallInvoker.BlockingUnaryCall(__Method_GetCurrentGameTimeId, null, options, request);
      }
      /// <summary>
      /// Async GetCurrentGameTimeId with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcGameTimeId> GetCurrentGameTimeIdAsync(global::TaggingSessionService.rpcRegistrationToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetCurrentGameTimeIdAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcGameTimeId> GetCurrentGameTimeIdAsync(global::TaggingSessionService.rpcRegistrationToken request, grpc::CallOptions options)
      {
        // Starts GetCurrentGameTimeId without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_GetCurrentGameTimeId, null, options, request);
      }
      /// <summary>
      /// Blocking GetGameTime with loose options.
      /// </summary>
      public virtual global::TaggingSessionService.rpcGameTime GetGameTime(global::TaggingSessionService.rpcGetGameTimeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetGameTime(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcGameTime GetGameTime(global::TaggingSessionService.rpcGetGameTimeRequest request, grpc::CallOptions options)
      {
        // Blocks until the rpcGameTime reply arrives or RpcException is thrown.
        return CallInvoker.BlockingUnaryCall(__Method_GetGameTime, null, options, request);
      }
      /// <summary>
      /// Async GetGameTime with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcGameTime> GetGameTimeAsync(global::TaggingSessionService.rpcGetGameTimeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetGameTimeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcGameTime> GetGameTimeAsync(global::TaggingSessionService.rpcGetGameTimeRequest request, grpc::CallOptions options)
      {
        // Starts GetGameTime without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_GetGameTime, null, options, request);
      }
      /// <summary>
      /// Blocking AddFilter with loose options; the reply is an rpcFilterId.
      /// </summary>
      public virtual global::TaggingSessionService.rpcFilterId AddFilter(global::TaggingSessionService.rpcAddFilterRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AddFilter(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcFilterId AddFilter(global::TaggingSessionService.rpcAddFilterRequest request, grpc::CallOptions options)
      {
        // Blocks until AddFilter replies or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_AddFilter, null, options, request);
      }
      /// <summary>
      /// Async AddFilter with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcFilterId> AddFilterAsync(global::TaggingSessionService.rpcAddFilterRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AddFilterAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcFilterId> AddFilterAsync(global::TaggingSessionService.rpcAddFilterRequest request, grpc::CallOptions options)
      {
        // Starts AddFilter without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_AddFilter, null, options, request);
      }
      /// <summary>
      /// Blocking GetFilter with loose options, sending an rpcIdentifyFilterRequest.
      /// </summary>
      public virtual global::TaggingSessionService.rpcFilter GetFilter(global::TaggingSessionService.rpcIdentifyFilterRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetFilter(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcFilter GetFilter(global::TaggingSessionService.rpcIdentifyFilterRequest request, grpc::CallOptions options)
      {
        // Blocks until the rpcFilter reply arrives or RpcException is thrown.
        return CallInvoker.BlockingUnaryCall(__Method_GetFilter, null, options, request);
      }
      /// <summary>
      /// Async GetFilter with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcFilter> GetFilterAsync(global::TaggingSessionService.rpcIdentifyFilterRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetFilterAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcFilter> GetFilterAsync(global::TaggingSessionService.rpcIdentifyFilterRequest request, grpc::CallOptions options)
      {
        // Starts GetFilter without blocking.
        return CallInvoker.AsyncUnaryCall(__Method_GetFilter, null, options, request);
      }
      /// <summary>
      /// Blocking GetFilters with loose options, sending an rpcRegistrationToken.
      /// </summary>
      public virtual global::TaggingSessionService.rpcGetFiltersReply GetFilters(global::TaggingSessionService.rpcRegistrationToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetFilters(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::TaggingSessionService.rpcGetFiltersReply GetFilters(global::TaggingSessionService.rpcRegistrationToken request, grpc::CallOptions options)
      {
        // Blocks until the rpcGetFiltersReply arrives or RpcException is thrown.
        return CallInvoker.BlockingUnaryCall(__Method_GetFilters, null, options, request);
      }
      /// <summary>
      /// Async GetFilters with loose options.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcGetFiltersReply> GetFiltersAsync(global::TaggingSessionService.rpcRegistrationToken request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetFiltersAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::TaggingSessionService.rpcGetFiltersReply> GetFiltersAsync(global::TaggingSessionService.rpcRegistrationToken request, grpc::CallOptions options)
      {
        // Starts GetFilters without blocking; this is the last remote method on the client.
        return CallInvoker.AsyncUnaryCall(__Method_GetFilters, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      protected override rpcTaggingSessionServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        // ClientBase calls this when it needs a copy of the client with changed configuration,
        // such as from WithHost, so the copy keeps this concrete client type with every method
        // above.
        return new rpcTaggingSessionServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static grpc::ServerServiceDefinition BindService(rpcTaggingSessionServiceBase serviceImpl)
    {
      // Builds a server definition by pairing each of the 38 descriptors with the matching handler
      // on serviceImpl, 35 unary and 3 server streaming. Every method is registered whether or not
      // the subclass overrides it, so an unoverridden one still answers with Unimplemented rather
      // than being missing. A method added to the base class and to the descriptors must also be
      // added to this chain, or the server never routes calls to it.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_IsReachable, serviceImpl.IsReachable)
          .AddMethod(__Method_CreateTaggingSession, serviceImpl.CreateTaggingSession)
          .AddMethod(__Method_CloseTaggingSession, serviceImpl.CloseTaggingSession)
          .AddMethod(__Method_GetAvailableTaggingSessions, serviceImpl.GetAvailableTaggingSessions)
          .AddMethod(__Method_SubscribeToService, serviceImpl.SubscribeToService)
          .AddMethod(__Method_UnsubscribeFromService, serviceImpl.UnsubscribeFromService)
          .AddMethod(__Method_JoinSession, serviceImpl.JoinSession)
          .AddMethod(__Method_LeaveSession, serviceImpl.LeaveSession)
          .AddMethod(__Method_ReportActivity, serviceImpl.ReportActivity)
          .AddMethod(__Method_GetSessionClients, serviceImpl.GetSessionClients)
          .AddMethod(__Method_SubscribeToSession, serviceImpl.SubscribeToSession)
          .AddMethod(__Method_UnsubscribeFromSession, serviceImpl.UnsubscribeFromSession)
          .AddMethod(__Method_GetSessionTime, serviceImpl.GetSessionTime)
          .AddMethod(__Method_AddTaggingEvent, serviceImpl.AddTaggingEvent)
          .AddMethod(__Method_RemoveTaggingEvent, serviceImpl.RemoveTaggingEvent)
          .AddMethod(__Method_UpdateTaggingEvent, serviceImpl.UpdateTaggingEvent)
          .AddMethod(__Method_GetTaggingEvent, serviceImpl.GetTaggingEvent)
          .AddMethod(__Method_GetTaggingEvents, serviceImpl.GetTaggingEvents)
          .AddMethod(__Method_InitiateGame, serviceImpl.InitiateGame)
          .AddMethod(__Method_EndGame, serviceImpl.EndGame)
          .AddMethod(__Method_AnnotateGame, serviceImpl.AnnotateGame)
          .AddMethod(__Method_GetRunningGameId, serviceImpl.GetRunningGameId)
          .AddMethod(__Method_GetGame, serviceImpl.GetGame)
          .AddMethod(__Method_InitiatePeriod, serviceImpl.InitiatePeriod)
          .AddMethod(__Method_EndPeriod, serviceImpl.EndPeriod)
          .AddMethod(__Method_AnnotatePeriod, serviceImpl.AnnotatePeriod)
          .AddMethod(__Method_GetRunningPeriodId, serviceImpl.GetRunningPeriodId)
          .AddMethod(__Method_GetPeriod, serviceImpl.GetPeriod)
          .AddMethod(__Method_StartGameTime, serviceImpl.StartGameTime)
          .AddMethod(__Method_PauseGameTime, serviceImpl.PauseGameTime)
          .AddMethod(__Method_ResumeGameTime, serviceImpl.ResumeGameTime)
          .AddMethod(__Method_StopGameTime, serviceImpl.StopGameTime)
          .AddMethod(__Method_CorrectGameTime, serviceImpl.CorrectGameTime)
          .AddMethod(__Method_GetCurrentGameTimeId, serviceImpl.GetCurrentGameTimeId)
          .AddMethod(__Method_GetGameTime, serviceImpl.GetGameTime)
          .AddMethod(__Method_AddFilter, serviceImpl.AddFilter)
          .AddMethod(__Method_GetFilter, serviceImpl.GetFilter)
          .AddMethod(__Method_GetFilters, serviceImpl.GetFilters).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, rpcTaggingSessionServiceBase serviceImpl)
    {
      // This overload registers the same 38 descriptors with a caller-supplied binder. When
      // serviceImpl is null each handler passed is null, which lets a binder learn the method list
      // and types without an implementation object; otherwise each handler is wrapped in a
      // UnaryServerMethod or ServerStreamingServerMethod delegate matching its descriptor's call
      // type.
      serviceBinder.AddMethod(__Method_IsReachable, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcEmpty, global::TaggingSessionService.rpcEmpty>(serviceImpl.IsReachable));
      serviceBinder.AddMethod(__Method_CreateTaggingSession, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcSessionInformation, global::TaggingSessionService.rpcSessionId>(serviceImpl.CreateTaggingSession));
      serviceBinder.AddMethod(__Method_CloseTaggingSession, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcSessionId, global::TaggingSessionService.rpcEmpty>(serviceImpl.CloseTaggingSession));
      serviceBinder.AddMethod(__Method_GetAvailableTaggingSessions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcEmpty, global::TaggingSessionService.rpcTaggingSessions>(serviceImpl.GetAvailableTaggingSessions));
      // SubscribeToService is wrapped as a ServerStreamingServerMethod because its descriptor is
      // ServerStreaming; using the unary delegate type here would not match the handler's
      // signature.
      serviceBinder.AddMethod(__Method_SubscribeToService, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::TaggingSessionService.rpcSubscriptionToken, global::TaggingSessionService.rpcServiceNotification>(serviceImpl.SubscribeToService));
      serviceBinder.AddMethod(__Method_UnsubscribeFromService, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcSubscriptionToken, global::TaggingSessionService.rpcEmpty>(serviceImpl.UnsubscribeFromService));
      serviceBinder.AddMethod(__Method_JoinSession, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcRegistrationRequest, global::TaggingSessionService.rpcRegistrationToken>(serviceImpl.JoinSession));
      serviceBinder.AddMethod(__Method_LeaveSession, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcEmpty>(serviceImpl.LeaveSession));
      serviceBinder.AddMethod(__Method_ReportActivity, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcReportActivityRequest, global::TaggingSessionService.rpcEmpty>(serviceImpl.ReportActivity));
      serviceBinder.AddMethod(__Method_GetSessionClients, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcSessionClients>(serviceImpl.GetSessionClients));
      // SubscribeToSession, like SubscribeToService, is bound with the streaming delegate type its
      // descriptor requires.
      serviceBinder.AddMethod(__Method_SubscribeToSession, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcSessionNotification>(serviceImpl.SubscribeToSession));
      serviceBinder.AddMethod(__Method_UnsubscribeFromSession, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcEmpty>(serviceImpl.UnsubscribeFromSession));
      serviceBinder.AddMethod(__Method_GetSessionTime, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcSessionTime>(serviceImpl.GetSessionTime));
      serviceBinder.AddMethod(__Method_AddTaggingEvent, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcAddEventRequest, global::TaggingSessionService.rpcTaggingEventId>(serviceImpl.AddTaggingEvent));
      serviceBinder.AddMethod(__Method_RemoveTaggingEvent, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcIdentifyEventRequest, global::TaggingSessionService.rpcEmpty>(serviceImpl.RemoveTaggingEvent));
      serviceBinder.AddMethod(__Method_UpdateTaggingEvent, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcUpdateEventRequest, global::TaggingSessionService.rpcEmpty>(serviceImpl.UpdateTaggingEvent));
      serviceBinder.AddMethod(__Method_GetTaggingEvent, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcIdentifyEventRequest, global::TaggingSessionService.rpcTaggingEvent>(serviceImpl.GetTaggingEvent));
      // GetTaggingEvents is the third and last streaming method; every other registration in this
      // overload uses UnaryServerMethod.
      serviceBinder.AddMethod(__Method_GetTaggingEvents, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::TaggingSessionService.rpcGetEventsRequest, global::TaggingSessionService.rpcTaggingEvent>(serviceImpl.GetTaggingEvents));
      serviceBinder.AddMethod(__Method_InitiateGame, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcInitiateGameRequest, global::TaggingSessionService.rpcGameId>(serviceImpl.InitiateGame));
      serviceBinder.AddMethod(__Method_EndGame, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcEndGameRequest, global::TaggingSessionService.rpcEmpty>(serviceImpl.EndGame));
      serviceBinder.AddMethod(__Method_AnnotateGame, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcAnnotateGameRequest, global::TaggingSessionService.rpcEmpty>(serviceImpl.AnnotateGame));
      serviceBinder.AddMethod(__Method_GetRunningGameId, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcGameId>(serviceImpl.GetRunningGameId));
      serviceBinder.AddMethod(__Method_GetGame, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcGetGameRequest, global::TaggingSessionService.rpcGame>(serviceImpl.GetGame));
      serviceBinder.AddMethod(__Method_InitiatePeriod, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcInitiatePeriodRequest, global::TaggingSessionService.rpcPeriodId>(serviceImpl.InitiatePeriod));
      serviceBinder.AddMethod(__Method_EndPeriod, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcEndPeriodRequest, global::TaggingSessionService.rpcEmpty>(serviceImpl.EndPeriod));
      serviceBinder.AddMethod(__Method_AnnotatePeriod, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcAnnotatePeriodRequest, global::TaggingSessionService.rpcEmpty>(serviceImpl.AnnotatePeriod));
      serviceBinder.AddMethod(__Method_GetRunningPeriodId, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcPeriodId>(serviceImpl.GetRunningPeriodId));
      serviceBinder.AddMethod(__Method_GetPeriod, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcGetPeriodRequest, global::TaggingSessionService.rpcPeriod>(serviceImpl.GetPeriod));
      serviceBinder.AddMethod(__Method_StartGameTime, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcStartGameTimeRequest, global::TaggingSessionService.rpcGameTimeId>(serviceImpl.StartGameTime));
      serviceBinder.AddMethod(__Method_PauseGameTime, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcPauseGameTimeRequest, global::TaggingSessionService.rpcEmpty>(serviceImpl.PauseGameTime));
      serviceBinder.AddMethod(__Method_ResumeGameTime, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcResumeGameTimeRequest, global::TaggingSessionService.rpcEmpty>(serviceImpl.ResumeGameTime));
      serviceBinder.AddMethod(__Method_StopGameTime, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcStopGameTimeRequest, global::TaggingSessionService.rpcEmpty>(serviceImpl.StopGameTime));
      serviceBinder.AddMethod(__Method_CorrectGameTime, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcCorrectGameTimeRequest, global::TaggingSessionService.rpcEmpty>(serviceImpl.CorrectGameTime));
      serviceBinder.AddMethod(__Method_GetCurrentGameTimeId, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcGameTimeId>(serviceImpl.GetCurrentGameTimeId));
      serviceBinder.AddMethod(__Method_GetGameTime, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcGetGameTimeRequest, global::TaggingSessionService.rpcGameTime>(serviceImpl.GetGameTime));
      serviceBinder.AddMethod(__Method_AddFilter, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcAddFilterRequest, global::TaggingSessionService.rpcFilterId>(serviceImpl.AddFilter));
      serviceBinder.AddMethod(__Method_GetFilter, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcIdentifyFilterRequest, global::TaggingSessionService.rpcFilter>(serviceImpl.GetFilter));
      // Final registration; this list must stay in step with the builder chain above and with the
      // descriptors, since each overload binds methods independently.
      serviceBinder.AddMethod(__Method_GetFilters, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::TaggingSessionService.rpcRegistrationToken, global::TaggingSessionService.rpcGetFiltersReply>(serviceImpl.GetFilters));
    }

  }
}
#endregion
