using System.Security.Cryptography.X509Certificates;
using Entity.Agent.V1;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Ixdalor.Tests.TestSupport;

/// <summary>
/// A local gRPC server standing in for the helper: it serves an AgentSocketService implementation
/// on a pipe name. Off Windows <c>NamedPipeClientStream(".", name)</c> dials the Unix socket
/// <c>$TMPDIR/CoreFxPipe_&lt;name&gt;</c>, so Kestrel listens there (on Windows on the named pipe
/// itself) with HTTP/2, over the helper's side of the local TLS set (Ixdalor/Tls) as the app
/// expects by default.
/// </summary>
public sealed class FakeHelper : IAsyncDisposable
{
    private readonly WebApplication _app;
    private readonly string _socketPath;

    private FakeHelper(WebApplication app, string pipeName, string socketPath)
    {
        _app = app;
        PipeName = pipeName;
        _socketPath = socketPath;
    }

    /// <summary>The pipe name to hand to HelperClient / HelperManager.</summary>
    public string PipeName { get; }

    /// <summary>A pipe name no other test uses.</summary>
    public static string NewPipeName() => "ixdalor-test-" + Guid.NewGuid().ToString("N")[..12];

    /// <summary>
    /// Serves <paramref name="service"/> on <paramref name="pipeName"/> (a new name when null; the
    /// same name again after a stop stands for a restarted helper).
    /// </summary>
    public static async Task<FakeHelper> StartAsync<TService>(TService service, string? pipeName = null)
        where TService : AgentSocketService.AgentSocketServiceBase
    {
        pipeName ??= NewPipeName();
        var socketPath = Path.Combine(Path.GetTempPath(), "CoreFxPipe_" + pipeName);
        File.Delete(socketPath);

        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.Services.AddGrpc();
        builder.Services.AddSingleton(service);
        void Listen(ListenOptions listen)
        {
            listen.Protocols = HttpProtocols.Http2;
            listen.UseHttps(ServerCertificate());
        }
        builder.WebHost.ConfigureKestrel(kestrel =>
        {
            if (OperatingSystem.IsWindows())
                kestrel.ListenNamedPipe(pipeName, Listen);
            else
                kestrel.ListenUnixSocket(socketPath, Listen);
        });
        var app = builder.Build();
        app.MapGrpcService<TService>();
        await app.StartAsync();
        return new FakeHelper(app, pipeName, socketPath);
    }

    /// <summary>Stops serving at once, as a helper that goes away: open calls and streams break.</summary>
    public async ValueTask DisposeAsync()
    {
        await _app.StopAsync(new CancellationToken(canceled: true));
        await _app.DisposeAsync();
        File.Delete(_socketPath);
    }

    private static X509Certificate2 ServerCertificate()
    {
        var folder = Path.Combine(AppContext.BaseDirectory, "Tls");
        using var pem = X509Certificate2.CreateFromPemFile(
            Path.Combine(folder, "server.crt"), Path.Combine(folder, "server.key"));
        // Reloaded from PKCS#12 so the key is usable by the platform's TLS on every OS.
        return X509CertificateLoader.LoadPkcs12(pem.Export(X509ContentType.Pkcs12), null);
    }
}
