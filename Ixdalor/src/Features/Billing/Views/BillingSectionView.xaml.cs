using System.ComponentModel;
using Ixdalor.Core;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Subscription;
using Ixdalor.Features.Billing.Core;
using Ixdalor.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Ixdalor.Features.Billing.Views;

/// <summary>
/// Account / Subscription — which workspace, what it costs, which licenses
/// it holds, and how it is paid.
///
/// The page shows <b>one workspace at a time</b>, chosen from its own
/// workspace list at the top. Everything below it — the plan, the licenses,
/// the payment method, the invoices, the rename — is the chosen workspace's.
///
/// Where the licenses are managed elsewhere, the plan is replaced by a card
/// that says so, rather than controls that would change somebody else's
/// licenses.
/// </summary>
public sealed partial class BillingSectionView : UserControl
{
    private const string LogCategory = "Billing";

    private BillingViewModel _viewModel;
    private System.Func<string> _ownerDisplayName;
    private System.Action _contactSupport;
    private bool _renderQueued;
    private bool _isHeld;
    private bool _isRenderStale;

    public BillingSectionView()
    {
        InitializeComponent();
        // The page is capped at MaxPageWidth and otherwise follows the viewport, so a wide window
        // centres no wider than 840 and a narrow one never overflows; Max(0, …) keeps a zero or
        // negative width off the panel.
        Scroller.SizeChanged += (_, _) => Page.Width = System.Math.Max(0, System.Math.Min(MaxPageWidth, Scroller.ViewportWidth));
    }

    private const double MaxPageWidth = 840;
    private FrameworkElement _planBoard;
    private BillingChangeDialog _changeDialog;

    /// <param name="contactSupport">Opens support.</param>
    public void Bind(WorkspaceBillingStore store, SubscriptionManager subscription, System.Func<int> computerCount, System.Func<string> ownerDisplayName, System.Action contactSupport)
    {
        // The callbacks are taken on every call, even a repeated one, so a later Bind can swap
        // them while the view model already bound is kept.
        _ownerDisplayName = ownerDisplayName;
        _contactSupport = contactSupport;
        // A second Bind keeps the first store and subscription; Unbind must run before a different
        // store can be bound.
        if (_viewModel != null)
        {
            return;
        }

        _viewModel = new BillingViewModel(store, subscription, computerCount);
        _viewModel.PropertyChanged += OnViewModelChanged;
        // Subscribed only once per view model, alongside PropertyChanged, so Unbind's unsubscribe
        // balances it exactly.
        UpgradeRouter.CardSetupReturned += OnCardSetupReturned;
        Render();

        // Bind while already visible has no separate showing to trigger OnShown, so it is run here
        // to claim any returned card setup and refresh.
        if (Visibility == Visibility.Visible)
        {
            OnShown();
        }
    }

    public void Unbind()
    {
        if (_viewModel == null)
        {
            return;
        }

        // Handlers come off before Detach so no late change or card return reaches a view that is
        // being cleared.
        UpgradeRouter.CardSetupReturned -= OnCardSetupReturned;
        _viewModel.PropertyChanged -= OnViewModelChanged;
        _viewModel.Detach();
        _viewModel = null;
        // With the view model gone, SyncChangeDialog sees no modal and closes any open change
        // dialog.
        SyncChangeDialog();
        // Hold and stale flags are reset so a later Bind starts from a clean render state.
        _isHeld = false;
        _isRenderStale = false;
        Page.Children.Clear();
    }

    public void OnShown()
    {
        var viewModel = _viewModel;
        if (viewModel == null)
        {
            return;
        }

        // A render skipped while hidden or held is caught up before anything else is shown.
        if (_isRenderStale)
        {
            Render();
        }

        // A card setup that came home while the page was away is claimed
        // once; unless it has finished, fresh details are picked up.
        if (ClaimCardSetupReturn() is not CardSetupReturn.Finished)
        {
            viewModel.RefreshAsync();
        }
    }

    /// <summary>The caller's single entry point whenever this becomes showing:
    /// render what is latest, claim a card setup that came home while it was
    /// away, pick up fresh details.</summary>
    public void Refresh()
    {
        OnShown();
    }

    /// <summary>The window is back in front: while a card setup is pending,
    /// fresh details are picked up.</summary>
    public void OnWindowActivated()
    {
        var viewModel = _viewModel;
        // Activation only matters while a card setup is pending, since the setup happens outside
        // the window; otherwise nothing refreshes.
        if (viewModel?.PendingCardSetup == null)
        {
            return;
        }

        viewModel.RefreshAsync();
    }

