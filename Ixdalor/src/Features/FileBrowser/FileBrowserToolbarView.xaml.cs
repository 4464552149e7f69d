using System;
using System.ComponentModel;
using Microsoft.UI;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Ixdalor.Features.Invites;
using Ixdalor.Services;
using Windows.System;

namespace Ixdalor.Features.FileBrowser;

public sealed partial class FileBrowserToolbarView : UserControl
{
    private FileBrowserViewModel? _viewModel;

    public FileBrowserToolbarView()
    {
        InitializeComponent();
        // The toggle reflects the current view mode so reopening the window
        // after a toggle keeps the highlight.
        SetViewModeHighlight(UserPreferences.GridViewActive);
    }

    /// <summary>
    /// Binds the toolbar to the view model: Back/Forward enable state and the
    /// role-badge/invite render. The host stays responsible for navigation itself.
    /// </summary>
    public void Bind(FileBrowserViewModel viewModel)
    {
        // Rebinding the same view model is a no-op, so repeated Bind calls never stack a second
        // PropertyChanged handler.
        if (ReferenceEquals(_viewModel, viewModel)) return;
        // Unsubscribe from the previous view model first; otherwise its changes would keep driving
        // this toolbar after a switch.
        if (_viewModel is not null) _viewModel.PropertyChanged -= OnViewModelChanged;
        _viewModel = viewModel;
        _viewModel.PropertyChanged += OnViewModelChanged;
        // Pull the current state once at bind time, since PropertyChanged only reports later
        // changes.
        SyncNavEnabled();
        RenderRoleBadge();
    }

