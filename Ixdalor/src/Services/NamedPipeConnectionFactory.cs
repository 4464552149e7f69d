using System.IO.Pipes;
using System.Net.Http;
using Grpc.Core;
using Grpc.Net.Client;

namespace Ixdalor.Services
{
    /// <summary>Creates gRPC channels whose connections are named-pipe streams to the local agent, over TLS unless TLS is disabled.</summary>
    public static class NamedPipeConnectionFactory
    {
        /// <summary>Creates a channel for the given pipe. The optional timeout bounds each pipe connect, on top of the connect callback's own cancellation token.</summary>
        public static GrpcChannel Create(string pipeName, TimeSpan? connectTimeout = null)
        {
            // Read once per Create, so the TLS choice is fixed for the channel's lifetime. Address
            // scheme, SslOptions and credentials must all follow the same flag.
            bool useTls = !HelperIdentifier.DisableTls;
            var handler = new SocketsHttpHandler
            {
                EnableMultipleHttp2Connections = true,
                ConnectCallback = async (_, ct) =>
                {
                    // A new pipe stream is made per connection. Since
                    // EnableMultipleHttp2Connections is on, the handler may call this several
                    // times for one channel. The returned stream is handed to the handler.
                    var stream = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut, PipeOptions.WriteThrough | PipeOptions.Asynchronous);
                    if (connectTimeout is { } timeout)
                    {
                        // Either the caller's token or the timeout cancels the connect. The linked
                        // source is disposed only after ConnectAsync finishes.
                        using var linked = CancellationTokenSource.CreateLinkedTokenSource(ct);
                        linked.CancelAfter(timeout);
                        await stream.ConnectAsync(linked.Token).ConfigureAwait(false);
                    }
                    else
                    {
                        await stream.ConnectAsync(ct).ConfigureAwait(false);
                    }
                    return stream;
                },
            };
            if (useTls)
            {
                handler.SslOptions = HelperTls.ClientOptions();
            }
            // Hostname here is only the authority/SNI; the callback ignores it and dials the pipe.
            return GrpcChannel.ForAddress(useTls ? TlsAddress : PlaintextAddress, new GrpcChannelOptions
            {
                HttpHandler = handler,
                Credentials = useTls ? ChannelCredentials.SecureSsl : ChannelCredentials.Insecure,
                DisposeHttpClient = false,
            });
        }

        // Authority/SNI for TLS pipes; arbitrary plaintext authority otherwise.
        private static readonly Uri PlaintextAddress = new("http://localhost");
        private static readonly Uri TlsAddress = new("https://agent.local");
    }
}
