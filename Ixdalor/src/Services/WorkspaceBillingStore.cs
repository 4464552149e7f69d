/*
 * Holds the viewer's workspace billing state for the desktop UI: one membership snapshot, plus
 * per-workspace dictionaries of load states for selection detail, plans, payment details, invoices
 * and license rosters. Each Load method gives ReadAsync a GraphQL query and a mapping step, and
 * the shared read path then sets Loading or Refetching, then Success or Failure, and raises a
 * change notification after each step. Command methods run a mutation, let Required turn a missing
 * payload into a thrown exception, then reload the one dictionary that the mutation affects. Clear
 * resets all of this state, including the read tokens.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalor.Features.Billing;
using Ixdalor.Features.Billing.Core;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.GraphQL;

namespace Ixdalor.Services;

// Desktop store for workspace billing and license data.
//
// The store reads on demand and revalidates when the user acts. Every read runs through
// IxdalorGraphQL.Client and maps into the Features.Billing.Core model; per-workspace reads
// are keyed by workspace id. A request that finds the viewer no longer a member fails
// with a membership message.
public sealed partial class WorkspaceBillingStore : ObservableObject
{
    // LoadState<T> holds a reference type; a null source reads as NotRequested.
    public LoadState<BillingSnapshot>? Memberships { get; private set; }

    /// <summary>
    /// Reads Data through the load state, so it stays non-null during Refetching and after a
    /// Failure that kept the previous value.
    /// </summary>
    public BillingSnapshot? Snapshot => Memberships?.Data;

    public string? SelectedWorkspaceId { get; private set; }

    /// <summary>
    /// These are read-only views of the private dictionaries at the bottom of the class; entries
    /// are written only through ReadAsync's store delegate and removed only by Clear.
    /// </summary>
    public IReadOnlyDictionary<string, LoadState<IReadOnlyList<BillingPlan>>> Plans => _plans;
    public IReadOnlyDictionary<string, LoadState<WorkspacePaymentDetails>> PaymentDetails => _paymentDetails;
    public IReadOnlyDictionary<string, LoadState<IReadOnlyList<BillingInvoice>>> Invoices => _invoices;
    public IReadOnlyDictionary<string, LoadState<LicenseRoster>> LicenseRosters => _licenseRosters;

    /// <summary>
    /// Computed on every access from the current snapshot and the selected id, and null while no
    /// snapshot has loaded.
    /// </summary>
    public BillingMembership? PickedMembership => Snapshot?.SelectedMembership(SelectedWorkspaceId);

    /// <summary>
    /// The lookup uses the picked membership's workspace id rather than SelectedWorkspaceId, so it
    /// is null until a snapshot resolves a membership and LoadSelectionAsync has stored a state for
    /// that id.
    /// </summary>
    public LoadState<BillingMembership>? SelectionState =>
        PickedMembership is { } picked && _selections.TryGetValue(picked.Workspace.Id, out var state)
            ? state
            : null;

    public BillingMembership? Selection => SelectionState?.Data;

    // True while the memberships or the selection read is in flight — drives the screen's
    // refreshing chrome without blanking data that is already shown.
    public bool IsRefreshing => IsOut(Memberships) || IsOut(SelectionState);

    /// <summary>
    /// A null state and the Success or Failure phases all count as not in flight.
    /// </summary>
    private static bool IsOut<T>(LoadState<T>? state) where T : class =>
        state?.Phase is LoadPhase.Loading or LoadPhase.Refetching;

    public void Select(string workspaceId)
    {
        // Re-selecting the current id returns early, with no log entry and no notification; Select
        // never starts a load itself.
        if (SelectedWorkspaceId == workspaceId) return;
        SelectedWorkspaceId = workspaceId;
        IxdalorLog.Debug(LogCategory, $"billing selection changed to workspace {workspaceId}");
        Changed();
    }

    // A pending card setup is kept in user preferences so it survives a relaunch; one that
    // is no longer usable is dropped when loaded.
    public PendingCardSetup? PendingCardSetup { get; private set; } = LoadPendingCardSetup();

    private static PendingCardSetup? LoadPendingCardSetup()
    {
        // The initializer runs when the store is constructed; a missing entry or one that is
        // unusable at the current local time is also erased from preferences, so a stale setup is
        // removed on its first read.
        var pending = PendingCardSetup.FromJson(UserPreferences.PendingCardSetup);
        if (pending != null && pending.IsUsable(DateTimeOffset.Now)) return pending;
        UserPreferences.PendingCardSetup = null;
        return null;
    }

    public void BeginCardSetup(PendingCardSetup pending)
    {
        // The preference is written before the property, so the persisted copy and the in-memory
        // copy already agree when Changed fires.
        UserPreferences.PendingCardSetup = pending.ToJson();
        PendingCardSetup = pending;
        Changed();
    }

    public void ForgetCardSetup()
    {
        UserPreferences.PendingCardSetup = null;
        PendingCardSetup = null;
        Changed();
    }

    // Drop everything viewer-scoped, so workspace data never outlives the session that
    // fetched it.
    public void Clear()
    {
        Memberships = null;
        SelectedWorkspaceId = null;
        _selections.Clear();
        _plans.Clear();
        _paymentDetails.Clear();
        _invoices.Clear();
        _licenseRosters.Clear();
        // With the tokens gone, a read still in flight from before Clear finds no entry in
        // IsLatest and drops its response, so data from the old session is never written back.
        // _readCount is not reset, so new tokens keep increasing.
        _latestRead.Clear();
        UserPreferences.PendingCardSetup = null;
        PendingCardSetup = null;
        Changed();
    }

    // MARK: Loading

    public Task LoadMembershipsAsync() => ReadAsync(
        "load billing memberships",
        () => Memberships,
        state => Memberships = state,
        async () =>
        {
            var result = await IxdalorGraphQL.Client.BillingMemberships.ExecuteAsync();
            // If Me is null, Required throws; ReadAsync catches this and stores a Failure that
            // keeps the previous snapshot.
            var snapshot = BillingSnapshotMapping.Snapshot(
                Required(result, result.Data?.Me));
            IxdalorLog.Debug(LogCategory, $"billing memberships loaded — workspaces={snapshot.Memberships.Count}");
            return snapshot;
        });

    /// <summary>
    /// Tokens are keyed by operation plus id, for example "load workspace billing [abc]": reads for
    /// two workspaces run side by side, but a second read for the same workspace causes the first
    /// one's response to be dropped.
    /// </summary>
    public Task LoadSelectionAsync(string workspaceId) => ReadAsync(
        _selections,
        workspaceId,
        "load workspace billing",
        async () =>
        {
            // Guid.Parse throws on an id that is not a GUID; because this is inside the fetch
            // delegate, ReadAsync records it as a Failure instead of letting it escape.
            var result = await IxdalorGraphQL.Client.BillingWorkspaceDetail.ExecuteAsync(Guid.Parse(workspaceId));
            var me = Required(result, result.Data?.Me);
            // A null WorkspaceUser means the viewer is not a member of this workspace.
            if (me.WorkspaceUser is not { } member)
            {
                // This goes through the same catch, so the stored Failure carries the membership
                // message and still keeps any earlier selection data.
                throw new BillingRequestException(BillingRequestException.NotAMemberMessage);
            }
            return BillingSnapshotMapping.Selection(member, me.Id);
        });

    public Task LoadPlansAsync(string workspaceId) => ReadAsync(
        _plans,
        workspaceId,
        "load billing plans",
        async () =>
        {
            var result = await IxdalorGraphQL.Client.BillingPlans.ExecuteAsync(Guid.Parse(workspaceId));
            var workspace = Required(result, result.Data?.Workspace);
            return BillingSnapshotMapping.Plans(workspace.AvailableSubscriptionProducts);
        });

    public Task LoadPaymentDetailsAsync(string workspaceId) => ReadAsync(
        _paymentDetails,
        workspaceId,
        "load payment summary",
        async () =>
        {
            var result = await IxdalorGraphQL.Client.WorkspacePaymentSummary.ExecuteAsync(Guid.Parse(workspaceId));
            var workspace = Required(result, result.Data?.Workspace);
            return BillingSnapshotMapping.PaymentDetails(workspace.StripeCustomer);
        });

    public Task LoadInvoicesAsync(string workspaceId) => ReadAsync(
        _invoices,
        workspaceId,
        "load invoices",
        async () =>
        {
            var result = await IxdalorGraphQL.Client.WorkspaceInvoices.ExecuteAsync(Guid.Parse(workspaceId));
            var workspace = Required(result, result.Data?.Workspace);
            return BillingSnapshotMapping.Invoices(workspace.Invoices);
        });

    public Task LoadLicenseRosterAsync(string workspaceId)
    {
        // Both values are taken from the snapshot before the read starts. Without a loaded
        // snapshot, the roster is mapped with the fallback id and isEnterprise false, and a later
        // snapshot load does not remap it.
        var viewerId = Snapshot?.UserId ?? "";
        var isEnterprise = Snapshot?.Memberships
            .FirstOrDefault(m => m.Workspace.Id == workspaceId)?.Workspace.IsEnterprise == true;
        return ReadAsync(
            _licenseRosters,
            workspaceId,
            "load license roster",
            async () =>
            {
                var result = await IxdalorGraphQL.Client.WorkspaceLicenses.ExecuteAsync(Guid.Parse(workspaceId));
                var workspace = Required(result, result.Data?.Workspace);
                return BillingSnapshotMapping.Roster(workspace, viewerId, isEnterprise);
            });
    }

    // MARK: Commands

    public async Task UpdateRoleAsync(string workspaceId, string workspaceUserId, WorkspaceRole role)
    {
        // Commands bypass ReadAsync: a failed mutation throws to the caller and changes no store
        // state. The reload runs only after success, and any failure in the reload is stored as a
        // Failure rather than thrown.
        var result = await IxdalorGraphQL.Client.UpdateWorkspaceUserRole.ExecuteAsync(
            Guid.Parse(workspaceUserId), BillingSnapshotMapping.ApiRole(role));
        // Only the presence of Data is checked; the returned value is discarded.
        Required(result, result.Data);
        await LoadLicenseRosterAsync(workspaceId);
    }

    public async Task InviteAsync(string workspaceId, string email, WorkspaceRole role)
    {
        // The single email is sent as a one-element list.
        var result = await IxdalorGraphQL.Client.InviteWorkspaceUsers.ExecuteAsync(
            Guid.Parse(workspaceId), [email], BillingSnapshotMapping.ApiRole(role));
        Required(result, result.Data);
        await LoadLicenseRosterAsync(workspaceId);
    }

    public async Task WithdrawInviteAsync(string workspaceId, string pendingInviteId)
    {
        var result = await IxdalorGraphQL.Client.WithdrawWorkspaceInvite.ExecuteAsync(
            Guid.Parse(workspaceId), Guid.Parse(pendingInviteId));
        Required(result, result.Data);
        await LoadLicenseRosterAsync(workspaceId);
    }

    // Starts a card setup session for the workspace; no local billing state is refreshed.
    public async Task<CardSetupSession> CreateCardSetupSessionAsync(string workspaceId)
    {
        var result = await IxdalorGraphQL.Client.CreateCardSetupSession.ExecuteAsync(
            Guid.Parse(workspaceId));
        // A null Data and a null nested payload both reach Required as null, so either one throws
        // before any mapping happens.
        var payload = Required(result, result.Data?.Billing.CreateCardSetupSession);
        return BillingSnapshotMapping.CardSetupSession(payload);
    }

    public async Task CompleteCardSetupAsync(string workspaceId, string sessionId)
    {
        var result = await IxdalorGraphQL.Client.CompleteCardSetup.ExecuteAsync(
            Guid.Parse(workspaceId), sessionId);
        Required(result, result.Data);
        // The payment summary is reloaded after each payment mutation so that it reflects the
        // change; the payment methods below follow the same pattern.
        await LoadPaymentDetailsAsync(workspaceId);
    }

    public async Task RemovePaymentMethodAsync(string workspaceId, string paymentMethodId)
    {
        var result = await IxdalorGraphQL.Client.RemovePaymentMethod.ExecuteAsync(
            Guid.Parse(workspaceId), paymentMethodId);
        Required(result, result.Data);
        await LoadPaymentDetailsAsync(workspaceId);
    }

    public async Task MakeDefaultPaymentMethodAsync(string workspaceId, string paymentMethodId)
    {
        var result = await IxdalorGraphQL.Client.MakeDefaultPaymentMethod.ExecuteAsync(
            Guid.Parse(workspaceId), paymentMethodId);
        Required(result, result.Data);
        await LoadPaymentDetailsAsync(workspaceId);
    }

    // MARK: Internals

    private void Changed() => OnPropertyChanged(string.Empty);

    /// <summary>
    /// Each dictionary maps a workspace id to the latest load state for that id; an entry is
    /// created by the first read for that id.
    /// </summary>
    private readonly Dictionary<string, LoadState<BillingMembership>> _selections = [];
    private readonly Dictionary<string, LoadState<IReadOnlyList<BillingPlan>>> _plans = [];
    private readonly Dictionary<string, LoadState<WorkspacePaymentDetails>> _paymentDetails = [];
    private readonly Dictionary<string, LoadState<IReadOnlyList<BillingInvoice>>> _invoices = [];
    private readonly Dictionary<string, LoadState<LicenseRoster>> _licenseRosters = [];
}
