/*
 * Error categories carried by TaggingSessionException. Unknown is 0, and RpcException status codes
 * with no listed mapping fall back to it.
 */
namespace Renmevik.Component.TaggingSession
{
    public enum ErrorCode
    {
        Unknown = 0,
        ServiceUnreachable = 1,
        IncompatibleVersion = 2,
        UserCancelled = 3,
        ClockNotInitialized = 4,
        ClocksNotSynchronized = 5,
        InvalidArgument = 6,
        InvalidOperation = 7,
        Unauthenticated = 8,
        PermissionDenied = 9,
        ServiceInternal = 10,
    }
}
