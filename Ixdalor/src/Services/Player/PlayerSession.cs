using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Ixdalor.Core.Logging;

namespace Ixdalor.Services.Player;

/// <summary>
/// Keeps the engine's user session in step with the signed-in user. It watches the
/// <see cref="AuthManager"/> and the <see cref="UserManager"/>, and pushes the user id and token
/// to the engine only once both are known.
/// </summary>
/// <remarks>
/// When the token goes away the engine is signed out (<c>ixdalor_player_sign_out</c>) off the
/// calling thread; a later push waits until that sign-out has completed.
/// </remarks>
public sealed class PlayerSession
{
    private const string LogCategory = "PlayerSession";

    private readonly AuthManager _auth;
    private readonly UserManager _users;
    private readonly HelperClient _helper;
    private bool _signedOut;
    private Task _signingOut = Task.CompletedTask;

    public PlayerSession(AuthManager auth, UserManager users, HelperClient helper)
    {
        _auth = auth;
        _users = users;
        _helper = helper;
        auth.PropertyChanged += OnAuthPropertyChanged;
        users.PropertyChanged += OnUserPropertyChanged;
    }

    /// <summary>
    /// Gives the engine this install's key directory, its identifier and the GraphQL endpoint.
    /// Failures are logged, never thrown.
    /// </summary>
    public static void Configure()
    {
        try
        {
            var status = NativePlayer.ixdalor_player_set_identity(
                System.IO.Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    HelperIdentifier.Identifier, "Keys"),
                HelperIdentifier.Identifier, AppEnvironment.GraphQLUri.ToString());
            if (status != NativePlayer.IxdalorStatus.Ok)
                IxdalorLog.Warn(LogCategory, $"set_identity → {status}: {NativePlayer.LastError()}", "Configure");
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(LogCategory, "set_identity threw.", ex, "Configure");
        }
    }

    private void OnAuthPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only State and token-generation changes can start or end a session. Other property
        // changes are ignored.
        if (e.PropertyName != nameof(AuthManager.State)
            && e.PropertyName != nameof(AuthManager.AuthTokenGeneration)) return;

        // No token: the session has ended.
        if (_auth.Token is null)
        {
            EndSession();
            return;
        }

        // Clearing this lets the next loss of the token sign out again, since EndSession runs only
        // once per session.
        _signedOut = false;

        // Resolve the user if the manager does not hold one yet.
        if (_users.CurrentUser is null) _ = _users.EnsureLoadedAsync(_helper);

        // This is not awaited and may run before the user is loaded. The later CurrentUser change
        // then pushes again.
        PushAsync();
    }

    private void OnUserPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(UserManager.CurrentUser)) _ = PushAsync();
    }

    /// <summary>Pushes the user id and token to the engine once both are known, after any
    /// pending sign-out has completed.</summary>
    private async Task PushAsync()
    {
        // ConfigureAwait(true) resumes on the caller's context, so the managers' properties are
        // read there once any sign-out has finished.
        await _signingOut.ConfigureAwait(true);

        var token = _auth.Token;
        // If the token or the user id is missing, nothing is pushed. A later auth or user change
        // tries again.
        if (token is not { } t || _users.CurrentUser?.Id is not { } id) return;

        var status = NativePlayer.ixdalor_player_set_user_session(id, t);
        if (status != NativePlayer.IxdalorStatus.Ok)
            IxdalorLog.Warn(LogCategory, $"set_user_session → {status}: {NativePlayer.LastError()}", "PushAsync");
    }

    private void EndSession()
    {
        if (_signedOut) return;
        _signedOut = true;

        // Sign out off the calling thread, queued behind any earlier sign-out.
        var previous = _signingOut;
        // Each sign-out waits on the task before it, so sign-outs run in order, and a push started
        // afterwards waits for all of them.
        _signingOut = Task.Run(async () =>
        {
            await previous.ConfigureAwait(false);
            var status = NativePlayer.ixdalor_player_sign_out();
            if (status == NativePlayer.IxdalorStatus.Ok)
                IxdalorLog.Info(LogCategory, "Signed the player out: its key was replaced.", "EndSession");
            else IxdalorLog.Warn(LogCategory, $"sign_out → {status}: {NativePlayer.LastError()}", "EndSession");
        });
    }
}
