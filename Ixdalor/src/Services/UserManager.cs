using System.ComponentModel;
using Entity.Agent.V1;
using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalor.Core;
using Ixdalor.Core.Logging;
using Ixdalor.GraphQL;

namespace Ixdalor.Services;

/// <summary>
/// Singleton holding the signed-in user's profile, loaded once per run from Helper and
/// shared app-wide (the status-bar identity group is bound to it). Null until
/// <see cref="EnsureLoadedAsync"/> succeeds — failure is non-fatal and retried on the
/// next call.
/// </summary>
public sealed partial class UserManager : ObservableObject
{
    private const string LogCategory = "UserManager";

    /// <summary>The current run's load, awaited by concurrent callers instead of racing one.</summary>
    private Task? _loadTask;
    /// <summary>
    /// The terms task in flight for the current session, cleared when it completes or on sign-out.
    /// </summary>
    private Task? _termsCheck;

    /// <summary>
    /// Bumped on sign-out: an accept in flight from before the sign-out must not repaint
    /// the next account's flow as accepted.
    /// </summary>
    private int _session;

    private readonly AuthManager _auth;

    [ObservableProperty]
    public partial UserProfile? CurrentUser { get; private set; }

    /// <summary>Whether the current user accepted the service terms (see <see cref="TermsAcceptance"/>).</summary>
    [ObservableProperty]
    public partial TermsAcceptance Terms { get; private set; }

    public UserManager(AuthManager auth)
    {
        _auth = auth;
        auth.PropertyChanged += OnAuthPropertyChanged;
    }

    /// <summary>
    /// Starts the terms check — once per account: the second caller joins the task
    /// already running, and a <see cref="TermsAcceptance.CheckFailed"/> result does not
    /// pin the app (a fresh call asks again).
    /// </summary>
    public Task CheckTermsAsync()
    {
        var status = Terms;
        // Accepted, Required and Checking are kept; only an unknown or failed state starts a new
        // ask.
        if (status is not (TermsAcceptance.Unknown or TermsAcceptance.CheckFailed))
        {
            // A caller arriving while Checking joins the running task; one arriving after a
            // settled answer gets a completed task.
            return _termsCheck ?? Task.CompletedTask;
        }
        // Setting Checking before the task starts means a second synchronous caller sees Checking
        // and joins instead of starting another.
        Terms = TermsAcceptance.Checking;
        return _termsCheck = RunTermsCheckAsync();
    }

    /// <summary>
    /// Asks until the answer is not a failure that a token change explains: a
    /// <see cref="TermsAcceptance.CheckFailed"/> while <see cref="AuthManager.AuthTokenGeneration"/>
    /// moved is asked again under the new token. A sign-out during the check discards
    /// the result.
    /// </summary>
    private async Task RunTermsCheckAsync()
    {
        // The session is captured first, so a sign-out bump during the awaits is detected
        // afterwards.
        var session = _session;
        int generation;
        TermsAcceptance status;
        do
        {
            generation = _auth.AuthTokenGeneration;
            status = await AskTermsAsync();
        }
        // Retries only a failure seen under a token that has since changed; a failure under an
        // unchanged token ends the loop.
        while (status == TermsAcceptance.CheckFailed &&
            session == _session && generation != _auth.AuthTokenGeneration);
        // A stale result leaves _termsCheck and Terms as the sign-out reset them for the next
        // account.
        if (session != _session)
        {
            return;
        }

        _termsCheck = null;
        Terms = status;
        IxdalorLog.Info(LogCategory, $"terms: {status}");
    }

    private static async Task<TermsAcceptance> AskTermsAsync()
    {
        try
        {
            var result = await IxdalorGraphQL.Client.TermsAcceptance.ExecuteAsync();
            var errors = result.Errors;
            if (errors is { Count: > 0 })
            {
                IxdalorLog.Warn(LogCategory, "TermsAcceptance failed: " + errors[0].Message);
            }
            else if (result.Data?.Me is { } me)
            {
                // A present acceptance timestamp means accepted; an absent one means pending,
                // never failed.
                return me.TermsOfUseAcceptedAt is not null ? TermsAcceptance.Accepted : TermsAcceptance.Required;
            }
            else
            {
                IxdalorLog.Warn(LogCategory, "TermsAcceptance returned no me.");
            }
        }
        catch (Exception e)
        {
            IxdalorLog.Warn(LogCategory, "TermsAcceptance raised: " + e.Message);
        }
        // Errors, a missing user and exceptions all converge on CheckFailed, which CheckTermsAsync
        // treats as retryable.
        return TermsAcceptance.CheckFailed;
    }

