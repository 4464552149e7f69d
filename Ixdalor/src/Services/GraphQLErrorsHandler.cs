using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Ixdalor.Services;

/// <summary>
/// Rewrites a GraphQL response that carries both a non-empty errors array
/// and a data object so that data becomes null. The client then treats the
/// call as failed and its error handling sees the errors, instead of a
/// result that looks successful.
///
/// Transform is confined to responses that carry a non-empty errors AND a
/// non-null data object. Genuine read successes and existing clean failures
/// are unchanged.
/// </summary>
internal sealed class GraphQLErrorsHandler : DelegatingHandler
{
    protected override async Task<HttpResponseMessage> SendAsync(
        HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);

        // Buffering lets the body be read here and still be read again when no rewrite happens.
        await response.Content.LoadIntoBufferAsync().ConfigureAwait(false);
        string body = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
        string? rewritten = WithErrorsReachable(body);
        if (rewritten is not null)
        {
            // The original content type is kept so the client still decodes the rewritten body as
            // it did before.
            MediaTypeHeaderValue? contentType = response.Content.Headers.ContentType;
            response.Content = new StringContent(rewritten, Encoding.UTF8);
            response.Content.Headers.ContentType = contentType
                ?? new MediaTypeHeaderValue("application/json");
        }

        return response;
    }

    /// <summary>
    /// Rewrites errors+data to errors+data:null, or returns null when the
    /// body carries no errors, is not a JSON object, or has no/null data.
    /// </summary>
    internal static string? WithErrorsReachable(string responseBody)
    {
        // Cheap reject before paying for a parse: without errors there is
        // nothing to rewrite.
        if (!responseBody.Contains("\"errors\"", StringComparison.Ordinal)) return null;

        try
        {
            if (JsonNode.Parse(responseBody) is not JsonObject root) return null;
            if (root["errors"] is not JsonArray { Count: > 0 }) return null;
            // A missing or null data already leaves the errors visible, so those bodies pass
            // through unchanged.
            if (root["data"] is not JsonObject) return null;

            // Nulling data makes the client report the call as failed.
            root["data"] = null;
            return root.ToJsonString();
        }
        catch (JsonException)
        {
            return null;
        }
    }
}
