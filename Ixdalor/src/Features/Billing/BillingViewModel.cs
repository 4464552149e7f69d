using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Features.Billing.Core;
using Ixdalor.GraphQL;
using Ixdalor.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace Ixdalor.Features.Billing;

/// <summary>
/// The whole Billing window: which screen it's on and what it knows.
///
/// The page has three surfaces: the workspace <see cref="Screen">screens</see>
/// (<see cref="Destination"/>), the plan board (<see cref="IsPickingNewPlan"/>), and the
/// <see cref="Confirmation">confirmation card</see>. Escape and the back button consult
/// <see cref="HasModal"/> first, because a modal is never another screen.
///
/// State lives in the store, not on this VM. <see cref="WorkspaceBillingStore"/> owns the
/// per-workspace load states and the selection; this class decides which page is open and
/// reads the failure state of the loads for the selected workspace.
/// </summary>
public sealed partial class BillingViewModel : ObservableObject
{
    private const string LogCategory = "Billing";

    private readonly WorkspaceBillingStore _store;
    private readonly SubscriptionManager _subscriptionManager;
    private readonly Func<int> _computerCount;

    public BillingViewModel(WorkspaceBillingStore store, SubscriptionManager subscriptionManager, Func<int> computerCount)
    {
        _store = store;
        _subscriptionManager = subscriptionManager;
        _computerCount = computerCount;
        _store.PropertyChanged += OnStoreChanged;
    }

    /// <summary>
    /// Stops listening to the store, so a closed window's VM doesn't stay hooked to a
    /// long-lived store.
    /// </summary>
    public void Detach() => _store.PropertyChanged -= OnStoreChanged;

    /// <summary>
    /// Any store change redraws every property: everything this VM shows is read through the store.
    /// </summary>
    private void OnStoreChanged(object? sender, PropertyChangedEventArgs e) => OnPropertyChanged(string.Empty);

    /// <summary>
    /// What a plan change charges for: a month or a year. Read when a change is reviewed
    /// (<see cref="Choose"/>), so every confirmation uses the interval the customer is looking at.
    /// </summary>
    [ObservableProperty] public partial BillingInterval PlanInterval { get; set; } = BillingInterval.Month;

    [ObservableProperty] public partial string NewWorkspaceName { get; set; } = "";

    /// <summary>True while the create GraphQL is in flight — disables the button against a double fire.</summary>
    [ObservableProperty] public partial bool IsCreatingWorkspace { get; private set; } = false;

    /// <summary>
    /// Why the last create-workspace attempt failed. Null until an attempt fails, and cleared
    /// when one starts, so it never carries a stale message into the next try.
    /// </summary>
    [ObservableProperty] public partial string? CreateWorkspaceError { get; private set; }

    /// <summary>
    /// Why the last rename failed, worded with the name the customer typed.
    /// </summary>
    [ObservableProperty] public partial string? RenameFailure { get; private set; }

    /// <summary>Which screen of the workspace page is showing. Observable so every body switches off it.</summary>
    [ObservableProperty] public partial Destination Screen { get; private set; } = Destination.Home;

    /// <summary>
    /// The parked card form, from the store, so two open windows agree on it and it survives
    /// the window that parked it being closed and reopened.
    /// </summary>
    public PendingCardSetup? PendingCardSetup => _store.PendingCardSetup;

    /// <summary>True from "Add card" until the form opens or the request fails — disables the button.</summary>
    [ObservableProperty] public partial bool IsCardSetupBusy { get; private set; } = false;

    /// <summary>The card a make-default or remove is mid-flight for — disables ONLY that row's buttons.</summary>
    [ObservableProperty] public partial string? BusyPaymentMethodId { get; private set; } = null;

    /// <summary>The one place a refused card action or card form is reported.</summary>
    [ObservableProperty] public partial string? PaymentMethodError { get; private set; } = null;

    /// <summary>
    /// Whether the invoice list shows every receipt or the recent ones. Reset with the screen.
    /// </summary>
    [ObservableProperty] public partial bool ShowsAllInvoices { get; set; } = false;

    /// <summary>
    /// The team's license search, raw as typed. Reset with the screen.
    /// </summary>
    [ObservableProperty] public partial string LicenseSearch { get; set; } = "";

    /// <summary>
    /// What the page body is. <c>NoWorkspaces</c> is its own state, because before any
    /// workspace exists there is nothing to switch between — just "pick a plan to start".
    /// </summary>
    public PageState State
    {
        get
        {
            var memberships = _store.Memberships;
            // A null read means the list was never asked for. Only the first load shows as
            // Loading; a refresh that already holds data falls through to the data check and stays
            // Ready.
            if (memberships is null || memberships.Phase == LoadPhase.Loading) return PageState.Loading;
            // Not loading and holding no data means the read settled with nothing to show, so the
            // page reports a failure rather than an empty list.
            if (memberships.Data is not { } snapshot) return PageState.Failed;
            // An empty list that loaded is not a failure. It is the no-workspace start, which gets
            // its own body.
            return snapshot.Memberships.Count == 0 ? PageState.NoWorkspaces : PageState.Ready;
        }
    }

    /// <summary>
    /// A refresh failed but earlier data is being kept on screen. The workspace list and the
    /// selected workspace's record fail independently, so either one failing is enough to call
    /// what's on screen out of date.
    /// </summary>
    public bool IsShowingStaleData
    {
        get
        {
            var memberships = _store.Memberships;
            // The workspace list holds an error but still has data, so what is on screen is an
            // earlier copy of the list.
            if (memberships is { Error: not null, Data: not null }) return true;
            var selection = _store.SelectionState;
            // The selected workspace's record is judged the same way: an error alongside kept data
            // counts as stale, while an error with no data is SelectionFailed instead.
            return selection is { Error: not null, Data: not null };
        }
    }

    /// <summary>True while a switch is fetching its page's figures, so the screen greys rather than lies.</summary>
    public bool IsRefreshing => _store.IsRefreshing;

    /// <summary>The workspace the page is showing, for the heading and its delegation. Null before anything loads.</summary>
    public BillingMembership? Selection => _store.Selection;

    /// <summary>
    /// The selected membership, falling back to the picked one until the selection's read lands.
    /// </summary>
    public BillingMembership? PickerMembership => _store.Selection ?? _store.PickedMembership;

    /// <summary>
    /// True when the selected workspace's own read failed and nothing of it is cached to keep on
    /// screen, so only a Retry can say anything about it.
    /// </summary>
    public bool SelectionFailed => _store.SelectionState is { Error: not null, Data: null };

