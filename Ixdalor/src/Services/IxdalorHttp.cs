namespace Ixdalor.Services;

/// <summary>
/// The app's HTTP client for the Ixdalor API outside the generated GraphQL client (link pages,
/// images, resend verification, support): every request carries the signed-in token and the
/// session headers.
/// </summary>
public static class IxdalorHttp
{
    /// <summary>Declared before <see cref="Client"/>, whose initializer reads it.</summary>
    private static readonly IRequestHeaderProvider Session = new CurrentSession();

    public static HttpClient Client { get; } = new(new DeviceTokenHandler(Token, Session) { InnerHandler = new HttpClientHandler() });

    /// <summary>The token and session headers of <see cref="AuthManager.Current"/>, for the GraphQL client's handlers.</summary>
    internal static DelegatingHandler Authorized() => new DeviceTokenHandler(Token, Session);

    private static string? Token() => AuthManager.Current?.Token;

    /// <summary>The session headers of whichever manager is current when a request goes out.</summary>
    private sealed class CurrentSession : IRequestHeaderProvider
    {
        private static readonly IReadOnlyDictionary<string, string> None = new Dictionary<string, string>();

        public Task<IReadOnlyDictionary<string, string>> GetHeadersAsync() =>
            AuthManager.Current is { } auth
                ? new SessionProvider(auth).GetHeadersAsync()
                : Task.FromResult(None);
    }
}
