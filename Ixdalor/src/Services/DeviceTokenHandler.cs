using System.Net.Http.Headers;

namespace Ixdalor.Services;

/// <summary>
/// Puts the signed-in user's bearer token and the session headers on every request. With no
/// token the request goes without an Authorization header; with no session, without those headers.
/// </summary>
public sealed class DeviceTokenHandler(Func<string?> token, IRequestHeaderProvider headers) : DelegatingHandler
{
    protected override async Task<HttpResponseMessage> SendAsync(
        HttpRequestMessage request, CancellationToken cancellationToken)
    {
        if (token() is { Length: > 0 } bearer)
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", bearer);

        foreach (var (name, value) in await headers.GetHeadersAsync().ConfigureAwait(false))
        {
            request.Headers.Remove(name);
            request.Headers.TryAddWithoutValidation(name, value);
        }

        return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
    }
}