    public IReadOnlyList<BillingWorkspaceRow> Rows
    {
        get
        {
            // The highlight follows the picked membership, not Selection, so a clicked row lights
            // up at once, before that workspace's own read lands.
            var selectedId = _store.PickedMembership?.Workspace.Id;
            return (_store.Snapshot?.MembershipsByName ?? Array.Empty<BillingMembership>())
                .Select(membership => new BillingWorkspaceRow(membership.Workspace.Id, membership, membership.Workspace.Id == selectedId))
                .ToList();
        }
    }

    public IReadOnlyList<BillingWorkspace> AlsoLicensedBy
    {
        get
        {
            var selectedId = _store.PickedMembership?.Workspace.Id;
            // The picked workspace is left out here so it is never listed both as the current
            // workspace and as one licensed by others.
            return (_store.Snapshot?.MembershipsLicensedByOthers ?? Array.Empty<BillingMembership>())
                .Where(membership => membership.Workspace.Id != selectedId)
                .Select(membership => membership.Workspace)
                .ToList();
        }
    }

    /// <summary>
    /// A single workspace still opens the switcher when the viewer may create their own, because
    /// creating one is offered from the switcher.
    /// </summary>
    public bool CanSwitchWorkspace => Rows.Count > 1 || CanCreateOwnWorkspace;

    /// <summary>
    /// Whether the server lets the viewer create a workspace of their own. The actual gates are
    /// the server's, and a refusal says which.
    /// </summary>
    public bool CanCreateOwnWorkspace => _store.Snapshot?.CanCreateOwnWorkspace ?? false;

    public bool CanChangeTheBill => Selection?.CanChangeTheBill ?? false;

    public bool CanChangeLicenseCount => Selection?.CanChangeLicenseCount ?? false;

    /// <summary>
    /// Whether a default card is on file is part of the managing rule, so this can change when the
    /// payment details read lands.
    /// </summary>
    public bool CanManageTeamLicenses => Selection?.CanManageTeamLicenses(DefaultCard is not null) ?? false;

    public bool CanAssignLicenses => Selection?.CanAssignLicenses ?? false;

    public bool IsLicenseManagedHere => Selection?.IsManagedByOthers ?? false;

    /// <summary>
    /// What Profile's plan card is.
    /// </summary>
    public BillingLicenseCard? LicenseCard
    {
        get
        {
            if (Selection is not { } membership) return null;
            // The current time is read on every get, so time-based phases only move forward when
            // something raises a property change.
            return BillingLicenseCard.Resolve(membership, PaymentDetails, DateTimeOffset.Now);
        }
    }

    /// <summary>
    /// What the card's button and chevron do. The decision lives on <see cref="BillingLicenseCard"/>,
    /// taking whether there's a card on file as a plain Bool.
    /// </summary>
    public LicenseCardAction CardAction
    {
        get
        {
            if (Selection is not { } membership || LicenseCard is not { } phase) return LicenseCardAction.None;
            // With no selection or no resolved card, nothing is offered.
            return phase.ActionFor(membership, hasDefaultCard: DefaultCard is not null);
        }
    }

    /// <summary>
    /// The notice resting on the page, or null when nothing should show. The decision lives on
    /// <see cref="BillingPageNotice"/>.
    /// </summary>
    public BillingPageNotice? Notice
    {
        get
        {
            if (Selection is not { } membership || LicenseCard is not { } phase) return null;
            // The computer count is fetched on every read of the notice rather than cached, so it
            // reflects the current count.
            return BillingPageNotice.Resolve(membership, phase, _computerCount.Invoke());
        }
    }

    /// <summary>
    /// The selected workspace's read of whichever kind. Null if that workspace has never been read;
    /// <c>Data == null</c> with an <c>Error</c> is a failure to surface.
    /// </summary>
    private LoadState<T>? StateFor<T>(IReadOnlyDictionary<string, LoadState<T>> reads) where T : class =>
        Selection is { } membership && reads.TryGetValue(membership.Workspace.Id, out var result) ? result : null;

    private IReadOnlyList<BillingPlan>? Catalog => StateFor(_store.Plans)?.Data;

    /// <summary>
    /// A failed catalog counts only when nothing of it is cached; a failed refresh with old plans
    /// keeps quoting those plans.
    /// </summary>
    private bool CatalogFailed => StateFor(_store.Plans) is { Data: null, Error: not null };

    /// <summary>
    /// A refresh counts as loading here, unlike State, so the plan catalog shows busy even while
    /// older plans are still cached.
    /// </summary>
    public bool IsCatalogLoading => StateFor(_store.Plans)?.Phase is LoadPhase.Loading or LoadPhase.Refetching;

    public BillingPlanSection? PlanSection
    {
        get
        {
            if (Selection is not { } membership || LicenseCard is not { } phase) return null;
            // The page's own section passes managing: false; the plan board below resolves the
            // same inputs with managing: true.
            return BillingPlanSection.Resolve(membership, phase, Catalog, PlanInterval, CatalogFailed, managing: false);
        }
    }

    /// <summary>
    /// Whether the viewer's own money is at stake in what the page shows.
    /// </summary>
    public bool ViewerWouldPay => CanChangeTheBill;

    /// <summary>True while the plan board is open over the page.</summary>
    [ObservableProperty] public partial bool IsPickingNewPlan { get; private set; } = false;

    /// <summary>The confirmation card for a change under review, or null when none is open.</summary>
    [ObservableProperty] public partial BillingConfirmationViewModel? Confirmation { get; private set; }

    /// <summary>The plan board's section while a new plan is being picked; null otherwise.</summary>
    public BillingPlanSection? PlanChangeSection
    {
        get
        {
            // The board's section exists only while the board is open, so Choose can tell which
            // section the pick came from.
            if (!IsPickingNewPlan || Selection is not { } membership || LicenseCard is not { } phase) return null;
            return BillingPlanSection.Resolve(membership, phase, Catalog, PlanInterval, CatalogFailed, managing: true);
        }
    }

    /// <summary>
    /// No action means the UI shows no change-plan control, rather than a disabled one.
    /// </summary>
    public Action? ChangePlanAction =>
        Selection is { OffersTierPicker: true } ? BeginPlanChange : null;

    public Action? KeepPlanAction =>
        CanChangeTheBill ? KeepPlan : null;

