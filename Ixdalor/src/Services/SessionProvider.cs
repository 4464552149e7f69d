using System.Threading.Tasks;

namespace Ixdalor.Services;

/// <summary>
/// Abstraction over session key material. Implemented by <see cref="AuthManager"/>, which holds
/// the helper's session.
/// </summary>
public interface ISessionProvider
{
    Task<string?> GetSessionBoundKeyAsync();
    Task<bool> HasSessionKeyAsync();
    Task<string?> GetSessionIdAsync();
}

/// <summary>
/// Provides the X-Session-Bound-Key for non-token endpoints (ReportDownload).
/// Returns null when no session key is stored — callers must treat this as
/// SESSION_KEY_REQUIRED (callers will either redirect to login or return a
/// graceful "no session" state).
///
/// Security: the key never logs. Token-bearing endpoints use
/// DeviceTokenHandler instead and do not route through this provider.
/// </summary>
public sealed class SessionProvider : ISessionBoundKeyProvider, IRequestHeaderProvider
{
    private readonly ISessionProvider _store;

    public SessionProvider(ISessionProvider store)
    {
        _store = store;
    }

    /// <summary>
    /// A null result means no session key is stored.
    /// </summary>
    public Task<string?> GetKeyAsync() => _store.GetSessionBoundKeyAsync();

    public async Task<bool> SetKeyAsync(string key)
    {
        // SessionProvider is read-only from a mutation perspective;
        // writes go through SessionStore.
        _ = key;
        // Always reports false, so callers can tell the key was not stored here.
        return await Task.FromResult(false);
    }

    /// <summary>
    /// Always reports success without touching the store; the stored key stays in place.
    /// </summary>
    public Task<bool> ClearKeyAsync() => Task.FromResult(true);

    public async Task<System.Collections.Generic.IReadOnlyDictionary<string, string>> GetHeadersAsync()
    {
        // Attach the X-Session-Bound-Key when present, plus the device session
        // id under BOTH the canonical X-Session-Id and its legacy
        // alias X-Session-ID (transitional compat). Either header is resolved
        // case-insensitively; sending both lets the cutover land
        // without breaking in-flight readers. Returning an empty dict lets
        // DeviceTokenHandler attach the Bearer header only when the token provider
        // has a value as well.
        var headers = new System.Collections.Generic.Dictionary<string, string>();
        var key = await _store.GetSessionBoundKeyAsync();
        // A blank key is omitted instead of being sent as an empty header value.
        if (!string.IsNullOrWhiteSpace(key))
            headers["X-Session-Bound-Key"] = key;

        var sessionId = await _store.GetSessionIdAsync();
        // A null, empty or whitespace-only session id adds neither header, so the result may be
        // empty when no session is stored.
        if (!string.IsNullOrWhiteSpace(sessionId))
        {
            headers["X-Session-Id"] = sessionId;
            // Both spellings are sent because HTTP header names are case-insensitive but the
            // dictionary keys are not, so each casing takes its own entry.
            headers["X-Session-ID"] = sessionId;
        }
        return headers;
    }
}
