using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Subscription;
using Ixdalor.GraphQL;

namespace Ixdalor.Services;

/// <summary>
/// The signed-in user's subscription as the server reports it (<c>SubscriptionContext</c>): the
/// feature gates, the trial and free-tier flags and the banner or block the shell shows. A feature
/// counts only once a load has listed it; sign-out drops everything.
/// </summary>
public sealed partial class SubscriptionManager : ObservableObject
{
    private const string LogCategory = "SubscriptionManager";

    private readonly AuthManager _auth;

    /// <summary>The last load the server answered; null before one succeeded in this session.</summary>
    private SubscriptionSnapshot? _snapshot;

    /// <summary>The load in flight, joined by callers arriving while it runs.</summary>
    private Task? _load;

    /// <summary>Bumped on sign-out, so a load started before it is discarded.</summary>
    private int _session;

    public SubscriptionManager(AuthManager auth)
    {
        _auth = auth;
        auth.PropertyChanged += OnAuthPropertyChanged;
    }

    /// <summary>Called with the granted features after every successful load.</summary>
    public Action<IReadOnlySet<FeatureEntitlement>>? OnLoaded { get; set; }

    public SubscriptionSurface Surface { get; private set; } = SubscriptionSurface.None;

    public bool HasLoadedOnce => _snapshot is not null;

    public bool IsOnTrial => _snapshot?.IsOnTrial ?? false;

    public bool IsFreeTier => _snapshot?.IsFreeTier ?? false;

    public bool HasEnhancedPermissions => HasEntitlement(FeatureEntitlement.EnhancedPermissions);

    public string? RevokedWorkspaceName => _snapshot?.Revoked?.WorkspaceName;

    public string? PaymentFailedWorkspaceName => _snapshot?.PaymentFailed?.WorkspaceName;

    public DateTimeOffset? PaymentFailureAccessEndsAt => _snapshot?.PaymentFailed?.LicenseWorksUntil;

    /// <summary>False until the server has listed the feature.</summary>
    public bool HasEntitlement(FeatureEntitlement feature) => _snapshot?.Entitlements.Contains(feature) ?? false;

    /// <summary>Starts the first load once the shell is up; later calls leave a loaded state alone.</summary>
    public void Activate()
    {
        if (_snapshot is null)
            _ = RefreshAsync();
    }

    /// <summary>Loads again; a caller arriving while a load runs joins it. Never throws.</summary>
    public Task RefreshAsync()
    {
        if (_load is { IsCompleted: false } running)
            return running;
        return _load = LoadAsync();
    }

    /// <summary>
    /// Acknowledges every revocation the user has not acknowledged yet, then loads again so the
    /// notice goes away.
    /// </summary>
    public async Task AcknowledgeRevocationsAsync()
    {
        if (_snapshot is not { } snapshot)
            return;

        var session = _session;
        foreach (var membership in snapshot.Memberships.Where(m => m.IsUnsubscribed && !m.DidAcknowledgeUnsubscribe))
        {
            try
            {
                var result = await IxdalorGraphQL.Client.AckUnsubscribed.ExecuteAsync(Guid.Parse(membership.WorkspaceUserId));
                if (result.Errors is { Count: > 0 } errors)
                    IxdalorLog.Warn(LogCategory, "AckUnsubscribed failed: " + errors[0].Message);
            }
            catch (Exception e)
            {
                IxdalorLog.Warn(LogCategory, "AckUnsubscribed raised: " + e.Message);
            }
        }

        if (session == _session)
            await RefreshAsync();
    }

    private async Task LoadAsync()
    {
        var session = _session;
        SubscriptionSnapshot? loaded = null;
        try
        {
            var result = await IxdalorGraphQL.Client.SubscriptionContext.ExecuteAsync();
            if (result.Errors is { Count: > 0 } errors)
                IxdalorLog.Warn(LogCategory, "SubscriptionContext failed: " + errors[0].Message);
            else if (result.Data?.Me is { } me)
                loaded = SubscriptionSnapshot.From(me);
            else
                IxdalorLog.Warn(LogCategory, "SubscriptionContext returned no me.");
        }
        catch (Exception e)
        {
            IxdalorLog.Warn(LogCategory, "SubscriptionContext raised: " + e.Message);
        }

        // A sign-out while the load ran leaves the signed-out state in place.
        if (session != _session)
            return;

        if (loaded is null)
        {
            // A failed reload keeps the last answer; with none, the banner says the load failed.
            if (_snapshot is null)
                Apply(null, new SubscriptionSurface(SubscriptionSurfaceKind.LoadFailed));
            return;
        }

        Apply(loaded, loaded.Surface(DateTimeOffset.UtcNow));
        IxdalorLog.Info(LogCategory, $"loaded: {string.Join(", ", loaded.Entitlements)}; {Surface.Kind}");
        OnLoaded?.Invoke(loaded.Entitlements);
    }

    /// <summary>Every derived property may change with the snapshot: one notification for all of them.</summary>
    private void Apply(SubscriptionSnapshot? snapshot, SubscriptionSurface surface)
    {
        _snapshot = snapshot;
        Surface = surface;
        OnPropertyChanged(string.Empty);
    }

    private void OnAuthPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Signed out: nothing of the previous account's subscription may gate the next one.
        if (e.PropertyName == nameof(AuthManager.State) && _auth.State == AuthState.Unauthorized)
        {
            _session++;
            _load = null;
            Apply(null, SubscriptionSurface.None);
        }
    }
}