    /// <summary>
    /// The workspace's payment details, or null while its read hasn't landed.
    /// </summary>
    public WorkspacePaymentDetails? PaymentDetails => StateFor(_store.PaymentDetails)?.Data;

    /// <summary>The workspace's one default card, or null while its details read hasn't landed.</summary>
    public BillingPaymentMethod? DefaultCard => PaymentDetails?.DefaultCard;

    /// <summary>
    /// This workspace's license roster, or null while its read hasn't landed.
    /// </summary>
    public LicenseRoster? LicenseRoster => LicenseRosterState?.Data;

    /// <summary>True when the payment details read failed and nothing of it is cached.</summary>
    public bool PaymentDetailsFailed => StateFor(_store.PaymentDetails) is { Data: null, Error: not null };

    /// <summary>
    /// <see cref="BillingCopy.ExpiringCardNotice"/> — whether this workspace's default card could
    /// lapse before the next charge lands. Null otherwise.
    /// </summary>
    public string? ExpiringCardNotice =>
        BillingCopy.ExpiringCardNotice(PaymentDetails?.DefaultCard, Selection?.Workspace.Subscription, DateTimeOffset.Now);

    /// <summary>
    /// <see cref="BillingCopy.NoCardOnFileDetail"/> — what this workspace's next charge is made
    /// of when there is no card to charge. Reads only the workspace's own subscription.
    /// </summary>
    public string? NoCardOnFileDetail =>
        BillingCopy.NoCardOnFileDetail(Selection?.Workspace.Subscription);

    /// <summary>
    /// This workspace's invoices, or null when the screen doesn't apply or nothing has been asked for yet.
    /// </summary>
    public LoadState<IReadOnlyList<BillingInvoice>>? InvoicesState => ShowsInvoices ? StateFor(_store.Invoices) : null;

    /// <summary>
    /// Whether the payment-method screen applies: the viewer pays, and the workspace isn't billed
    /// by purchase order.
    /// </summary>
    public bool ShowsPaymentMethod => Selection is { Workspace: { IsPurchaseOrder: false }, CanChangeTheBill: true };

    /// <summary>
    /// Whether this workspace's invoices are listed — only for a viewer who pays the bill.
    /// </summary>
    public bool ShowsInvoices => CanChangeTheBill;

    /// <summary>
    /// The one-line summary of the card on file.
    /// </summary>
    public string PaymentMethodSummary => PaymentDetails switch
    {
        null when PaymentDetailsFailed => "Couldn't load the card on file",
        null => "Reading…",
        { DefaultCard: { } card } => Selection is { Workspace.HasPaymentFailure: true } ? $"{card.DisplayName} declined" : card.DisplayName,
        { HasCardOnFile: true } => "A card is on file, but none is set as default",
        _ => "No card on file",
    };

    /// <summary>
    /// This summary counts unpaid invoices first. For example, 4 invoices with 1 unpaid read "1
    /// unpaid", 4 invoices with none unpaid read "4 receipts", and 1 invoice with none unpaid reads
    /// "1 receipt". No data, whether hidden, not loaded or failed, gives the generic line.
    /// </summary>
    public string InvoicesSummary => InvoicesState?.Data switch
    {
        null => "Receipts and unpaid charges",
        { } invoices when invoices.Count(invoice => invoice.IsUnpaid) is var unpaid and > 0 => unpaid == 1 ? "1 unpaid" : $"{unpaid} unpaid",
        { Count: 1 } => "1 receipt",
        { } invoices => $"{invoices.Count} receipts",
    };

    /// <summary>Only a viewer who can change the bill renames; everyone else reads the name.</summary>
    public bool CanRenameWorkspace => CanChangeTheBill;

    /// <summary>
    /// Names the one page every workspace has, instead of a card with a Settings door on it.
    /// </summary>
    public string WorkspaceSettingsSummary => "Name, owner, members";

    /// <summary>
    /// What belongs at the top of the teams pane: the team's licenses, or a locked invitation
    /// while nothing is selected.
    /// </summary>
    public TeamLicensesRow TeamLicensesRow =>
        Selection is { } membership
            ? TeamLicensesRow.Resolve(membership, CanChangeTheBill ? PaymentDetails : null)
            : new TeamLicensesRow.Locked("Buy licenses for other people and assign them to members of this workspace.", null);

    /// <summary>
    /// Cancelling the plan, worded with the other people whose licenses it affects.
    /// </summary>
    public BillingChange.CancelPlan? PlanCancellation =>
        Selection is { } membership
            ? BillingChange.CancellingFromPlanRow(membership, _computerCount.Invoke(), OtherHolders) as BillingChange.CancelPlan
            : null;

    /// <summary>
    /// The viewer's own assigned row is left out so the cancel wording names only the other people
    /// it affects. With no roster loaded, the list is empty.
    /// </summary>
    private IReadOnlyList<string> OtherHolders =>
        LicenseRoster?.Rows.OfType<LicenseRow.Assigned>().Where(row => !row.IsViewer).Select(row => row.Holder.DisplayName).ToList() ?? [];

    public void CancelPlan() => Present(PlanCancellation);

    /// <summary>What the teams pane's header means for the viewer.</summary>
    public string TeamLicensesGroupTitle => CanChangeLicenseCount ? "Licenses you buy for others" : "Your team's licenses";

    /// <summary>
    /// The roster is only read for viewers who can manage team licenses; for anyone else this stays
    /// null even if a roster is cached.
    /// </summary>
    public LoadState<LicenseRoster>? LicenseRosterState =>
        CanManageTeamLicenses ? StateFor(_store.LicenseRosters) : null;

    /// <summary>
    /// What the whole workspace's licenses cost, read off the workspace rather than summed per row.
    /// </summary>
    public string? LicenseSpendSummary
    {
        get
        {
            if (!CanChangeTheBill || Selection?.Workspace is not { } workspace) return null;
            // A workspace trial supplies its own spend line, which takes precedence over the
            // workspace's license spend.
            if (TeamTrialSummary is { } trial) return trial.SpendLine;
            var total = BillingFormatting.Spend(workspace.LicenseSpend);
            // For example, 1 license reads "1 license · " plus the total, and 3 read "3 licenses ·
            // " plus the total. When the spend can't be formatted, the whole line is hidden rather
            // than showing a count alone.
            return total is null ? null : (workspace.LicensesOwned == 1 ? "1 license" : $"{workspace.LicensesOwned} licenses") + " · " + total;
        }
    }

