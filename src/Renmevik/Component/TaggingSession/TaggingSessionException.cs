/*
 * Two exception types, one for the client side and one for the server side, each carrying an error
 * code. When built around an inner exception, the code is derived from that exception. gRPC status
 * codes map to ErrorCode for the client type, Win32 native codes inside an
 * InvalidOperationException map to ServerErrorCode for the server type, and a nested exception of
 * the same type passes its code on. Dump renders an exception chain as indented text.
 */
using System;
using Grpc.Core;

namespace Renmevik.Component.TaggingSession
{
    public class TaggingSessionException : Exception
    {
        /// <summary>
        /// A null innerException is accepted here and gives ErrorCode.Unknown. The next
        /// constructor, by contrast, reads innerException.Message and would throw
        /// NullReferenceException.
        /// </summary>
        internal TaggingSessionException(string message, Exception innerException) : base(message, innerException)
        {
            ErrorCode = ErrorCodeForException(innerException);
        }

        internal TaggingSessionException(Exception innerException) : base(innerException.Message, innerException)
        {
            ErrorCode = ErrorCodeForException(innerException);
        }

        internal TaggingSessionException(string message, ErrorCode errorCode ) : base(message)
        {
            ErrorCode = errorCode;
        }

        public ErrorCode ErrorCode { get; private set; }

        /// <summary>
        /// Status codes not listed, such as Unauthenticated or PermissionDenied, fall through to
        /// Unknown. For example, an RpcException with Unavailable gives ServiceUnreachable.
        /// </summary>
        private ErrorCode ErrorCodeForException( Exception ex )
        {
            if (ex is RpcException)
            {
                var rpcex = ex as RpcException;
                if(rpcex.StatusCode == StatusCode.Unavailable)
                {
                    return ErrorCode.ServiceUnreachable;
                }
                else if(rpcex.StatusCode == StatusCode.Cancelled )
                {
                    return ErrorCode.UserCancelled;
                }
                else if (rpcex.StatusCode == StatusCode.InvalidArgument)
                {
                    return ErrorCode.InvalidArgument;
                }
                else if (rpcex.StatusCode == StatusCode.FailedPrecondition)
                {
                    return ErrorCode.InvalidOperation;
                }
                else if (rpcex.StatusCode == StatusCode.OutOfRange)
                {
                    return ErrorCode.IncompatibleVersion;
                }
                else if (rpcex.StatusCode == StatusCode.Internal)
                {
                    return ErrorCode.ServiceInternal;
                }
            }
            else if( ex is TaggingSessionException)
            {
                // Copies the code of a wrapped TaggingSessionException, so the category survives
                // rewrapping.
                return (ex as TaggingSessionException).ErrorCode;
            }
            return ErrorCode.Unknown;
        }
    }

    /// <summary>
    /// Same pattern as TaggingSessionException, but public and using ServerErrorCode;
    /// TaggingSessionEmbeddedServer throws it.
    /// </summary>
    public class TaggingSessionServerException : Exception
    {
        public TaggingSessionServerException(string message, Exception innerException) : base(message, innerException)
        {
            ErrorCode = ErrorCodeForException(innerException);
        }

        public TaggingSessionServerException(Exception innerException) : base(innerException.Message, innerException)
        {
            ErrorCode = ErrorCodeForException(innerException);
        }

        public TaggingSessionServerException(string message, ServerErrorCode ServerErrorCode) : base(message)
        {
            ErrorCode = ServerErrorCode;
        }

        public ServerErrorCode ErrorCode { get; private set; }

        /// <summary>
        /// Only an InvalidOperationException whose direct InnerException is a Win32Exception is
        /// inspected. Native code 5 gives AccessDenied, 1060 gives ServiceNotInstalled, and any
        /// other code gives Unknown.
        /// </summary>
        private ServerErrorCode ErrorCodeForException(Exception ex)
        {
            if(ex is InvalidOperationException)
            {
                var innEx = ex.InnerException as System.ComponentModel.Win32Exception;
                if( innEx != null)
                {
                    if( innEx.NativeErrorCode == 5 )
                    {
                        return ServerErrorCode.AccessDenied;
                    }
                    else if( innEx.NativeErrorCode == 1060 )
                    {
                        return ServerErrorCode.ServiceNotInstalled;
                    }
                    else
                    {
                        return ServerErrorCode.Unknown;
                    }
                }
                return ServerErrorCode.Unknown;
            }
            else if (ex is TaggingSessionServerException )
            {
                return (ex as TaggingSessionServerException).ErrorCode;
            }
            return ServerErrorCode.Unknown;
        }


        /// <summary>
        /// Recursive: each level adds ex.ToString() and the message, plus NativeErrorCode and
        /// ErrorCode for a Win32Exception, and indents its inner exception four more spaces. For
        /// example, an indent of four spaces puts the outer lines at 4 spaces and the inner ones at
        /// 8. A null exception gives an empty string.
        /// </summary>
        public static  string Dump(Exception ex, string indent)
        {
            if( ex == null)
            {
                return string.Empty;
            }
            var msg = $"{indent}ex={ex}\n{indent}msg={ex.Message}";

            var winEx= ex as System.ComponentModel.Win32Exception;
            if( winEx != null )
            {
                msg = $"{msg}\n{indent}NativeErrorCode={winEx.NativeErrorCode} ErrorCode={winEx.ErrorCode}";
            }
            if( ex.InnerException != null )
            {
                var dump = Dump(ex.InnerException, indent + "    ");
                msg = $"{msg}\n{dump}";
            }
            return msg;
        }

    }
}
