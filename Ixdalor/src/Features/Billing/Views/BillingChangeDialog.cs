using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Core;
using Ixdalor.Core.Logging;
using Ixdalor.Features.Billing.Core;
using System;
using System.ComponentModel;
using Windows.ApplicationModel.DataTransfer;

namespace Ixdalor.Features.Billing.Views;

/// One modal window for the whole workspace-billing flow.
///
/// Every step keeps its own view model and view, and this dialog follows whichever
/// the view model currently says to show. The billing step, the step-down
/// confirmation and the licence review all appear in the same `ContentDialog`, one
/// replacing the previous: one window, nothing closing to make room for the next.
///
/// All in-app — no OS window and no browser.
internal sealed class BillingChangeDialog
{
    /// <summary>
    /// Tag every log line from this dialog carries, including clipboard failures from CopyEmail.
    /// </summary>
    private const string LogCategory = "Billing";

    private readonly BillingViewModel _viewModel;
    private readonly ContentDialog _dialog;

    /// What the open content is currently showing.
    private object? _subject;
    private Action? _refresh;
    /// Held between opens so reopening a step doesn't rebuild the window's whole shell.
    private AddPeopleView? _addPeople;

    /// Whether the dialog is closing because the flow ended rather than because the
    /// person dismissed it.
    private bool _isClosingFromModel;
    /// <summary>
    /// Set by RequestUpdate and cleared inside the queued callback, so at most one redraw waits on
    /// the dispatcher at a time.
    /// </summary>
    private bool _updateQueued;

    /// <summary>
    /// Builds the shell once and draws whatever step the view model is on now, before the dialog is
    /// shown.
    /// </summary>
    private BillingChangeDialog(BillingViewModel viewModel, XamlRoot xamlRoot)
    {
        _viewModel = viewModel;
        _dialog = new ContentDialog
        {
            XamlRoot = xamlRoot,
            Background = BillingUi.Brush("IxdalorBlueGray900Brush"),
        };

        // Wide enough for the plan board's three columns, so it reads as a proper
        // window rather than a narrow alert.
        _dialog.Resources["ContentDialogMaxWidth"] = 960d;

        // Dismissing the window is exactly what "Close" means, so a dismissal has to
        // leave the flow. Blocked while a change is in flight.
        _dialog.Closing += (_, args) =>
        {
            // Close already ended the flow on the model's side, so calling EndModal again here
            // would end it twice.
            if (_isClosingFromModel)
                return;

            // Cancelling keeps the window up; the person can dismiss again once the change has
            // committed.
            if (_viewModel.IsCommittingChange)
            {
                args.Cancel = true;
                return;
            }

            _viewModel.EndModal();
        };

        // Closed fires for both routes, model-driven and person-driven, so the current subject is
        // always unhooked and a held confirmation discarded.
        _dialog.Closed += (_, _) => Follow(null);

        Update();
    }

    public static BillingChangeDialog Open(BillingViewModel viewModel, XamlRoot xamlRoot)
    {
        var dialog = new BillingChangeDialog(viewModel, xamlRoot);
        dialog.Show();
        return dialog;
    }

    /// <summary>
    /// async void, so a failure from ShowAsync surfaces only in this catch, for example when
    /// another ContentDialog is already open on the same XamlRoot.
    /// </summary>
    private async void Show()
    {
        try
        {
            await _dialog.ShowAsync();
        }
        catch (Exception ex)
        {
            // The flow itself is still fine, so just put the view model back in sync.
            IxdalorLog.Warn(LogCategory, $"billing change dialog failed to show: {ex.Message}", nameof(Show));
            _viewModel.EndModal();
        }
    }

    public void Close()
    {
        // Set before Hide, because Hide raises Closing and the handler checks this flag.
        _isClosingFromModel = true;
        Follow(null);
        _dialog.Hide();
    }