    /// <summary>
    /// The trial's first-charge line wins; only without a trial does the subscription's next charge
    /// show.
    /// </summary>
    public string? LicenseNextChargeSummary =>
        CanChangeTheBill ? TeamTrialSummary?.FirstChargeLine ?? BillingCopy.NextChargeSummary(Selection?.Workspace.Subscription, DefaultCard) : null;

    /// <summary>
    /// The workspace trial's cost / first charge / period — one resolution behind the
    /// spend line and the next-charge line.
    /// </summary>
    public TeamTrialSummary? TeamTrialSummary =>
        Selection is { } membership ? TeamTrialSummary.Resolve(membership, PaymentDetails, DateTimeOffset.Now) : null;

    /// <summary>
    /// The tiers a group can be moved to, from the catalog.
    /// </summary>
    public IReadOnlyList<BillingPrice> TierChoices => BillingChange.TierOptions(Catalog);

    /// <summary>
    /// A row's tier change, or null when plan changes aren't offered, the roster hasn't loaded,
    /// or there are no tiers to choose from.
    /// </summary>
    public Action<LicenseRow, BillingPrice>? ChangeTierAction =>
        Selection is { CanOfferPlanChange: true } && LicenseRoster is not null && TierChoices.Count > 0 ? ChangeTier : null;

    public void ChangeTier(LicenseRow row, BillingPrice to)
    {
        if (Selection is { } membership)
        {
            Present(BillingChange.ChangingTier(row, to, membership, Catalog));
        }
    }

    /// <summary>
    /// Releasing a spare license. Null when the viewer can't change the license count, or when
    /// the roster says none can be released.
    /// </summary>
    public Action<LicenseRow>? ModifySpareAction =>
        CanChangeLicenseCount && LicenseRoster?.Releasable != 0 ? ModifySpare : null;

    /// <summary>Opens Add People with nobody preset. Null when the roster hasn't loaded.</summary>
    public Action? AddPeopleAction =>
        CanAssignLicenses && LicenseRoster is not null ? () => BeginAddingPeople(null) : null;

    /// <summary>
    /// Assigning an unlicensed member a license: opens Add People with that member preset.
    /// </summary>
    public Action<LicenseRow>? AssignAction =>
        CanAssignLicenses && LicenseRoster is not null ? BeginAddingPeople : null;

    public Action<LicenseRow>? ReassignAction =>
        CanAssignLicenses && LicenseRoster is not null ? BeginReassigning : null;

    public Action<LicenseRow, WorkspaceRole>? ChooseRoleAction =>
        Selection is { CanChooseRoles: true } ? ChooseRole : null;

    public Action<LicenseRow>? WithdrawInviteAction =>
        Selection is { CanWithdrawInvites: true } ? WithdrawInvite : null;

    public Action? InviteLeadAction =>
        Selection is { CanChooseRoles: true } ? BeginInvitingLead : null;

    /// <summary>
    /// The Add People form being filled in, or null when none is open.
    /// </summary>
    [ObservableProperty] public partial AddPeopleViewModel? AddPeople { get; private set; }

    /// <summary>
    /// The invite form being filled in, or null when none is open.
    /// </summary>
    [ObservableProperty] public partial InviteLeadViewModel? LeadInvite { get; private set; }

    /// <summary>
    /// A member demoting themselves (<see cref="RoleChange"/>), held until they confirm.
    /// </summary>
    [ObservableProperty] public partial RoleChange? PendingRoleChange { get; private set; }

    /// <summary>
    /// Every member row with a write in flight, so each row busies only itself.
    /// </summary>
    private readonly HashSet<string> _busyRows = [];

    public bool IsRowBusy(LicenseRow row) => _busyRows.Contains(row.Id);

    /// <summary>
    /// Why the last member change failed — distinct from <see cref="RenameFailure"/> because
    /// both can be pending at once.
    /// </summary>
    [ObservableProperty] public partial string? RoleChangeFailure { get; private set; }

    /// <summary>
    /// True while any modal is open — the rule that makes <c>Escape</c> and the back button
    /// dismiss the modal rather than navigate the screen beneath it.
    /// </summary>
    public bool HasModal => Confirmation is not null || IsPickingNewPlan || AddPeople is not null || LeadInvite is not null || PendingRoleChange is not null;

    /// <summary>True while anything this dialog started is still in flight — quitting under it breaks that write.</summary>
    public bool IsCommittingChange =>
        Confirmation?.IsCommitting == true || AddPeople?.IsCommitting == true || LeadInvite?.IsSending == true;

    /// <summary>
    /// Switches the page to another workspace, back on its home screen with any modal closed,
    /// and loads that workspace's figures.
    /// </summary>
    public void Select(BillingWorkspaceRow row)
    {
        // The order matters. The store switches first, then the screen goes home and any modal
        // closes, so no modal built for the old workspace survives the switch.
        _store.Select(row.Id);
        Screen = Destination.Home;
        EndModal();
        // The load is fire-and-forget; LoadSelectedWorkspaceDetailAsync checks on return that the
        // selection hasn't moved again.
        _ = LoadSelectedWorkspaceDetailAsync();
    }

    public void Open(Destination destination)
    {
        Screen = destination;
        // These resets run on every Open, including reopening the same screen, so the invoice list
        // and search never carry over.
        ShowsAllInvoices = false;
        LicenseSearch = "";

        // Each screen starts the one read it needs; the roster is only read when it hasn't been yet.
        switch (destination)
        {
            // A null roster state means it was never asked for. A failed or loaded roster is left
            // for Retry or a refresh.
            case Destination.TeamLicenses when CanManageTeamLicenses && LicenseRosterState is null:
                _ = RetryLicenseRosterAsync();
                break;
            // Invoices are read on every visit to the screen, not only the first.
            case Destination.Invoices when ShowsInvoices: _ = ReadSelected(_store.LoadInvoicesAsync); break;
        }
    }

    /// <summary>
    /// Back to the workspace page.
    /// </summary>
    public void GoHome()
    {
        Screen = Destination.Home;
    }

    /// <summary>Reloads the workspace list, then the selected workspace's figures.</summary>
    public async Task RefreshAsync()
    {
        await _store.LoadMembershipsAsync();
        await LoadSelectedWorkspaceDetailAsync();
    }

    /// <summary>
    /// Refreshes after a change — the subscription gating alongside this window's own reads.
    /// </summary>
    public async Task RefreshAfterChangeAsync()
    {
        // The subscription refresh is started before this window's reads so the two run side by
        // side. It is awaited last, so its failure surfaces after the page has refreshed.
        var gating = _subscriptionManager.RefreshAsync();
        await RefreshAsync();
        await gating;
    }