    private void OnViewModelChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(FileBrowserViewModel.CanGoBack):
            case nameof(FileBrowserViewModel.CanGoForward):
                SyncNavEnabled();
                break;
            case nameof(FileBrowserViewModel.State):
            case nameof(FileBrowserViewModel.CurrentPath):
                RenderRoleBadge();
                break;
        }
    }

    private void SyncNavEnabled()
    {
        // With no view model bound, both buttons stay disabled, matching their initial XAML state.
        BackButton.IsEnabled = _viewModel?.CanGoBack == true;
        ForwardButton.IsEnabled = _viewModel?.CanGoForward == true;
    }

    // Actions the host handles.
    public event Action? SidebarToggleRequested;
    public event Action? DetailToggleRequested;
    public event Action? CommentsToggleRequested;
    public event Action? BackRequested;
    public event Action? ForwardRequested;
    public event Action<bool>? ViewModeRequested; // true = grid
    public event Action<string>? SearchSubmitted;
    public event Action? SearchCleared;
    public event Action? SearchEscaped;
    public event Action<InviteTarget>? InviteClicked;

    private void OnSidebarToggleClicked(object sender, RoutedEventArgs e) =>
        SidebarToggleRequested?.Invoke();

    private void OnDetailToggleClicked(object sender, RoutedEventArgs e) =>
        DetailToggleRequested?.Invoke();

    private void OnCommentsToggleClicked(object sender, RoutedEventArgs e) =>
        CommentsToggleRequested?.Invoke();

    private void OnBackClicked(object sender, RoutedEventArgs e) =>
        BackRequested?.Invoke();

    private void OnForwardClicked(object sender, RoutedEventArgs e) =>
        ForwardRequested?.Invoke();

    private void OnGridViewClicked(object sender, RoutedEventArgs e)
    {
        // The highlight is set before the host is told, so the buttons update even if no handler
        // is attached.
        SetViewModeHighlight(true);
        ViewModeRequested?.Invoke(true);
    }

    private void OnListViewClicked(object sender, RoutedEventArgs e)
    {
        SetViewModeHighlight(false);
        ViewModeRequested?.Invoke(false);
    }

    private void OnInviteClicked(object sender, RoutedEventArgs e)
    {
        // Only fires when the view model currently exposes an invite target; a click with none is
        // dropped.
        if (_viewModel?.CurrentInviteTarget is { } target)
            InviteClicked?.Invoke(target);
    }

    private void OnSearchSubmitted(AutoSuggestBox sender, AutoSuggestBoxQuerySubmittedEventArgs args)
    {
        SearchSubmitted?.Invoke(args.QueryText);
    }

    private void OnSearchTextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
    {
        // Only a user edit that leaves the box empty is a "cleared" event. Forwarding
        // EVERY TextChanged would fire this on each keystroke and collapse the
        // in-progress search before its results ever arrive.
        if (args.Reason == AutoSuggestionBoxTextChangeReason.UserInput && string.IsNullOrEmpty(sender.Text))
            SearchCleared?.Invoke();
    }

    private void OnSearchKeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Restore the listing ONLY when Esc actually cleared a non-empty box; a
        // bare Esc with nothing typed is a no-op.
        if (e.Key == VirtualKey.Escape && !string.IsNullOrEmpty(SearchBox.Text))
        {
            // Clearing the text here raises TextChanged with a programmatic reason, so
            // OnSearchTextChanged does not also fire SearchCleared. Hosts get only SearchEscaped.
            SearchBox.Text = string.Empty;
            SearchEscaped?.Invoke();
            // Marking the key handled keeps Esc from also reaching the box's own handling or
            // parent handlers.
            e.Handled = true;
        }
    }

    public void SetCrumb(string text) => CrumbText.Text = text;

    public void ClearSearch() => SearchBox.Text = string.Empty;

    public void FocusSearch()
    {
        _ = SearchBox.Focus(FocusState.Programmatic);
    }

    /// <summary>
    /// Shows the linked folder's role (see FileBrowserViewModel.CurrentRoleLabel), or the
    /// "+ Invite" button when the user may manage invites for the current folder (see the
    /// ViewModel's CanManageInvitesCurrentFolder). Re-renders when State or CurrentPath
    /// changes (see OnViewModelChanged); without a current path BOTH are collapsed.
    /// </summary>
    public void RenderRoleBadge()
    {
        // With no current path, both the capsule and the invite button are collapsed, so neither
        // shows a stale folder's state.
        if (_viewModel?.CurrentPath == null)
        {
            RoleCapsule.Visibility = Visibility.Collapsed;
            InviteButton.Visibility = Visibility.Collapsed;
            return;
        }

        // The invite button and the role capsule are mutually exclusive: each branch shows one and
        // collapses the other.
        if (_viewModel.CanManageInvitesCurrentFolder)
        {
            InviteButton.Visibility = Visibility.Visible;
            RoleCapsule.Visibility = Visibility.Collapsed;
            return;
        }

        RoleCapsuleText.Text = _viewModel.CurrentRoleLabel;
        RoleCapsule.Visibility = Visibility.Visible;
        InviteButton.Visibility = Visibility.Collapsed;
    }

    /// <summary>
    /// Shows/hides the comments badge (hidden at 0, "9+" past 9); the host pushes the count.
    /// </summary>
    public void SetCommentsBadge(int count)
    {
        // A count of zero or less hides the badge. Its text is still written, so a later positive
        // count shows the right value.
        CommentsBadge.Visibility = count > 0 ? Visibility.Visible : Visibility.Collapsed;
        // The number is capped for space: 9 shows as "9", 10 or more shows as "9+".
        CommentsBadgeText.Text = count > 9 ? "9+" : count.ToString();
    }

    /// <summary>Highlights the active view-mode button; gridActive true highlights grid.</summary>
    public void SetViewModeHighlight(bool gridActive)
    {
        // Exactly one of the two buttons is active for any value of gridActive.
        ApplyViewModeHighlight(ListViewButton, ListViewIcon, !gridActive);
        ApplyViewModeHighlight(GridViewButton, GridViewIcon, gridActive);
    }

    private static void ApplyViewModeHighlight(Button button, FontIcon icon, bool active)
    {
        // The active state uses app-level brushes looked up by key, so those resources must exist
        // or the lookup throws.
        button.Background = active
            ? (Brush)Microsoft.UI.Xaml.Application.Current.Resources["IxdalorBlueGray800Brush"]
            : new SolidColorBrush(Colors.Transparent);
        icon.Foreground = active
            ? new SolidColorBrush(Colors.White)
            : (Brush)Microsoft.UI.Xaml.Application.Current.Resources["IxdalorTextMutedBrush"];
    }
}