    /// Coalesces a burst of changes into one redraw, since rebuilding the window more
    /// than once per burst only flickers.
    public void RequestUpdate()
    {
        if (_updateQueued)
            return;

        _updateQueued = true;
        _dialog.DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Normal, () =>
        {
            // Cleared before Update runs, so a change raised during the redraw queues one more
            // pass instead of being lost.
            _updateQueued = false;
            Update();
        });
    }

    private void Update()
    {
        var viewModel = _viewModel;
        var workspaceName = viewModel.Selection?.Workspace.DisplayName ?? "this workspace";

        // The order of these checks is the priority. Confirmation beats adding people, which beats
        // the lead invite, which beats stepping down. Only the first step that is set is shown.
        if (viewModel.Confirmation is { } confirmation)
        {
            Show(confirmation, () =>
            {
                var view = new ConfirmBillingChangeView(confirmation, viewModel.DismissConfirmation);
                // Runs only when this confirmation first becomes the subject. Later updates to the
                // same instance go through view.Update, so OpenAsync is not repeated.
                confirmation.OpenAsync();
                return (view.Root, view.Update);
            });
            return;
        }

        if (viewModel.AddPeople is { } addPeople)
        {
            Show(addPeople, () =>
            {
                // The cached view is reused only for the same AddPeople instance. A new instance
                // gets a fresh view and drops the old one.
                if (!ReferenceEquals(_addPeople?.ViewModel, addPeople))
                    _addPeople = new AddPeopleView(addPeople, viewModel, CopyEmail);

                _addPeople.Update();
                return (_addPeople.Root, _addPeople.Update);
            });
            return;
        }

        if (viewModel.LeadInvite is { } lead)
        {
            Show(lead, () =>
            {
                var view = new InviteLeadView(lead, viewModel, workspaceName);
                return (view.Root, view.Update);
            });
            return;
        }

        if (viewModel.PendingRoleChange is { } change)
        {
            Show(change, () => (StepDownView.Build(change, viewModel, workspaceName), null));
            return;
        }

        // No step is set and no plan is being picked, so the current content stays as it is.
        // Closing is left to the model calling Close.
        if (!viewModel.IsPickingNewPlan)
            return;

        // The chooser has no subject to compare against, so it is rebuilt on every update and the
        // previous step is released first.
        Follow(null);
        _dialog.Content = Chooser();
    }

    /// Shows `subject`, only rebuilding when it isn't what's already on screen. A
    /// change that doesn't move the subject on only needs a fresh pass over it.
    private void Show(object subject, Func<(UIElement Root, Action? Refresh)> build)
    {
        // Same instance means an in-place refresh. StepDownView has no refresh action, so an
        // update for it does nothing.
        if (ReferenceEquals(subject, _subject))
        {
            _refresh?.Invoke();
            return;
        }

        // The old subject is unhooked, and a confirmation discarded, before the new view is built.
        Follow(subject);

        var (root, refresh) = build();
        _refresh = refresh;
        _dialog.Content = root;
    }

    private void Follow(object? subject)
    {
        if (_subject is INotifyPropertyChanged previous)
        {
            previous.PropertyChanged -= OnSubjectChanged;

            // Leaving a confirmation without going through `DismissConfirmation` still
            // has to release whatever it holds.
            if (previous is BillingConfirmationViewModel pinned)
                pinned.Discard();
        }

        _subject = subject;
        _refresh = null;

        if (subject is INotifyPropertyChanged current)
            current.PropertyChanged += OnSubjectChanged;
    }

    private void OnSubjectChanged(object? sender, PropertyChangedEventArgs e) => RequestUpdate();

    private static void CopyEmail(string email) => ClipboardText.TryCopy(email, LogCategory, "email");

    /// The plan picker: a heading with a close button over the plan board, or a note
    /// when there is nothing to choose from.
    private UIElement Chooser()
    {
        var viewModel = _viewModel;
        var panel = new StackPanel { Spacing = 16 };

        var header = BillingUi.WithColumns(new Grid { ColumnSpacing = 10 }, BillingUi.Star, BillingUi.Auto);
        header.Children.Add(BillingUi.Heading("Change your plan", "You'll see what it costs before anything is charged."));
        var close = BillingUi.Button("Close", isPrimary: false, onClick: viewModel.EndModal);
        Grid.SetColumn(close, 1);
        header.Children.Add(close);
        panel.Children.Add(header);

        switch (viewModel.PlanChangeSection)
        {
            case BillingPlanSection.Board board:
                // Caps the board at 860 and keeps a 48 margin on each side of the root. For a root
                // 800 wide the board is 704; for a root 956 or wider it is 860.
                panel.Width = Math.Min(860d, _dialog.XamlRoot.Size.Width - 96d);
                panel.Children.Add(PlanBoardView.Build(
                    board.PlanBoard,
                    viewModel.ViewerWouldPay,
                    interval => viewModel.PlanInterval = interval,
                    viewModel.Choose));
                break;

            case BillingPlanSection.Unavailable:
                panel.Children.Add(PlanBoardView.Unavailable(viewModel));
                break;

            default:
                panel.Children.Add(BillingUi.Text(
                    "There are no plans to show for this workspace right now.",
                    "IxdalorBodyMd", "IxdalorTextSecondaryBrush"));
                break;
        }

        return panel;
    }
}
