/*
 * Hosts the session service in this process as a gRPC server. StartServerAsync refuses to start
 * when the port already has a running service. Otherwise it binds the service to the requested
 * address and port and polls until the server answers or 60 seconds pass. It can then create a
 * default session directly on the service object. StopServerAsync tears down whatever server and
 * service the last start left in the fields, and failures are raised as
 * TaggingSessionServerException.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Grpc.Core;
using TaggingSessionService;

namespace Renmevik.Component.TaggingSession
{

    public class TaggingSessionEmbeddedServer : ITaggingSessionServer
    {
        public TaggingSessionEmbeddedServer()
        {
            // Logger can later be replaced or set to null; every use goes through ?. or a null
            // check.
            Logger = new ConsoleLogger();
        }

        public ILogger Logger { get; set; }
        
        public async Task StartServerAsync(string ipAddress, int port, TaggingSessionInformation defaultSessionInformation)
        {
            // The server binds to ipAddress, but readiness probes go to testAddress.
            var testAddress = ipAddress;
            if (ipAddress == IPAddress.Any.ToString())
            {
                //  This is the address we connect to to test the server
                // (Since the service is started with ANY address this should be 127.0.0.1)
                testAddress = IPAddress.Loopback.ToString();
            }

            // The endPoint value only appears in log and exception messages.
            var endPoint = ServerHelper.GetEndPoint(ipAddress, port);

            Logger?.LogVerbose($"***************** EmbeddedServer.StartServerAsync START {endPoint}");

            // Checked before anything is created, so an occupied port fails fast with
            // InvalidOperation and leaves m_server and m_service untouched.
            var serverState = await ServerHelper.GetServerStateAsync(null, port);

            Logger?.LogVerbose($"***************** EmbeddedServer.StartServerAsync after GetServerStateAsync");

            if (serverState.IsRunning)
            {
                foreach( var ep in serverState.EndPointInfos)
                {
                    Logger?.LogError($"The Live Collaboration service is already running on {ep.IPAddress}:{serverState.Port} [{ep.NetworkInterfaceType}] ({ep.Name})");
                }
                Logger?.LogError($"The Live Collaboration service is already running on the requested end point {endPoint}.");
                throw new TaggingSessionServerException($"The Live Collaboration service is already running on {endPoint}", ServerErrorCode.InvalidOperation);
            }

            // Created before the try, so it stays in the field even when binding or starting
            // fails.
            m_service = new TaggingSessionServiceImp();

            try
            {
                if (Logger != null)
                {
                    m_service.Logger = Logger;
                }

                // Setting grpc.so_reuseport to 0 keeps the socket from being opened with
                // SO_REUSEPORT, so a second process cannot share this port.
                var reuseportChannelOptions = new ChannelOption[] { new ChannelOption("grpc.so_reuseport", 0) };

                m_server = new Server(reuseportChannelOptions)
                {
                    Services = { rpcTaggingSessionService.BindService(m_service) },
                    Ports = { new ServerPort(ipAddress, port, ServerCredentials.Insecure) }
                };
                
                Logger?.LogVerbose($"***************** EmbeddedServer.StartServerAsync BEFORE m_server.Start() on {ipAddress}:{port}");

                m_server.Start();

                Logger?.LogVerbose($"***************** EmbeddedServer.StartServerAsync AFTER m_server.Start() on {ipAddress}:{port}");
            }
            catch (Exception ex)
            {
                TaggingSessionServerException.Dump(ex, "    ");
                Logger?.LogError( $"Failed to start the Live Collaboration service on {endPoint}\n{ex}" );
                // The inner exception's type sets ErrorCode through
                // TaggingSessionServerException's mapping. For example, an
                // InvalidOperationException wrapping a Win32Exception with native code 5 yields
                // AccessDenied.
                throw new TaggingSessionServerException($"Failed to start the service on {endPoint}", ex);
            }

            var start = DateTime.UtcNow;

            // Probes roughly every 2 seconds plus the probe's own time. Elapsed time is checked
            // only after a probe fails, so any successful probe ends the loop, while a failure
            // after more than 60 seconds throws StartTimedOut.
            while (true)
            {
                if (await ServerHelper.IsServerRunningAsync(testAddress, port, ServerHelper.CheckPort ))
                {
                    // Read again after start so the log lists the endpoints the new service
                    // answers on.
                    var updatedServerState = await ServerHelper.GetServerStateAsync(null, port);
                    foreach (var ep in updatedServerState.EndPointInfos)
                    {
                        Logger?.LogInfo( $"The Live Collaboration service is now available on {ep.IPAddress}:{updatedServerState.Port} [{ep.NetworkInterfaceType}] ({ep.Name})");
                    }
                    Logger?.LogVerbose($"***************** EmbeddedServer.StartServerAsync on {endPoint} SUCCESS");
                    break;
                }

                if ( (DateTime.UtcNow - start).TotalSeconds > 60 )
                {
                    Logger?.LogError($"***************** EmbeddedServer.StartServerAsync ERROR Starting the service on {endPoint} timed out");
                    throw new TaggingSessionServerException($"Starting the service on {endPoint} timed out", ServerErrorCode.StartTimedOut);
                }

                Logger?.LogVerbose($"***************** EmbeddedServer.StartServerAsync server not yet ready on {endPoint}");

                await Task.Delay( 2 * 1000 );
            }

            // A null defaultSessionInformation skips session creation, and the method ends once
            // the server answers.
            if (defaultSessionInformation != null)
            {
                Logger?.LogVerbose($"***************** EmbeddedServer.StartServerAsync: Creating default tagging session");

                // Create default tagging session 
                var rpcSessionInformation = new rpcSessionInformation()
                {
                    Name = defaultSessionInformation.Title,
                    SessionId = defaultSessionInformation.Id,
                    Description = defaultSessionInformation.Description,
                };

                try
                {
                    // Calls the service implementation in-process with a null call context instead
                    // of going through gRPC.
                    await m_service.CreateTaggingSession(rpcSessionInformation, null);
                }
                catch(Exception ex)
                {
                    Logger?.LogInfo($"***************** EmbeddedServer.StartServerAsync CreateTaggingSession FAIL");
                    Logger?.LogError($"Failed to create the default session");
                    // The server already answers at this point; only the failure to create the
                    // session is reported.
                    throw new TaggingSessionServerException($"Failed to create the default session", ex);
                }
            }
        }

        /// <summary>
        /// Does nothing when no start ever created a server. The fields are not cleared, so a later
        /// start replaces them.
        /// </summary>
        public async Task StopServerAsync()
        {
            // ***NOTE***:  this function needs to be called when app exits

            try
            {
                if (m_server != null)
                {
                    Logger?.LogVerbose($"******************* StopServerAsync before m_server.ShutdownAsync()");

                    if (m_service != null)
                    {
                        m_service.PrepareForShutdown();
                    }

                    // Grpc.Core's KillAsync cancels in-flight calls rather than waiting for them
                    // to finish.
                    await m_server.KillAsync();

                    Logger?.LogVerbose($"******************* StopServerAsync after m_server.ShutdownAsync()");
                }
            }
            catch( Exception ex )
            {
                Logger?.LogError( "Failed to stop the server", ex);
                // Rethrown with throw; so the original exception and its stack trace reach the
                // caller after logging.
                throw;
            }
        }

        public Task<ServerState> GetServerStateAsync(string ipAddress, int port)
        {
            return ServerHelper.GetServerStateAsync(ipAddress, port);
        }

        private Server m_server;

        private TaggingSessionServiceImp m_service;
        
    }
}