    /// <summary>
    /// Records acceptance and opens the app directly — no race, no re-check: the
    /// acceptance mutation updates Account.terms_of_use_accepted_at, so the trailing
    /// Me.TermsOfUseAcceptedAt of any result that won the race would read the same
    /// state anyway.
    /// </summary>
    public async Task<bool> AcceptTermsAsync()
    {
        // The session is captured before the mutation so a sign-out during the await is detected.
        var session = _session;
        try
        {
            var result = await IxdalorGraphQL.Client.AcceptPolicies.ExecuteAsync();
            var errors = result.Errors;
            if (errors is { Count: > 0 })
            {
                IxdalorLog.Warn(LogCategory, "AcceptPolicies failed: " + errors[0].Message);
                return false;
            }
            if (result.Data?.AcceptPolicies.TermsOfUseAcceptedAt is null)
            {
                IxdalorLog.Warn(LogCategory, "AcceptPolicies returned no acceptance.");
                return false;
            }
        }
        catch (Exception e)
        {
            IxdalorLog.Warn(LogCategory, "AcceptPolicies raised: " + e.Message);
            return false;
        }

        // The flow may have been abandoned (sign-out) while the mutation was in flight.
        if (session == _session)
        {
            IxdalorLog.Info(LogCategory, "terms accepted");
            Terms = TermsAcceptance.Accepted;
        }
        // True reports the server recorded acceptance even when the local state is left alone
        // after a sign-out.
        return true;
    }

    /// <summary>
    /// Loads <see cref="CurrentUser"/> if not already loaded. Safe to call repeatedly —
    /// concurrent callers join the same in-flight load, and a failed load is retried.
    /// </summary>
    public async Task EnsureLoadedAsync(HelperClient client)
    {
        if (CurrentUser is not null)
        {
            return;
        }

        // Concurrent callers await the same load and then return, whether it filled CurrentUser or
        // not.
        var inFlight = _loadTask;
        if (inFlight is not null)
        {
            await inFlight;
            return;
        }

        var task = LoadAsync(client);
        _loadTask = task;
        try
        {
            await task;
        }
        finally
        {
            // Cleared even on failure so the next call starts a fresh load instead of awaiting a
            // finished one.
            _loadTask = null;
        }
    }

    private async Task LoadAsync(HelperClient client)
    {
        try
        {
            // A sign-out during the await discards the response for the signed-out account.
            var session = _session;
            var response = await client.CurrentUserAsync();
            if (session != _session)
            {
                return;
            }
            CurrentUser = new UserProfile(
                response.Id,
                response.Name,
                response.Email,
                response.HasProfilePictureUrl ? response.ProfilePictureUrl : null);
            IxdalorLog.Info(LogCategory, "Loaded current user: " + response.Email);
        }
        catch (Exception e)
        {
            // Failure is swallowed and CurrentUser stays null, which makes the next
            // EnsureLoadedAsync call retry.
            IxdalorLog.Warn(LogCategory, "Failed to load current user: " + e.Message);
        }
    }

    private void OnAuthPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // A token change re-asks only after a failed check; an accepted or pending answer is not
        // re-queried.
        if (e.PropertyName == nameof(AuthManager.AuthTokenGeneration) &&
            Terms == TermsAcceptance.CheckFailed)
        {
            // A new token may answer what the previous one could not: ask again.
            CheckTermsAsync();
            return;
        }
        if (e.PropertyName != nameof(AuthManager.State))
        {
            return;
        }

        // Signed out: the per-account state is wiped before the next account can read it.
        if (sender is AuthManager auth && auth.State == AuthState.Unauthorized)
        {
            CurrentUser = null;
            // Bumping the session invalidates any terms check or acceptance still in flight from
            // the signed-out account.
            _session++;
            _termsCheck = null;
            Terms = TermsAcceptance.Unknown;
        }
    }
}
