using System.Diagnostics;
using CommunityToolkit.Mvvm.ComponentModel;
using Entity.Agent.V1;
using Ixdalor.Core;
using Ixdalor.Core.Logging;

namespace Ixdalor.Services;

/// <summary>
/// Sign-in as the helper holds it. The helper owns the session: it runs the browser and
/// device-code sign-ins, keeps the token and reports each change as an <see cref="AuthStateEvent"/>,
/// which <see cref="HelperManager"/> hands to <see cref="Apply"/>. <see cref="AuthState.Determining"/>
/// lasts until the first such report.
/// </summary>
public sealed partial class AuthManager : ObservableObject, ISessionProvider
{
    private const string LogCategory = "AuthManager";

    private readonly HelperClient _client;

    /// <summary>The sign-in page of the sign-in in progress, for <see cref="ReopenBrowser"/>.</summary>
    private string? _authorizeUrl;

    /// <summary>The helper's session id and session-bound key while signed in, for <see cref="SessionProvider"/>.</summary>
    private string? _sessionId;
    private string? _sessionBoundKey;

    [ObservableProperty]
    public partial AuthState State { get; private set; }

    [ObservableProperty]
    public partial bool EmailVerified { get; private set; }

    /// <summary>Why the last sign-in failed, for the login screen; null when it did not.</summary>
    [ObservableProperty]
    public partial string? LoginFailure { get; private set; }

    /// <summary>The code the user types on the device-code page while <see cref="AuthState.Pending"/>.</summary>
    [ObservableProperty]
    public partial string? PendingUserCode { get; private set; }

    /// <summary>The bearer token of the signed-in user; null while signed out.</summary>
    [ObservableProperty]
    public partial string? Token { get; private set; }

    /// <summary>Bumped each time the token changes, so work that failed under the old one can ask again.</summary>
    [ObservableProperty]
    public partial int AuthTokenGeneration { get; private set; }

    public AuthManager(HelperClient client)
    {
        _client = client;
        Current = this;
    }

    /// <summary>The app's one manager, whose token the API clients send.</summary>
    internal static AuthManager? Current { get; private set; }

    /// <summary>The device-code sign-in is offered in development builds.</summary>
    public static bool OffersCodeLogin => BuildConfig.IsDev;

    /// <summary>Signed in for the link funnel's <c>signed_in</c>; null while still determining.</summary>
    public bool? LinkFunnelSignedIn => State switch
    {
        AuthState.Determining => null,
        AuthState.Authorized => true,
        _ => false,
    };

    public Task LoginAsync() => BeginBrowserLoginAsync(BrowserLoginIntent.Login);

    public Task SignupAsync() => BeginBrowserLoginAsync(BrowserLoginIntent.Signup);

    /// <summary>
    /// Starts the device-code sign-in: the helper answers with the code to show and the page to
    /// type it on, which opens in the browser.
    /// </summary>
    public async Task LoginWithCodeAsync()
    {
        LoginFailure = null;
        State = AuthState.LoggingIn;
        try
        {
            var response = await _client.ManageAuthAsync(AuthenticationAction.Authorize);
            var authorize = response.BeginBrowserLogin
                ?? throw new InvalidOperationException("The helper began a code login but returned no code.");
            _authorizeUrl = authorize.AuthorizeUrl;
            PendingUserCode = authorize.UserCode;
            State = AuthState.Pending;
            OpenBrowser(_authorizeUrl);
        }
        catch (Exception e)
        {
            Fail("Couldn't start signing in. Please try again.", e);
        }
    }

    /// <summary>Opens the sign-in page of the sign-in in progress again.</summary>
    public void ReopenBrowser()
    {
        if (_authorizeUrl is not { } url)
            return;
        try
        {
            OpenBrowser(url);
        }
        catch (Exception e)
        {
            // Called straight from the login screen's button: a browser that won't open is logged.
            IxdalorLog.Warn(LogCategory, "Couldn't open the browser: " + e.Message);
        }
    }

    /// <summary>Hands the <c>ixdalor://auth/callback</c> URL to the helper, which ends the sign-in.</summary>
    public async Task CompleteBrowserLoginAsync(string callbackUrl)
    {
        try
        {
            await _client.CompleteBrowserLoginAsync(callbackUrl);
            _authorizeUrl = null;
        }
        catch (Exception e)
        {
            Fail("Couldn't finish signing in. Please try again.", e);
            throw;
        }
    }

    public async Task CancelLoginAsync()
    {
        _authorizeUrl = null;
        PendingUserCode = null;
        State = AuthState.Unauthorized;
        await _client.ManageAuthAsync(AuthenticationAction.Cancel);
    }

    /// <summary>Signs out at the helper; the token is dropped here at once.</summary>
    public async Task LogoutAsync()
    {
        _sessionId = _sessionBoundKey = null;
        SetToken(null);
        EmailVerified = false;
        State = AuthState.Unauthorized;
        await _client.ManageAuthAsync(AuthenticationAction.Unauthorize);
    }

    private async Task BeginBrowserLoginAsync(BrowserLoginIntent intent)
    {
        LoginFailure = null;
        State = AuthState.LoggingIn;
        try
        {
            _authorizeUrl = await _client.BeginBrowserLoginAsync(intent, DeepLink.LoginRedirect);
            OpenBrowser(_authorizeUrl);
        }
        catch (Exception e)
        {
            Fail("Couldn't start signing in. Please try again.", e);
        }
    }

    /// <summary>
    /// Takes the helper's report. The token and e-mail state are set before the state, so a handler
    /// of <see cref="State"/> reads the matching token.
    /// </summary>
    public void Apply(AuthStateEvent report)
    {
        var state = report.State switch
        {
            AuthStateEvent.Types.State.Unauthorized => AuthState.Unauthorized,
            AuthStateEvent.Types.State.LoggingIn => AuthState.LoggingIn,
            AuthStateEvent.Types.State.Pending => AuthState.Pending,
            AuthStateEvent.Types.State.Authorized => AuthState.Authorized,
            _ => AuthState.Determining,
        };
        var authorized = state == AuthState.Authorized;
        _sessionId = authorized && report.HasSessionId ? report.SessionId : null;
        _sessionBoundKey = authorized && report.HasSessionBoundKey ? report.SessionBoundKey : null;
        SetToken(authorized && report.HasToken ? report.Token : null);
        EmailVerified = authorized && report.EmailVerified;
        if (report.HasFailure)
            LoginFailure = report.Failure;
        else if (authorized)
            LoginFailure = null;
        if (state != AuthState.Pending)
            PendingUserCode = null;
        State = state;
    }

    Task<string?> ISessionProvider.GetSessionBoundKeyAsync() => Task.FromResult(_sessionBoundKey);

    Task<bool> ISessionProvider.HasSessionKeyAsync() => Task.FromResult(_sessionBoundKey is not null);

    Task<string?> ISessionProvider.GetSessionIdAsync() => Task.FromResult(_sessionId);

    private void SetToken(string? token)
    {
        if (token == Token)
            return;
        Token = token;
        AuthTokenGeneration++;
    }

    private void Fail(string message, Exception e)
    {
        IxdalorLog.Warn(LogCategory, $"{message} ({TokenRedaction.Redact(e.Message)})");
        _authorizeUrl = null;
        PendingUserCode = null;
        LoginFailure = message;
        State = AuthState.Unauthorized;
    }

    private static void OpenBrowser(string url) =>
        Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
}