    /// <summary>
    /// Loads the picked workspace's record, then the reads its page needs.
    /// </summary>
    public async Task LoadSelectedWorkspaceDetailAsync()
    {
        // Nothing is picked, so there is nothing to load.
        if (_store.PickedMembership?.Workspace.Id is not { } workspaceId) return;
        await _store.LoadSelectionAsync(workspaceId);

        // The selection may have moved while that read was in flight; reading the page's
        // figures anyway would file another workspace's data under the one on screen.
        if (Selection is not { } selected || selected.Workspace.Id != workspaceId) return;

        var reads = new List<Task>();

        // The managing reads come after the workspace's own record has loaded, because that
        // record decides what this viewer may manage.
        if (selected.CanManageTeamLicenses(true)) reads.Add(_store.LoadLicenseRosterAsync(workspaceId));
        if (selected.CanChangeTheBill)
        {
            reads.Add(_store.LoadPlansAsync(workspaceId));
            // Fetched eagerly: picking a plan has to show the payment method before it runs.
            reads.Add(_store.LoadPaymentDetailsAsync(workspaceId));
            // Only when the invoices screen is the one on display.
            if (Screen == Destination.Invoices) reads.Add(_store.LoadInvoicesAsync(workspaceId));
        }

        // Each read settles into its own failure state, so none of them can hold the ones
        // that landed hostage.
        await Task.WhenAll(reads);
    }

    /// <summary>
    /// Asks for the selected workspace's license roster again.
    /// </summary>
    public Task RetryLicenseRosterAsync() =>
        CanManageTeamLicenses ? ReadSelected(_store.LoadLicenseRosterAsync) : Task.CompletedTask;

    /// <summary>Asks for the plans the plan screen quotes from.</summary>
    public Task RetryCatalogAsync() => ReadSelected(_store.LoadPlansAsync);

    /// <summary>Asks for the workspace's payment methods.</summary>
    public Task RetryPaymentDetailsAsync() => ReadSelected(_store.LoadPaymentDetailsAsync);

    /// <summary>Asks for the workspace's invoices. Gated where <see cref="ShowsInvoices"/> already is.</summary>
    public Task RetryInvoicesAsync() => ShowsInvoices ? ReadSelected(_store.LoadInvoicesAsync) : Task.CompletedTask;

    /// <summary>
    /// The workspace id is taken from Selection at call time, so a retry always reads the workspace
    /// currently on screen.
    /// </summary>
    private Task ReadSelected(Func<string, Task> read) =>
        Selection is { } membership ? read(membership.Workspace.Id) : Task.CompletedTask;

    /// <summary>
    /// Clears the last rename's failure.
    /// </summary>
    public void DismissRenameFailure() => RenameFailure = null;

    /// <summary>
    /// Reviews a plan picked on the board. Keeping a trial tier asks for a card instead.
    /// </summary>
    public void Choose(BillingPlan plan, BillingPrice price)
    {
        // A pick is accepted only from a board section: the open plan board's if there is one,
        // otherwise the page's own. Any other section ignores the pick.
        if (Selection is not { } membership || (PlanChangeSection ?? PlanSection) is not BillingPlanSection.Board { PlanBoard: { } planBoard }) return;
        var action = planBoard.ActionFor(plan);
        // The card form is started fire-and-forget and no confirmation opens; AddCardAsync reports
        // its own failures through PaymentMethodError.
        if (action == PlanAction.AddCardToKeepTrialTier) _ = AddCardAsync();
        else Present(BillingChange.Resolve(plan, price, action, membership, _computerCount.Invoke()));
    }

    // ── Modals ───────────────────────────────────────────────────────────────
    public void BeginPlanChange() => IsPickingNewPlan = true;

    /// <summary>
    /// Closes every modal and drops whatever half-built change it was holding.
    /// </summary>
    public void EndModal()
    {
        IsPickingNewPlan = false;
        Confirmation = null;
        AddPeople = null;
        LeadInvite = null;
        PendingRoleChange = null;
        // The row id is cleared together with the pending change so a later failure can't land on
        // a row from a dismissed demotion.
        _pendingRoleRowId = null;
    }

    public void KeepPlan()
    {
        if (Selection is { } membership)
        {
            Present(BillingChange.Keeping(membership));
        }
    }

    /// <summary>
    /// Which row the pending demotion is for, so the failure lands on the right one.
    /// </summary>
    private string? _pendingRoleRowId;

    public void DismissConfirmation() => Confirmation = null;

    public void TakeBack(LicenseRow row)
    {
        // These are the same conditions that gate ModifySpareAction.
        var scoped = CanChangeLicenseCount && LicenseRoster?.Releasable != 0;
        var ending = Selection?.Workspace.TrialEndsAt;
        // A spend is passed only when the workspace has exactly one spend entry; with none or
        // several, the wording gets null.
        var spend = Selection?.Workspace.LicenseSpend is [{ } only] ? only : null;
        Present(BillingChange.TakingBack(row, scoped, ending, spend));
    }

    public void ModifySpare(LicenseRow row)
    {
        Present(BillingChange.Releasing(row, LicenseRoster?.Releasable, Selection?.Workspace.TrialEndsAt));
    }

    private void Present(BillingChange? change)
    {
        // A null change, or no selection, opens nothing and leaves any confirmation already
        // showing in place.
        if (change is not null) if (ConfirmationFor(change) is { } modal) Confirmation = modal;
    }

    private BillingConfirmationViewModel? ConfirmationFor(BillingChange change)
    {
        if (Selection is not { } membership) return null;
        // The variable is declared before construction so the settle callback can capture it; the
        // callback only runs after commit, by which time the variable is assigned.
        BillingConfirmationViewModel? confirmation = null;
        confirmation = new BillingConfirmationViewModel(
            change,
            membership.Workspace.Id, membership.Id, _store,
            // The handle the card calls back into this VM for when it needs a card added.
            new BillingConfirmationViewModel.CardSetupHandle(AddCardAsync, () => PaymentMethodError, () => IsCardSetupBusy),
            outcome => ChangeSettledAsync(confirmation!, outcome));
        return confirmation;
    }

