/*
 * Shows who can see one folder and lets the user invite more people, with every visible part
 * driven by a shared InviteViewModel. The constructor binds the pill input to the view model and
 * subscribes to its PropertyChanged event. It then renders each area once and starts loading when
 * the dialog opens. After that, each property change is routed only to the Render methods that
 * read it, so the UI is redrawn from view-model state rather than edited in place. The header
 * button and the pill field's Enter key both invite through OnSubmit, which closes the dialog only
 * when sending succeeds.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Core.Models;
using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.Invites;

/// <summary>
/// Manage people on a single folder: the owner, direct viewers, parent
/// viewers, and a compose area for adding new people.
/// </summary>
public sealed partial class InviteToFolderDialog : ContentDialog
{
    private readonly InviteViewModel _vm;

    public InviteToFolderDialog(InviteViewModel viewModel)
    {
        _vm = viewModel;
        InitializeComponent();

        // Bind the tokenized pill field before initial render.
        PillInput.Bind(_vm);
        // Attach removable-pill suggestions (tags as you type) to the shared
        // TextBox — this field is now the only compose surface.
        PillInput.BindSuggestions(_vm);
        // The field's submit signal drives the same invite action as the
        // header button (Enter on empty → Invite, Enter while typing → tag).
        PillInput.Submit += OnSubmit;

        // Every later UI update flows through this handler; the render calls below cover the state
        // present before any change fires.
        _vm.PropertyChanged += OnViewModelChanged;

        // Initial render of bound bits.
        RenderTitle();
        RenderComposeVisibility();
        RenderRolePicker();
        RenderInviteButton();
        RenderViewers();
        RenderSuggestionError();

        // Loading waits for Opened and its task is discarded, so results reach the UI only through
        // State change notifications.
        Opened += (_, _) => _ = _vm.LoadAsync();
    }

    private void OnViewModelChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Unlisted properties are ignored; CanManageInvites has no case, so the compose card's
        // visibility refreshes only when State changes.
        switch (e.PropertyName)
        {
            case nameof(InviteViewModel.FolderDisplayName):
                RenderTitle();
                break;
            // A State change refreshes every area except the invite button and the suggestion
            // error.
            case nameof(InviteViewModel.State):
                RenderTitle();
                RenderComposeVisibility();
                RenderRolePicker();
                RenderViewers();
                break;
            case nameof(InviteViewModel.SelectedRole):
                RenderRolePicker();
                break;
            case nameof(InviteViewModel.IsSendingInvite):
            case nameof(InviteViewModel.CanInvite):
                RenderInviteButton();
                break;
            // Entering or leaving removal confirmation rebuilds all rows, because each row chooses
            // its trailing controls by comparing its user Id with ConfirmingRemovalId.
            case nameof(InviteViewModel.ConfirmingRemovalId):
                RenderViewers();
                break;
            case nameof(InviteViewModel.SuggestionError):
                RenderSuggestionError();
                break;
        }
    }

    private void RenderSuggestionError()
    {
        var msg = _vm.SuggestionError;
        SuggestionErrorText.Text = msg ?? string.Empty;
        // Null and empty messages both collapse the text.
        SuggestionErrorText.Visibility = string.IsNullOrEmpty(msg)
            ? Visibility.Collapsed
            : Visibility.Visible;
    }

    private void RenderTitle()
    {
        Title = $"Invite to \"{_vm.FolderDisplayName}\"";
    }

    private void RenderComposeVisibility()
    {
        ComposeCard.Visibility = _vm.CanManageInvites ? Visibility.Visible : Visibility.Collapsed;
    }

    private void RenderInviteButton()
    {
        InviteButton.IsEnabled = _vm.CanInvite;
        // While an invite is sending, the spinner takes the place of the button text.
        SendSpinner.IsActive = _vm.IsSendingInvite;
        SendSpinner.Visibility = _vm.IsSendingInvite ? Visibility.Visible : Visibility.Collapsed;
        InviteButtonText.Visibility = _vm.IsSendingInvite ? Visibility.Collapsed : Visibility.Visible;
    }

    private void RenderRolePicker()
    {
        RoleButton.Content = _vm.SelectedRole.Label();
        // The flyout is rebuilt on each call so it shows the current selection and AvailableRoles.
        RoleButton.Flyout = RolePickerFlyout.Build(
            _vm.AvailableRoles,
            _vm.SelectedRole,
            role =>
            {
                _vm.SelectedRole = role;
                // No manual RenderRolePicker — the SelectedRole property-changed
                // handler already drives the re-render.
            },
            () => UpgradeRouter.OpenBilling(UpgradeRouter.Source.EnhancedPermissions));
    }

    // -- Actions ------

    private void OnInviteClicked(object sender, RoutedEventArgs e) => OnSubmit();

    // Single submit action shared by the header button and the pill field's
    // Enter key behaviour.
    private async void OnSubmit()
    {
        // Re-checking CanInvite matters for Enter-key submits, which do not go through the
        // button's IsEnabled state.
        if (!_vm.CanInvite) return;
        var ok = await _vm.InviteUsersAsync();
        // On failure the dialog stays open with the entered people, so the user can try again.
        if (ok) Hide();
    }

    /// <summary>
    /// The load task is not awaited; its outcome shows up through State changes.
    /// </summary>
    private void OnRetryClicked(object sender, RoutedEventArgs e) => _vm.LoadAsync();

    // -- Viewer list rendering ------

    private void RenderViewers()
    {
        var phase = _vm.State.Phase;
        LoadingRing.IsActive = phase == LoadPhase.Loading;
        LoadingRing.Visibility = phase == LoadPhase.Loading ? Visibility.Visible : Visibility.Collapsed;

        // The error panel appears only when loading failed and no data exists; a failure that
        // still has earlier data keeps showing those rows.
        if (phase == LoadPhase.Failure && _vm.State.Data == null)
        {
            ErrorPanel.Visibility = Visibility.Visible;
            ErrorText.Text = _vm.State.Error ?? "Failed to load invite data";
            ViewerList.Children.Clear();
            return;
        }
        ErrorPanel.Visibility = Visibility.Collapsed;

        // Rows are rebuilt from scratch on every render, so row controls hold no state of their
        // own.
        ViewerList.Children.Clear();

        var data = _vm.State.Data;
        if (data == null) return;

        if (data.Owner is { } owner)
        {
            // The owner row gets an empty role list, so its row shows only the role label with no
            // menu.
            ViewerList.Children.Add(InviteViewerRows.Row(_vm, owner, System.Array.Empty<AvailableRole>()));
        }

        if (data.DirectViewers.Count > 0)
        {
            ViewerList.Children.Add(InviteViewerRows.SectionHeader($"Invited directly to \"{data.FolderDisplayName}\""));
            foreach (var user in data.DirectViewers)
                ViewerList.Children.Add(InviteViewerRows.Row(_vm, user, availableRoles: data.AvailableRoles));
        }

        if (data.ParentViewers.Count > 0)
        {
            ViewerList.Children.Add(InviteViewerRows.SectionHeader("Invited to a parent folder"));
            foreach (var user in data.ParentViewers)
                ViewerList.Children.Add(InviteViewerRows.Row(_vm, user, availableRoles: System.Array.Empty<AvailableRole>()));
        }
    }
}
