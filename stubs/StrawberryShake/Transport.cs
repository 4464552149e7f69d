// Stands in for the StrawberryShake HTTP transport (StrawberryShake.Transport.Http), which NuGet
// does not serve here.

using System.Net.Http.Headers;
using System.Text.Json;
using StrawberryShake.Json.Serialization;

namespace StrawberryShake.Transport
{
    /// <summary>
    /// What the connection got back: the parsed body, if there was one, and the exception of a
    /// failed send, a failed status or an unreadable body.
    /// </summary>
    public sealed class Response<TBody> : IDisposable where TBody : class, IDisposable
    {
        public Response(TBody? body, Exception? exception)
        {
            Body = body;
            Exception = exception;
        }

        public TBody? Body { get; }

        public Exception? Exception { get; }

        public void Dispose() => Body?.Dispose();
    }
}

namespace StrawberryShake.Transport.Http
{
    using StrawberryShake.Transport;

    /// <summary>
    /// Sends an operation as a GraphQL-over-HTTP POST: a JSON body with <c>query</c>,
    /// <c>operationName</c> and <c>variables</c>, to the client's base address. A request may
    /// carry its own URI and HttpClient in its context data under <see cref="RequestUri"/> and
    /// <see cref="HttpClient"/>.
    /// </summary>
    public sealed class HttpConnection
    {
        public const string RequestUri = "StrawberryShake.Transport.Http.HttpConnection.RequestUri";
        public const string HttpClient = "StrawberryShake.Transport.Http.HttpConnection.HttpClient";

        private readonly Func<System.Net.Http.HttpClient> _createClient;

        public HttpConnection(Func<System.Net.Http.HttpClient> createClient)
        {
            _createClient = createClient;
        }

        public async Task<Response<JsonDocument>> ExecuteAsync(
            OperationRequest request,
            CancellationToken cancellationToken = default)
        {
            var client = request.ContextData.TryGetValue(HttpClient, out var c) && c is System.Net.Http.HttpClient own
                ? own
                : _createClient();
            var uri = request.ContextData.TryGetValue(RequestUri, out var u) && u is Uri given
                ? given
                : client.BaseAddress;

            try
            {
                using var message = new HttpRequestMessage(HttpMethod.Post, uri)
                {
                    Content = new ByteArrayContent(JsonOperationRequestSerializer.Serialize(request))
                };
                message.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json") { CharSet = "utf-8" };
                message.Headers.Accept.ParseAdd("application/graphql-response+json");
                message.Headers.Accept.ParseAdd("application/json");

                using var response = await client.SendAsync(message, cancellationToken).ConfigureAwait(false);
                var bytes = await response.Content.ReadAsByteArrayAsync(cancellationToken).ConfigureAwait(false);

                JsonDocument? body = null;
                Exception? failure = null;
                try
                {
                    body = bytes.Length == 0 ? null : JsonDocument.Parse(bytes);
                }
                catch (JsonException ex)
                {
                    failure = ex;
                }

                if (!response.IsSuccessStatusCode)
                {
                    // A GraphQL server may answer errors with a failure status; the body still counts.
                    failure = new HttpRequestException(
                        $"Response status code does not indicate success: {(int)response.StatusCode} ({response.ReasonPhrase}).",
                        failure,
                        response.StatusCode);
                }

                return new Response<JsonDocument>(body, failure);
            }
            catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException { CancellationToken.IsCancellationRequested: false })
            {
                return new Response<JsonDocument>(null, ex);
            }
        }
    }
}

namespace StrawberryShake.Json.Serialization
{
    using System.Collections;
    using System.Globalization;

    /// <summary>
    /// Writes the JSON body of a request. Variables arrive already formatted: strings, numbers,
    /// booleans, lists, and input objects as key/value pairs.
    /// </summary>
    internal static class JsonOperationRequestSerializer
    {
        public static byte[] Serialize(OperationRequest request)
        {
            using var buffer = new MemoryStream();
            using (var writer = new Utf8JsonWriter(buffer))
            {
                writer.WriteStartObject();
                writer.WriteString("query", request.Document.Body);
                writer.WriteString("operationName", request.Name);
                writer.WritePropertyName("variables");
                WriteValue(writer, request.Variables);
                writer.WriteEndObject();
            }

            return buffer.ToArray();
        }

        private static void WriteValue(Utf8JsonWriter writer, object? value)
        {
            switch (value)
            {
                case null:
                    writer.WriteNullValue();
                    break;
                case string s:
                    writer.WriteStringValue(s);
                    break;
                case bool b:
                    writer.WriteBooleanValue(b);
                    break;
                case int or long or short or byte or uint or ulong or ushort or sbyte:
                    writer.WriteRawValue(Convert.ToString(value, CultureInfo.InvariantCulture)!);
                    break;
                case double d:
                    writer.WriteNumberValue(d);
                    break;
                case float f:
                    writer.WriteNumberValue(f);
                    break;
                case decimal m:
                    writer.WriteNumberValue(m);
                    break;
                case Guid g:
                    writer.WriteStringValue(g);
                    break;
                case JsonElement e:
                    e.WriteTo(writer);
                    break;
                case IEnumerable<KeyValuePair<string, object?>> fields:
                    writer.WriteStartObject();
                    foreach (var field in fields)
                    {
                        writer.WritePropertyName(field.Key);
                        WriteValue(writer, field.Value);
                    }
                    writer.WriteEndObject();
                    break;
                case IEnumerable list:
                    writer.WriteStartArray();
                    foreach (var item in list)
                    {
                        WriteValue(writer, item);
                    }
                    writer.WriteEndArray();
                    break;
                default:
                    throw new GraphQLClientException($"The variable value type {value.GetType()} cannot be written.");
            }
        }
    }
}

namespace StrawberryShake.Transport.WebSockets
{
    /// <summary>
    /// Generated files import this namespace; the client here has no subscriptions, so nothing
    /// of the WebSocket transport is needed.
    /// </summary>
    internal static class WebSocketTransport
    {
    }
}

namespace StrawberryShake.Http
{
    /// <summary>
    /// Generated files import this namespace (the runtime's older HTTP namespace); nothing of it
    /// is used.
    /// </summary>
    internal static class LegacyHttpTransport
    {
    }
}