    /// <summary>
    /// After the commit settles: a finished change closes its modals, every outcome refreshes,
    /// and a partly done one puts the rest back as an in-progress add.
    /// </summary>
    private async Task ChangeSettledAsync(BillingConfirmationViewModel settled, BillingConfirmationViewModel.Outcome outcome)
    {
        switch (outcome)
        {
            // The page is refreshed before the form is rebuilt, so the rebuilt Add People form is
            // made from the fresh roster.
            case BillingConfirmationViewModel.Outcome.PartlyDone:
                await RefreshAfterChangeAsync();
                RebuildAddPeople(settled.Change, settled.Failure);
                break;
            case BillingConfirmationViewModel.Outcome.Committed:
                // A finished change closes its modals before the refresh, so nothing of the old
                // change is shown while the page re-reads.
                Confirmation = null;
                AddPeople = null;
                IsPickingNewPlan = false;
                await RefreshAfterChangeAsync();
                break;
            default:
                await RefreshAfterChangeAsync();
                break;
        }
    }

    /// <summary>
    /// Opens Add People. An unlicensed member's row presets that member; a spare's row presets
    /// its price; no row opens an empty form.
    /// </summary>
    public void BeginAddingPeople(LicenseRow? row)
    {
        LicenseRecipient.Member? member = row is LicenseRow.Unlicensed { Holder: { } holder } ? new LicenseRecipient.Member(holder.UserId, holder.DisplayName) : null;
        // Add People and a confirmation are not shown together; opening the form drops the card.
        Confirmation = null;
        var form = Form(
            member,
            ((row as LicenseRow.Spare)?.AtPrice)?.Id);
        // With no selection or no roster, Form returns null and no form opens.
        AddPeople = form is null ? null : new AddPeopleViewModel(form);
    }

    public void BeginReassigning(LicenseRow row)
    {
        // A row is reassigned only with a loaded roster, a row that allows it, and a known price.
        if (Selection is not { } membership || LicenseRoster is null || !row.CanReassign || row.Price is not { } atPrice) return;

        // An invitation leads with its own email and its own record's id; a member's recipient is the person's.
        var (recordId, subject) = row is LicenseRow.Invited { Invite: { } invite } ? (invite.Id, invite.Email) : (row.Person.Id, row.Person.DisplayName);

        Confirmation = null;
        // The current price rides along with the reassignment.
        AddPeople = new AddPeopleViewModel(new AddPeopleForm(LicenseRoster, null, false, membership.MoreLicensesComeFrom, membership.CanChangeTheBill, null, null, null, new AddPeopleForm.Reassignment(recordId, subject, atPrice), false));
    }

    /// <summary>
    /// Runs the form's change. A change that quotes a charge opens its confirmation first;
    /// anything else commits straight from the form.
    /// </summary>
    public async Task SubmitAddingPeopleAsync()
    {
        if (AddPeople is not { } form || form.Review() is not { } change) return;
        // A change that charges goes to the confirmation card and commits from there; the form
        // stays open beneath it.
        if (change.QuotesACharge) { Present(change); return; }
        // Without a charge, the confirmation view model is still built to run the commit, but it
        // is never shown.
        if (ConfirmationFor(change) is not { } commit) return;
        form.IsCommitting = true;
        form.Failure = null;
        await commit.CommitAsync();
        // Only the form that started this commit takes its result.
        if (ReferenceEquals(AddPeople, form))
        {
            form.IsCommitting = false;
            form.Failure = commit.Failure;
        }
    }

    private AddPeopleForm? Form(LicenseRecipient? presetMember, string? presetPriceId)
    {
        if (Selection is not { } membership || LicenseRoster is not { } roster) return null;

        return new AddPeopleForm(
            roster, Catalog, membership.CanChangeLicenseCount, membership.MoreLicensesComeFrom, membership.CanChangeTheBill,
            membership.Workspace.Admins, presetMember, presetPriceId,
            null, membership.Workspace.IsTrialing);
    }

    /// <summary>
    /// Puts the unfinished part of a change back as an in-progress add and shows the failure on
    /// it — but only while an Add People form is still open.
    /// </summary>
    private void RebuildAddPeople(BillingChange change, string message)
    {
        // If the form was closed while the commit ran, nothing is rebuilt.
        var modal = AddPeople;
        if (modal is null) return;
        AddPeopleViewModel? rebuilt = change switch
        {
            BillingChange.AddPeople add => Form(modal.Form.PresetMember, add.Handout.Offer.Price.Id) is { } form ? new AddPeopleViewModel(form, modal.NamedEmails) : null,
            BillingChange.Reassign { To: LicenseRecipient.Email email } reassignment => Form(null, reassignment.Price.Id) is { } form ? new AddPeopleViewModel(form, [email.Address]) : null,
            BillingChange.Reassign reassignment => Form(reassignment.To, reassignment.Price.Id) is { } form ? new AddPeopleViewModel(form) : null,
            _ => null,
        };
        if (rebuilt is not null) rebuilt.Failure = message; // the form builder wipes its own Failure, so it goes on after
        AddPeople = rebuilt;
    }

    /// <summary>
    /// Asks before demoting the viewer; every other role change goes straight through.
    /// </summary>
    public void ChooseRole(LicenseRow row, WorkspaceRole role)
    {
        // A missing snapshot passes an empty user id. When RoleChange.Resolve returns null,
        // nothing happens.
        if (RoleChange.Resolve(row, role, _store.Snapshot?.UserId ?? "") is not { } change) return;
        // Only the viewer stepping down waits for confirmation, and the row is remembered so the
        // eventual failure lands on it.
        if (change.IsViewerSteppingDown)
        {
            PendingRoleChange = change;
            _pendingRoleRowId = row.Id;
        }
        else
        {
            _ = ApplyRoleChangeAsync(change, row.Id);
        }
    }

    /// <summary>Carries out the demotion the viewer confirmed.</summary>
    public void ConfirmPendingRoleChange()
    {
        if (PendingRoleChange is not { } change) return;
        // The row id is read before the pending state is cleared, because clearing it closes the
        // modal.
        var rowId = _pendingRoleRowId;
        PendingRoleChange = null;
        _pendingRoleRowId = null;
        _ = ApplyRoleChangeAsync(change, rowId);
    }

    public void DismissRoleChangeFailure() => RoleChangeFailure = null;

