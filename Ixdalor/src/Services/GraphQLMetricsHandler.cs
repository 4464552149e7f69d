/*
 * Times each outbound GraphQL HTTP call and labels it with the request's operation name and a
 * result class. The result comes from the response status or the exception. The labels are built
 * in the finally block, so every exit records exactly one duration sample: success, rethrown
 * cancellation or transport failure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Ixdalor.Core.Metrics;

namespace Ixdalor.Services;

/// <summary>
/// Metric source for outbound GraphQL traffic.
///
/// Emits:
///   langohr.graphql.duration_ms (operation, result)
///   langohr.graphql.error (operation, result) for every result other than
///   ok or cancelled
/// result is ok | cancelled | http_4xx | http_5xx | http_other |
/// transport_error. Every failure path closes the series.
///
/// operation is the GraphQL operation name, or "unknown" when the request
/// body names none.
/// </summary>
internal sealed class GraphQLMetricsHandler : DelegatingHandler
{
    protected override async Task<HttpResponseMessage> SendAsync(
        HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // Runs before the timer starts, so reading the request body is not counted in the
        // duration.
        string operation = await ReadOperationNameAsync(request, cancellationToken).ConfigureAwait(false);
        long started = Stopwatch.GetTimestamp();
        string outcome = "transport_error";

        try
        {
            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            // IsSuccessStatusCode covers 200–299; the rest fall through by threshold: 404 gives
            // http_4xx, 503 gives http_5xx, and 304 gives http_other.
            outcome = response.IsSuccessStatusCode ? "ok"
                : response.StatusCode >= System.Net.HttpStatusCode.InternalServerError ? "http_5xx"
                : response.StatusCode >= System.Net.HttpStatusCode.BadRequest ? "http_4xx"
                : "http_other";
            return response;
        }
        catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
        {
            // Labelled cancelled only when the caller's own token fired; a cancellation exception
            // raised otherwise lands in the next catch as transport_error.
            outcome = "cancelled";
            throw;
        }
        catch
        {
            outcome = "transport_error";
            throw;
        }
        finally
        {
            double durationMs = Stopwatch.GetElapsedTime(started).TotalMilliseconds;
            var labels = new KeyValuePair<string, string>[]
            {
                new("operation", operation),
                new("result", outcome),
            };
            Metric.Histogram("langohr.graphql.duration_ms", durationMs, labels);
            // Ok and cancelled calls record only the histogram; every other result also increments
            // the error counter with the same labels.
            if (outcome != "ok" && outcome != "cancelled")
                Metric.Counter("langohr.graphql.error", 1, labels);
        }
    }

    private static async Task<string> ReadOperationNameAsync(
        HttpRequestMessage request, CancellationToken cancellationToken)
    {
        try
        {
            if (request.Content is null) return "unknown";
            // Buffering lets the body be read here and still be sent by the inner handler.
            await request.Content.LoadIntoBufferAsync().ConfigureAwait(false);
            string body = await request.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
            using var document = JsonDocument.Parse(body);
            // A missing, null or empty operationName yields unknown; a non-string value or
            // non-object root throws and is caught below, also giving unknown.
            return document.RootElement.TryGetProperty("operationName", out var name)
                && name.GetString() is { Length: > 0 } value
                ? value
                : "unknown";
        }
        catch
        {
            return "unknown";
        }
    }
}
