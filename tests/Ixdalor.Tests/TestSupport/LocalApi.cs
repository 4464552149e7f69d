using System.Collections.Concurrent;
using System.Net;
using System.Text;
using System.Text.Json;
using Ixdalor.Services;

namespace Ixdalor.Tests.TestSupport;

/// <summary>
/// A local stand-in for the Ixdalor API at the build's <see cref="AppEnvironment.ApiUrl"/> (a
/// loopback address in a test build): it records each GraphQL request and answers with
/// <see cref="Answer"/>. One per test run; tests that use it share the "LocalApi" collection.
/// </summary>
public sealed class LocalApi : IDisposable
{
    private readonly HttpListener _listener = new();

    public LocalApi()
    {
        _listener.Prefixes.Add(AppEnvironment.ApiUrl + "/");
        _listener.Start();
        _ = ServeAsync();
    }

    /// <summary>The JSON body to answer a request with, given the request.</summary>
    public Func<Request, string> Answer { get; set; } = _ => """{"data":null}""";

    public ConcurrentQueue<Request> Requests { get; } = new();

    public Request Last => Requests.Last();

    public sealed record Request(string Path, string? OperationName, string? Authorization, string? SessionId, JsonElement Variables);

    private async Task ServeAsync()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await _listener.GetContextAsync();
            }
            catch (Exception) when (!_listener.IsListening)
            {
                return;
            }

            using var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8);
            using var body = JsonDocument.Parse(await reader.ReadToEndAsync());
            var request = new Request(
                context.Request.Url!.AbsolutePath,
                body.RootElement.TryGetProperty("operationName", out var name) ? name.GetString() : null,
                context.Request.Headers["Authorization"],
                context.Request.Headers["X-Session-Id"],
                body.RootElement.TryGetProperty("variables", out var variables) ? variables.Clone() : default);
            Requests.Enqueue(request);

            var answer = Encoding.UTF8.GetBytes(Answer(request));
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = answer.Length;
            await context.Response.OutputStream.WriteAsync(answer);
            context.Response.Close();
        }
    }

    public void Dispose() => _listener.Close();
}

[CollectionDefinition("LocalApi")]
public sealed class LocalApiCollection : ICollectionFixture<LocalApi>;