    /// <summary>
    /// Applies a role change. When it was the viewer's own role, the page is re-read afterwards.
    /// </summary>
    private async Task ApplyRoleChangeAsync(RoleChange change, string? rowId)
    {
        // The failure reads, for example, "Couldn't make Sam admin", with the role's display name
        // in lower case.
        var moved = await ChangeRowAsync(rowId, "change workspace role", $"Couldn't make {change.Name} {change.To.DisplayName().ToLowerInvariant()}", workspaceId => change.Target switch
        {
            RoleChangeTarget.Member member => _store.UpdateRoleAsync(workspaceId, member.WorkspaceUserId, change.To),
            RoleChangeTarget.Invite invite => _store.InviteAsync(workspaceId, invite.Email, change.To),
            _ => Task.CompletedTask,
        });

        // The viewer's own membership changed, so re-read it before anything renders it.
        if (moved && change.IsViewer) await RefreshAsync();
    }

    public void WithdrawInvite(LicenseRow row)
    {
        // Only an invited row that allows withdrawal is acted on; other rows are ignored.
        if (row is not LicenseRow.Invited { Invite: var invite } || !row.CanBeWithdrawn) return;
        _ = ChangeRowAsync(row.Id, "withdraw workspace invite", $"Couldn't withdraw the invite to {invite.Email}", workspaceId =>
            _store.WithdrawInviteAsync(workspaceId, invite.Id));
    }