    /// <summary>A card setup came home. While the page is showing it is
    /// claimed now; otherwise the next showing claims it.</summary>
    private void OnCardSetupReturned()
    {
        // While hidden the return is left unclaimed, so OnShown claims it on the next showing
        // instead of losing it.
        if (Visibility == Visibility.Visible)
        {
            ClaimCardSetupReturn();
        }
    }

    /// <summary>The setup a return address said was coming home, once.</summary>
    private CardSetupReturn ClaimCardSetupReturn()
    {
        var viewModel = _viewModel;
        if (viewModel == null)
        {
            return null;
        }

        // The router hands a return out once; a second claim gets null, which keeps the setup from
        // finishing twice.
        if (UpgradeRouter.ClaimCardSetupReturn() is not { } details)
        {
            return null;
        }

        // Not awaited; the view model's property changes drive the re-render once it completes.
        viewModel.FinishCardSetupAsync(details);
        return details;
    }

    private void OnViewModelChanged(object sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            // These change while their fields are on screen; re-rendering on
            // every keystroke would rebuild the field being typed in.
            case nameof(BillingViewModel.NewWorkspaceName):
            case nameof(BillingViewModel.CreateWorkspaceError):
            case nameof(BillingViewModel.LicenseSearch):
                return;
        }

        // Several property changes in one burst become one render, not
        // several rebuilds fighting over the page's children.
        if (_renderQueued)
        {
            return;
        }
        _renderQueued = true;

