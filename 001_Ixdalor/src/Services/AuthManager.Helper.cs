using Entity.Agent.V1;

namespace Ixdalor.Services;

/// <summary>The helper's side of sign-in: its auth-state reports.</summary>
public sealed partial class AuthManager
{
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
}