    /// <returns>True when the mutation landed — the caller's cue to fetch what it changed.</returns>
    private async Task<bool> ChangeRowAsync(string? rowId, string operation, string failure, Func<string, Task> run)
    {
        if (Selection?.Workspace.Id is not { } workspaceId) return false;
        // The previous member-change failure is cleared at the start of each write, so only the
        // latest one shows.
        RoleChangeFailure = null;
        // Busy only the row this write touches.
        SetBusy(rowId, true);
        try
        {
            await run(workspaceId);
            return true;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"{operation} [{workspaceId}] failed: {ex.Message}", nameof(ChangeRowAsync));
            RoleChangeFailure = $"{failure}: {BillingConfirmationViewModel.Message(ex)}";
            return false;
        }
        finally { SetBusy(rowId, false); }
    }

    /// <summary>
    /// Busies/restores the one row a write touches. A set rather than a single id, so a second
    /// row's write while the first is still in flight adds rather than overwrites.
    /// </summary>
    private void SetBusy(string? rowId, bool isBusy)
    {
        if (rowId is null) return;
        // Add and Remove return false when nothing changed, so a repeated busy state or a null row
        // raises no redraw.
        if (isBusy ? _busyRows.Add(rowId) : _busyRows.Remove(rowId)) OnPropertyChanged(nameof(IsRowBusy));
    }

    /// <summary>
    /// Opens the invite form with the workspace it lands in captured here, so a later change of
    /// selection can't aim the invite at another workspace.
    /// </summary>
    public void BeginInvitingLead()
    {
        if (Selection?.Workspace.Id is not { } workspaceId) return;
        // On success the form is closed by SubmitLeadInviteAsync, not by this callback.
        LeadInvite = new InviteLeadViewModel((email, role) => _store.InviteAsync(workspaceId, email, role));
    }

    /// <summary>On a successful invite the form closes itself.</summary>
    public async Task SubmitLeadInviteAsync()
    {
        // The form closes only if it is still the open one, so a form opened while the send was in
        // flight is left alone.
        if (LeadInvite is { } form && await form.SubmitAsync() && ReferenceEquals(LeadInvite, form)) LeadInvite = null;
    }

    /// <summary>Creates a card setup session for the selected workspace, parks it, and opens Stripe's card form in the browser.</summary>
    public async Task AddCardAsync()
    {
        // The busy flag also guards against a second session being made while the first is being
        // created.
        if (Selection?.Workspace.Id is not { } workspaceId || IsCardSetupBusy) return;

        IsCardSetupBusy = true;
        PaymentMethodError = null;

        try
        {
            var session = await _store.CreateCardSetupSessionAsync(workspaceId);
            // The session is parked before the browser opens, so the deep link coming back finds
            // it even if this window has closed.
            _store.BeginCardSetup(new PendingCardSetup(workspaceId, session.Url, session.ExpiresAt));

            // The return from the form is settled by the app's deep link, never by this window.
            OpenInBrowser(session.Url);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"create card setup session [{workspaceId}] failed: {ex.Message}", nameof(AddCardAsync));
            PaymentMethodError = "Couldn't open Stripe's card form. Try again.";
        }
        finally
        {
            IsCardSetupBusy = false;
        }
    }

    /// <summary>
    /// Reopens the parked card form. A session that has expired is discarded instead of opened
    /// at a dead page.
    /// </summary>
    public void ResumeCardSetup()
    {
        if (PendingCardSetup is not { } pending) return;
        // An expired session is forgotten here, so the next "Add card" creates a new one instead
        // of resuming.
        if (!pending.IsUsable(DateTimeOffset.Now))
        {
            _store.ForgetCardSetup();
            PaymentMethodError = "That card form expired. Add a card again to get a new one.";
            return;
        }
        OpenInBrowser(pending.Url);
    }

    /// <summary>
    /// Opens an invoice's PDF in the default browser.
    /// </summary>
    public void OpenInvoicePdf(Uri pdfUrl) => OpenInBrowser(pdfUrl);

    /// <summary>
    /// Opens a page in the default browser. Failures are logged, not swallowed silently.
    /// </summary>
    private static void OpenInBrowser(Uri url)
    {
        try
        {
            // UseShellExecute is what hands the URL to the default browser. Without it,
            // Process.Start would try to run the URL as an executable.
            Process.Start(new ProcessStartInfo(url.AbsoluteUri) { UseShellExecute = true });
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"open {url.Host} in the browser failed: {ex.Message}", nameof(OpenInBrowser));
        }
    }

    /// <summary>
    /// Finishes a card form that came back. The parked form is forgotten first, also on a cancel;
    /// a finish with nothing pending just refreshes.
    /// </summary>
    public async Task FinishCardSetupAsync(CardSetupReturn outcome)
    {
        // The workspace is read before the parked form is forgotten; afterwards it is gone from
        // the store.
        var workspaceId = PendingCardSetup?.WorkspaceId;
        _store.ForgetCardSetup();

        // A cancelled form ends here: the parked form is already forgotten, and nothing is
        // refreshed.
        if (outcome is not CardSetupReturn.Finished { SessionId: var sessionId }) return;

        if (workspaceId is not { } settledWorkspaceId)
        {
            IxdalorLog.Debug(LogCategory, "card setup returned with nothing pending; refreshing instead", nameof(FinishCardSetupAsync));
            await RefreshAfterChangeAsync();
            return;
        }

        IsCardSetupBusy = true;
        PaymentMethodError = null;

        try
        {
            await _store.CompleteCardSetupAsync(settledWorkspaceId, sessionId);
            IxdalorLog.Debug(LogCategory, "card attached for workspace " + settledWorkspaceId, nameof(FinishCardSetupAsync));
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"complete card setup [{settledWorkspaceId}] failed: {ex.Message}", nameof(FinishCardSetupAsync));
            // The completion may still have attached the card on the server, so the message asks
            // for a refresh rather than a retry.
            PaymentMethodError = "Your card may have been saved, but Ixdalor couldn't confirm it. Refresh to check.";
        }
        finally
        {
            IsCardSetupBusy = false;
        }

        // Refresh whether or not the completion could be confirmed.
        await RefreshAfterChangeAsync();
    }

    /// <summary>Forgets the parked card form and refreshes the page.</summary>
    public async Task DismissCardSetupAsync()
    {
        _store.ForgetCardSetup();
        await RefreshAfterChangeAsync();
    }

    /// <summary>Makes a card the one the workspace is charged on.</summary>
    public Task MakeDefaultAsync(BillingPaymentMethod card) => RunCardActionAsync(
        card, "make default payment method",
        workspaceId => _store.MakeDefaultPaymentMethodAsync(workspaceId, card.Id),
        "Couldn't change the card we charge. Try again.");

    public Task RemoveCardAsync(BillingPaymentMethod card) => RunCardActionAsync(
        card, "remove payment method",
        workspaceId => _store.RemovePaymentMethodAsync(workspaceId, card.Id),
        "Couldn't remove that card. Try again.");

    private async Task RunCardActionAsync(BillingPaymentMethod card, string operation, Func<string, Task> run, string failureMessage)
    {
        // Only one card action runs at a time across all cards, and a second click while one is in
        // flight is ignored.
        if (Selection?.Workspace.Id is not { } workspaceId || BusyPaymentMethodId is not null) return;

        BusyPaymentMethodId = card.Id;
        PaymentMethodError = null;

        try
        {
            await run(workspaceId);
        }
        catch (Exception ex)
        {
            // The server's refusal when it gives one the user can act on; the generic message otherwise.
            IxdalorLog.Warn(LogCategory, $"{operation} [{workspaceId}] failed: {ex.Message}", nameof(RunCardActionAsync));
            // RefusalMessage may return null, in which case the action's generic message shows.
            PaymentMethodError = BillingConfirmationViewModel.RefusalMessage(ex) ?? failureMessage;
        }
        finally
        {
            BusyPaymentMethodId = null;
        }
    }

    /// <summary>
    /// Renames the selected workspace and re-reads the page. Returns whether the server accepted the name.
    /// </summary>
    public async Task<bool> RenameSelectedWorkspaceAsync(string displayName)
    {
        if (!CanRenameWorkspace || Selection?.Workspace.Id is not { } workspaceId) return false;

        var renamed = await RenameAsync(workspaceId, displayName);
        // The page is refreshed even when the rename failed, so the name shown is the server's.
        await RefreshAsync();
        return renamed;
    }

    /// <summary>Seeds the create-workspace field with the default name for the owner.</summary>
    public void PrepareCreateWorkspace(string ownerDisplayName)
    {
        NewWorkspaceName = BillingCopy.PersonalWorkspaceName(ownerDisplayName);
        CreateWorkspaceError = null;
    }

    /// <summary>
    /// Creates the viewer's own workspace, renames it to the typed name when that differs, and
    /// lands in it.
    /// </summary>
    /// <returns>True when the workspace was created — the caller's cue to close; false keeps the window open.</returns>
    public async Task<bool> CreateOwnWorkspaceAsync()
    {
        // A second call while a create is in flight is refused and reports false, as if it failed,
        // which keeps the window open.
        if (IsCreatingWorkspace) return false;

        IsCreatingWorkspace = true;
        CreateWorkspaceError = null;

        try
        {
            // An empty or whitespace-only name keeps whatever name the server gave the workspace.
            var desiredName = NewWorkspaceName.Trim();
            var response = await IxdalorGraphQL.Client.CreateOwnWorkspace.ExecuteAsync();
            var workspace = WorkspaceBillingStore.Required(response, response.Data?.CreateDefaultWorkspace);
            var workspaceId = BillingSnapshotMapping.Id(workspace.Id);

            // The create path names the workspace itself; the name the customer typed applies
            // afterwards. A failed rename is reported through RenameFailure.
            if (desiredName.Length > 0 && desiredName != workspace.DisplayName)
            {
                // The rename's result is ignored here: the workspace exists either way, so the
                // create still reports success.
                await RenameAsync(workspaceId, desiredName);
            }

            // The new workspace is selected before the refresh, so the refresh loads its figures.
            _store.Select(workspaceId);

            // The refresh is not awaited, so true returns and the window can close before the page
            // has re-read.
            _ = RefreshAfterChangeAsync();
            return true;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"create own workspace failed: {ex.Message}", nameof(CreateOwnWorkspaceAsync));
            CreateWorkspaceError = "Couldn't create your workspace. Try again.";
            return false;
        }
        finally
        {
            IsCreatingWorkspace = false;
        }
    }

    /// <summary>Runs the rename mutation; false when the server rejects it.</summary>
    private async Task<bool> RenameAsync(string workspaceId, string displayName)
    {
        RenameFailure = null;
        try
        {
            // A workspace id that isn't a GUID makes Guid.Parse throw, and that is reported as a
            // rename failure like any other.
            var result = await IxdalorGraphQL.Client.RenameWorkspace.ExecuteAsync(Guid.Parse(workspaceId), displayName);
            WorkspaceBillingStore.Required(result, result.Data);
            return true;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"rename workspace [{workspaceId}] failed: {ex.Message}", nameof(RenameAsync));
            // The raw exception message is shown alongside the name the customer typed.
            RenameFailure = $"Couldn't rename the workspace to “{displayName}”: {ex.Message}";
            return false;
        }
    }

    /// <summary>
    /// Which page of the Billing window is on screen.
    /// </summary>
    public enum Destination
    {
        Home,
        TeamLicenses,
        PaymentMethod,
        Invoices,
        WorkspaceSettings,
    }

    public enum PageState
    {
        Loading,
        Failed,
        NoWorkspaces,
        Ready,
    }
}