        DispatcherQueue.TryEnqueue(Microsoft.UI.Dispatching.DispatcherQueuePriority.Normal, () =>
        {
            // Cleared before rendering so changes raised during this render queue a fresh one
            // rather than being dropped.
            _renderQueued = false;
            // The dialog is synced even when the render itself is deferred, so a modal opens or
            // closes while the page is held.
            SyncChangeDialog();
            RenderWhenVisible();
        });
    }

    /// <summary>The change dialog belongs to the open/close of the modal — not
    /// to every re-render — so re-renders update the open dialog instead of
    /// opening another.</summary>
    private void SyncChangeDialog()
    {
        var viewModel = _viewModel;
        if (viewModel == null || !viewModel.HasModal)
        {
            _changeDialog?.Close();
            _changeDialog = null;
            return;
        }

        if (_changeDialog != null)
        {
            _changeDialog.RequestUpdate();
            return;
        }

        // Without a XamlRoot there is nowhere to open the dialog; the next sync tries again.
        if (XamlRoot != null)
        {
            _changeDialog = BillingChangeDialog.Open(viewModel, XamlRoot);
        }
    }

    /// <summary>While the page is hidden or something on it is held, renders
    /// are marked stale and wait until it is shown or let go.</summary>
    private void RenderWhenVisible()
    {
        // Held means a child is mid-interaction (such as an open editor); rebuilding then would
        // discard it, so the render waits.
        if (Visibility != Visibility.Visible || _isHeld)
        {
            _isRenderStale = true;
            return;
        }

        Render();
    }

    private void OnHoldChanged(bool isHeld)
    {
        _isHeld = isHeld;
        if (!isHeld && _isRenderStale)
        {
            // Queued rather than run now so the release handler finishes before the children,
            // including the one calling back, are rebuilt.
            DispatcherQueue.TryEnqueue(Microsoft.UI.Dispatching.DispatcherQueuePriority.Normal, RenderWhenVisible);
        }
    }

    private void Render()
    {
        // Cleared first so a render reached any way counts as up to date.
        _isRenderStale = false;
        Page.Children.Clear();
        // The old board is gone with the children; leaving the reference would let ScrollToPlans
        // bring a detached element into view.
        _planBoard = null;

        var viewModel = _viewModel;
        if (viewModel == null)
        {
            return;
        }

        Page.Children.Add(Header(viewModel));

        switch (viewModel.State)
        {
            case BillingViewModel.PageState.Loading:
                Page.Children.Add(BillingUi.LoadingRow());
                break;

            case BillingViewModel.PageState.Failed:
                Page.Children.Add(BillingUi.NoticeRow("Couldn't load your billing details.", "Try again", () => viewModel.RefreshAsync(), isWorking: viewModel.IsRefreshing, iconGlyph: "\uE7BA"));
                break;

            case BillingViewModel.PageState.NoWorkspaces:
                Page.Children.Add(BillingUi.NoticeRow("This account isn't in any workspace yet, so there is nothing to bill. Create yours and you can pick a plan for it.", "Create your workspace", CreateWorkspace, isWorking: viewModel.IsCreatingWorkspace, iconGlyph: "\uE7BA"));
                break;

            case BillingViewModel.PageState.Ready:
                RenderScreen(viewModel);
                break;
        }
    }

    /// <summary>Which sub-page this is, and the workspace it is on the page of.
    /// Without a selected workspace the home page is shown instead.</summary>
    private void RenderScreen(BillingViewModel viewModel)
    {
        // A sub-page needs a selected workspace for its header; with none, even a sub-page
        // destination falls back to home.
        if (viewModel.Screen == BillingViewModel.Destination.Home
            || viewModel.Selection is not { } membership)
        {
            RenderHome(viewModel);
            return;
        }

        var workspace = membership.Workspace;

        switch (viewModel.Screen)
        {
            case BillingViewModel.Destination.TeamLicenses:
                Page.Children.Add(BillingSubPageHeader.Build("Team licenses", workspace.DisplayName, viewModel.GoHome));
                Page.Children.Add(TeamLicenses(viewModel));
                break;

            case BillingViewModel.Destination.PaymentMethod:
                Page.Children.Add(BillingSubPageHeader.Build("Payment method", workspace.DisplayName, viewModel.GoHome));
                Page.Children.Add(PaymentMethodView.Build(viewModel, card => ConfirmRemoveCard(card)));
                break;

            case BillingViewModel.Destination.Invoices:
                Page.Children.Add(BillingSubPageHeader.Build("Invoices", workspace.DisplayName, viewModel.GoHome));
                Page.Children.Add(Invoices(viewModel));
                break;

            case BillingViewModel.Destination.WorkspaceSettings:
                Page.Children.Add(BillingSubPageHeader.Build("Workspace settings", workspace.DisplayName, viewModel.GoHome));
                // When renaming isn't allowed both the rename and contact-support callbacks are
                // null.
                Page.Children.Add(WorkspaceSettingsView.Build(workspace, viewModel.RenameFailure, viewModel.CanRenameWorkspace ? viewModel.RenameSelectedWorkspaceAsync : null, viewModel.CanRenameWorkspace ? ContactSupport : null, OnHoldChanged));
                break;
        }
    }

    /// <summary>One workspace's whole set of licenses, from the
    /// workspace-scoped roster.</summary>
    private UIElement TeamLicenses(BillingViewModel viewModel)
    {
        // A loaded roster wins even if CanManageTeamLicenses is false, so data already fetched is
        // still shown.
        if (viewModel.LicenseRoster is { } roster)
        {
            return TeamLicensesView.Build(viewModel, roster, ContactSupport, OnHoldChanged);
        }

        if (!viewModel.CanManageTeamLicenses)
        {
            return BillingUi.NoticeRow("Team licenses aren't available for this workspace.", iconGlyph: "\uE7BA");
        }

        // No state yet or no error both read as loading; only a recorded error offers a retry.
        return viewModel.LicenseRosterState?.Error == null
            ? BillingUi.LoadingRow()
            : BillingUi.NoticeRow("Couldn't load this workspace's licenses.", "Try again", () => viewModel.RetryLicenseRosterAsync(), iconGlyph: "\uE7BA");
    }

    private UIElement Invoices(BillingViewModel viewModel)
    {
        // Data already present is shown even if a later refresh recorded an error.
        if (viewModel.InvoicesState?.Data is { } invoices)
        {
            return InvoicesView.Build(invoices, viewModel.ShowsAllInvoices, () => viewModel.ShowsAllInvoices = true, viewModel.OpenInvoicePdf);
        }
        return viewModel.InvoicesState?.Error == null
            ? BillingUi.LoadingRow()
            : BillingUi.NoticeRow("Couldn't load this workspace's invoices.", "Try again", () => viewModel.RetryInvoicesAsync(), iconGlyph: "\uE7BA");
    }

    /// <summary>
    /// Asks before removing a card. The copy says whether it is the card this
    /// workspace is charged, which leaves nothing to charge once removed.
    /// </summary>
    private async void ConfirmRemoveCard(BillingPaymentMethod card)
    {
        var viewModel = _viewModel;
        if (viewModel == null || XamlRoot == null)
        {
            return;
        }

        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = $"Remove {card.DisplayName}?",
            Content = card.IsDefault
                ? "This is the card this workspace is charged. Removing it leaves nothing to charge until you add another."
                : "You can add it again later — Ixdalor never stores the number.",
            PrimaryButtonText = "Remove card",
            CloseButtonText = "Keep it",
            DefaultButton = ContentDialogButton.Close,
        };

        try
        {
            // The Close button is the default, so Enter keeps the card; only the primary button
            // removes it.
            if (await dialog.ShowAsync() == ContentDialogResult.Primary)
            {
                await viewModel.RemoveCardAsync(card);
            }
        }
        catch (System.Exception ex)
        {
            // Fire-and-forget from a void method has no catcher above it.
            IxdalorLog.Warn(LogCategory, $"remove card dialog failed: {ex.Message}", nameof(ConfirmRemoveCard));
        }
    }

    private static UIElement Header(BillingViewModel viewModel)
    {
        var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 10 };
        row.Children.Add(BillingUi.Text("Billing", "IxdalorH1", "IxdalorNeutral0Brush"));
        // The spinner only appears over loaded content; Loading and Failed states have their own
        // rows.
        if (viewModel.IsRefreshing && viewModel.State == BillingViewModel.PageState.Ready)
        {
            row.Children.Add(BillingUi.Spinner());
        }
        return row;
    }

    private void RenderHome(BillingViewModel viewModel)
    {
        if (viewModel.IsShowingStaleData)
        {
            Page.Children.Add(BillingUi.NoticeRow("These details may be out of date — the last refresh didn't reach Ixdalor.", "Try again", () => viewModel.RefreshAsync(), isWorking: viewModel.IsRefreshing, iconGlyph: "\uE7BA"));
        }

        // A failed rename is shown here too, with a way to the workspace
        // settings and a way to dismiss it.
        if (viewModel.RenameFailure is { } failure)
        {
            Page.Children.Add(BillingUi.NoticeRow(failure, "Workspace settings", () => viewModel.Open(BillingViewModel.Destination.WorkspaceSettings), false, "Dismiss", viewModel.DismissRenameFailure, "\uE783"));
        }

        Page.Children.Add(WorkspacePicker.Build(viewModel, CreateWorkspace, ContactSupport, OnHoldChanged));

        // The picker stays usable while the chosen workspace's details load or fail, so another
        // can still be picked.
        if (viewModel.Selection is not { } membership)
        {
            Page.Children.Add(viewModel.SelectionFailed
                ? BillingUi.NoticeRow("Couldn't load this workspace's billing details.", "Try again", () => viewModel.LoadSelectedWorkspaceDetailAsync(), isWorking: viewModel.IsRefreshing, iconGlyph: "\uE7BA")
                : BillingUi.LoadingRow());
            return;
        }

        if (viewModel.Notice is { } notice)
        {
            Page.Children.Add(BillingNoticeView.Build(notice, new BillingNoticeView.Actions(
                UpdateCard: viewModel.ShowsPaymentMethod ? () => viewModel.AddCardAsync() : null,
                KeepPlan: viewModel.KeepPlanAction,
                CopyEmail: CopyEmail,
                SeePlans: viewModel.PlanSection is BillingPlanSection.Board ? ScrollToPlans : null,
                ContactSupport: ContactSupport)));
        }

        // Card setup notices, only where the payment method is shown.
        if (viewModel.ShowsPaymentMethod)
        {
            foreach (var cardNotice in CardSetupNotices.Build(viewModel))
            {
                Page.Children.Add(cardNotice);
            }
        }

        // Licenses managed elsewhere stop the page here, so no plan, license or payment controls
        // act on somebody else's licenses.
        if (viewModel.IsLicenseManagedHere)
        {
            Page.Children.Add(ManagedLicenseView.Build(membership, CopyEmail));
            return;
        }

        RenderCardsForSomebodyWhoRunsThis(viewModel);
    }

    /// <summary>The detail rows for the selected workspace: its license card,
    /// plans, team licenses, payment, settings and plan cancellation.</summary>
    private void RenderCardsForSomebodyWhoRunsThis(BillingViewModel viewModel)
    {
        if (viewModel.LicenseCard is { } card)
        {
            Page.Children.Add(LicenseCardView.Build(card, viewModel.CardAction, viewModel.ChangePlanAction, () => viewModel.Open(BillingViewModel.Destination.TeamLicenses)));
        }

        switch (viewModel.PlanSection)
        {
            case BillingPlanSection.Board board:
                // Kept so ScrollToPlans can reach the board built in this render.
                _planBoard = PlanBoardView.Build(board.PlanBoard, viewModel.ViewerWouldPay, interval => viewModel.PlanInterval = interval, (plan, price) => viewModel.Choose(plan, price));
                Page.Children.Add(_planBoard);
                break;

            case BillingPlanSection.ArrangedWithIxdalor:
                Page.Children.Add(ArrangedPlanView.Build(ContactSupport));
                break;

            case BillingPlanSection.Unavailable:
                Page.Children.Add(PlanBoardView.Unavailable(viewModel));
                break;
        }

        // The team licenses row opens the roster, or says what unlocks it.
        Page.Children.Add(BillingUi.Group(
            viewModel.TeamLicensesGroupTitle,
            viewModel.TeamLicensesRow switch
            {
                TeamLicensesRow.Open open => BillingNavigationRow.Build("Team licenses", open.Detail, "\uE72E", () => viewModel.Open(BillingViewModel.Destination.TeamLicenses)),
                TeamLicensesRow.Locked { Unlock: TeamLicensesUnlock.AddCard } locked
                    => BillingAddCardRow.Build("Team licenses", locked.Detail, "\uE72E", () => viewModel.AddCardAsync(), isBusy: viewModel.IsCardSetupBusy),
                TeamLicensesRow.Locked { Unlock: TeamLicensesUnlock.Upgrade } lockedUpgrade
                    => BillingUpgradeRow.Build("Team licenses", lockedUpgrade.Detail, "\uE72E", viewModel.ChangePlanAction),
                var other => BillingUpgradeRow.Build("Team licenses", other.Detail, "\uE72E", null),
            }));

        var rows = new System.Collections.Generic.List<UIElement>();
        if (viewModel.ShowsPaymentMethod)
        {
            rows.Add(BillingNavigationRow.Build("Payment method", viewModel.PaymentMethodSummary, "\uE8C7", () => viewModel.Open(BillingViewModel.Destination.PaymentMethod)));
        }
        if (viewModel.ShowsInvoices)
        {
            rows.Add(BillingNavigationRow.Build("Invoices", viewModel.InvoicesSummary, "\uE8A5", () => viewModel.Open(BillingViewModel.Destination.Invoices)));
        }
        // The Payment group is left out entirely when neither row applies, rather than shown
        // empty.
        if (rows.Count > 0)
        {
            Page.Children.Add(BillingUi.Group("Payment", rows.ToArray()));
        }
        Page.Children.Add(BillingUi.Group("Workspace", BillingNavigationRow.Build("Workspace settings", viewModel.WorkspaceSettingsSummary, "\uE713", () => viewModel.Open(BillingViewModel.Destination.WorkspaceSettings))));

        if (viewModel.PlanCancellation is { } cancellation)
        {
            var ending = cancellation.Ending;
            Page.Children.Add(BillingUi.Group("Plan", BillingPlanRow.Build(ending.RowTitle, ending.RowDetail, viewModel.CancelPlan)));
        }
    }

    /// <summary>Bring the plan board forward — the notice's action while the
    /// plans are shown on this page.</summary>
    private void ScrollToPlans()
    {
        (_planBoard as UIElement)?.StartBringIntoView(new BringIntoViewOptions { AnimationDesired = true });
    }

    /// <summary>Opens the create-workspace dialog.</summary>
    private void CreateWorkspace()
    {
        var viewModel = _viewModel;
        if (viewModel == null || XamlRoot == null)
        {
            return;
        }

        // An absent owner-name callback prefills an empty name rather than failing.
        viewModel.PrepareCreateWorkspace(_ownerDisplayName?.Invoke() ?? "");
        // Not awaited; the dialog reports through the view model, whose name and error changes are
        // kept from re-rendering the page beneath it.
        CreateOwnWorkspaceDialog.ShowAsync(XamlRoot, viewModel);
    }

    private void ContactSupport()
    {
        _contactSupport?.Invoke();
    }

    private static void CopyEmail(string email)
    {
        ClipboardText.TryCopy(email, LogCategory, "email");
    }
}
