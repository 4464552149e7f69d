using System.ComponentModel;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Connect;
using Ixdalor.Core.Components;
using Ixdalor.Core.Models;
using Ixdalor.Features.FileBrowser;
using Ixdalor.Services;

namespace Ixdalor.Features.Sidebar;

// A computer in the sidebar list: the name header (chevron toggles the body), the device
// icon (mobile vs computer), the connection dot or last-seen pill at the right, the
// collapsed/expanded body showing its shared folders — and the context menu (Delete for
// owned devices, Leave otherwise).
public sealed partial class ComputerRow : UserControl
{
    public ComputerViewModel ViewModel { get; }

    private readonly bool _isOwned;
    private readonly DeviceConnectionMonitor _connections;
    private Flyout _connectionFlyout;
    private TextBlock _connectionLabel;
    private TextBlock _connectionExplanation;
    private TextBlock _connectionLearnMore;

    public ComputerRow(
        ComputerViewModel viewModel,
        bool isOwned,
        DeviceConnectionMonitor connections = null)
    {
        InitializeComponent();
        ViewModel = viewModel;
        _isOwned = isOwned;
        _connections = connections;
        // The row subscribes to its view model for its whole life and never unsubscribes here.
        viewModel.PropertyChanged += OnViewModelChanged;
        HeaderButton.ContextFlyout = BuildHeaderMenu();
        // _connections is a singleton that outlives this row; subscribe while the row is on
        // screen, or the monitor holds a strong ref here and Changed keeps firing into a row
        // Reconcile already discarded.
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
        // A state pill ("Offline") rides in the dot's column for remote devices, so the
        // hover flyout anchors to the whole column rather than any one child.
        StatusColumn.PointerEntered += OnStatusPointerEntered;
        Render();
    }

    /// <summary>
    /// Rendering the status on load catches up on any Changed events missed while the row was off
    /// screen.
    /// </summary>
    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        if (_connections != null)
        {
            _connections.Changed += RenderStatus;
            RenderStatus();
        }
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        if (_connections != null)
            _connections.Changed -= RenderStatus;
    }

    private MenuFlyout BuildHeaderMenu()
    {
        // Both items share one glyph; only the text and the event raised differ.
        var item = _isOwned
            ? new MenuFlyoutItem { Text = "Delete", Icon = new FontIcon { Glyph = "\uE74D" } }
            : new MenuFlyoutItem { Text = "Leave", Icon = new FontIcon { Glyph = "\uE74D" } };
        if (_isOwned)
            item.Click += (_, _) => DeleteRequested?.Invoke();
        else
            item.Click += (_, _) => LeaveRequested?.Invoke();
        return new MenuFlyout { Items = { item } };
    }

    // FolderSelected carries the sub-folder and its anchor; MainWindow reads
    // everything else (device name, offline state, its own SidebarFolder) from the
    // view model and the event sender.
    public event System.Action<SidebarItem, Button> FolderSelected;
    public event System.Action<SidebarFolderDrop> FolderDropped;
    public event System.Action DeleteRequested;
    public event System.Action LeaveRequested;
    public event System.Action<SidebarItem> FolderLeaveRequested;

    private void OnHeaderClicked(object sender, RoutedEventArgs e)
        => ViewModel.IsExpanded = !ViewModel.IsExpanded;

    /// <summary>
    /// Any other property change is ignored, so a property that Render reads but that is missing
    /// from this list will not refresh the row on its own.
    /// </summary>
    private void OnViewModelChanged(object sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(ComputerViewModel.State):
            case nameof(ComputerViewModel.IsExpanded):
            case nameof(ComputerViewModel.LastSeenAt):
            case nameof(ComputerViewModel.Name):
            case nameof(ComputerViewModel.IsOnline):
            case nameof(ComputerViewModel.NodeId):
            case nameof(ComputerViewModel.IsNameConflict):
                Render();
                break;
        }
    }

    private void Render()
    {
        // Render rebuilds the whole row from the view model each time, so calling it repeatedly is
        // harmless apart from the body being rebuilt.
        Chevron.Glyph = ViewModel.IsExpanded ? "\uE70D" : "\uE76C";
        ComputerIcon.Glyph = ViewModel.IsMobile ? "\uE1C9" : "\uE977";
        NameText.Text = ViewModel.Name;
        NameConflictBadge.Visibility = ViewModel.IsNameConflict ? Visibility.Visible : Visibility.Collapsed;
        // Only two spoken at once makes "one of two", so name the noun — language the IT tech
        // uses anyway, since "device name" is what they set in Entra and Intune.
        string noun = NameConflictDialog.Noun(ViewModel.IsMobile);
        AutomationProperties.SetHelpText(NameConflictBadge, $"Another {noun} has the same name. Press to learn more.");
        ToolTipService.SetToolTip(NameConflictBadge, $"Another {noun} has the same name");
        var resources = Application.Current.Resources;
        NameText.Foreground = (Brush)resources[ViewModel.IsOnline ? "IxdalorTextPrimaryBrush" : "IxdalorTextMutedBrush"];
        ComputerIcon.Foreground = (Brush)resources[ViewModel.IsOnline ? "IxdalorTextSecondaryBrush" : "IxdalorTextMutedBrush"];
        RenderStatus();
        Body.Visibility = ViewModel.IsExpanded ? Visibility.Visible : Visibility.Collapsed;
        if (ViewModel.IsExpanded)
        {
            // Folders are fetched only while expanded and online; the call is not awaited, and the
            // row re-renders through State changes once it completes.
            if (ViewModel.IsOnline)
                ViewModel.EnsureLoadedAsync();
            RenderBody();
        }
    }

    private async void OnNameConflictClicked(object sender, RoutedEventArgs e)
    {
        await NameConflictDialog.ShowAsync(XamlRoot, ViewModel.IsMobile, ViewModel.Name);
    }

    // The right column: the connection dot when online, the last-seen pill when offline.
    private void RenderStatus()
    {
        // The current time is read once, so the pill text and its tooltip agree on the same
        // instant.
        var now = System.DateTimeOffset.UtcNow;
        // Null whenever the device is offline or no monitor was given, which keeps the flyout and
        // dot details off for those rows.
        var connection = CurrentConnection();
        if (ViewModel.IsOnline)
        {
            OnlineDot.Visibility = Visibility.Visible;
            LastSeenPill.Visibility = Visibility.Collapsed;
            RenderDot(DevicePresenceDots.For(connection?.State));
        }
        else
        {
            OnlineDot.Visibility = Visibility.Collapsed;
            LastSeenPill.Visibility = Visibility.Visible;
            LastSeenText.Text = LastSeenPresentation.Pill(ViewModel.LastSeenAt, now);
        }

        // A tooltip on the name is how you ask "what does this label mean" — and it doubled
        // as the details surface while the flyout below did not exist. Now that the flyout
        // explains, the state tooltip must go: when one shows it covers the flyout's
        // anchor, which shifts its open position and its dismiss edge, and reads as a
        // second popup. Only the last-seen "Offline" keeps one, where it is the only explanation.
        string tooltip = ViewModel.IsOnline
            ? (connection?.Label ?? "Online")
            : (LastSeenPresentation.Tooltip(ViewModel.LastSeenAt, now) ?? "Offline");
        // The header tooltip appears only when offline; a null clears any one set by an earlier
        // render.
        ToolTipService.SetToolTip(HeaderButton, ViewModel.IsOnline ? null : tooltip);
        // The column keeps a plain tooltip only when there is no connection for the flyout to
        // show.
        ToolTipService.SetToolTip(StatusColumn, connection == null ? tooltip : null);
        // The accessible name is set in every state, even where no tooltip is shown.
        AutomationProperties.SetName(StatusColumn, tooltip);
        // This does nothing until the flyout has been built on the first hover, so its text is
        // kept current only after that.
        RenderConnectionFlyout(connection);
    }

    private DeviceConnection CurrentConnection() =>
        ViewModel.IsOnline ? _connections?.ForNode(ViewModel.NodeId) : null;

    // Pending is an unfilled circle: handed off, no node id yet, no way has been decided.
    private void RenderDot(DevicePresenceDot dot)
    {
        var resources = Application.Current.Resources;
        if (dot == DevicePresenceDot.Pending)
        {
            // Clearing the fill and adding a stroke draws the unfilled circle.
            OnlineDot.Fill = null;
            OnlineDot.Stroke = (Brush)resources["IxdalorBlueGray300Brush"];
            OnlineDot.StrokeThickness = 1;
            return;
        }

        // Stroke is reset so a dot that leaves Pending does not keep its outline.
        OnlineDot.Stroke = null;
        OnlineDot.StrokeThickness = 0;
        string key = dot == DevicePresenceDot.Direct ? "IxdalorGreenMutedBrush"
            : dot == DevicePresenceDot.Relay ? "IxdalorYellow400Brush"
            : "IxdalorRedMutedBrush";
        OnlineDot.Fill = (Brush)resources[key];
    }

    private void OnStatusPointerEntered(object sender, PointerRoutedEventArgs e)
    {
        var connection = CurrentConnection();
        if (connection == null)
            return;

        // The flyout is built lazily on the first hover and reused afterwards.
        _connectionFlyout ??= BuildConnectionFlyout();
        RenderConnectionFlyout(connection);
        _connectionFlyout.ShowAt(StatusColumn);
    }

    private void RenderConnectionFlyout(DeviceConnection connection)
    {
        // The null checks on the text blocks cover renders that happen before the first hover
        // builds them.
        if (connection == null || _connectionLabel == null || _connectionExplanation == null || _connectionLearnMore == null)
            return;

        _connectionLabel.Text = connection.Label;
        _connectionExplanation.Text = connection.Explanation;
        // Install the shared note only where it explains something the state does not: a
        // relayed device is a moment away from being direct, and "why is this slow" is the
        // question the note answers. RelayTag.BuildNote carries the cost figure and the doc
        // link — the sidebar used to carry its own copy of both, and only the icon had a link.
        _connectionLearnMore.Visibility = connection.IsRelayed ? Visibility.Visible : Visibility.Collapsed;
    }

    private Flyout BuildConnectionFlyout()
    {
        var resources = Application.Current.Resources;
        _connectionLabel = new TextBlock
        {
            Style = (Style)resources["IxdalorLabelMdBold"],
            Foreground = (Brush)resources["IxdalorTextPrimaryBrush"]
        };
        _connectionExplanation = new TextBlock
        {
            Style = (Style)resources["IxdalorLabelMd"],
            Foreground = (Brush)resources["IxdalorTextSecondaryBrush"],
            TextWrapping = TextWrapping.Wrap
        };
        _connectionLearnMore = RelayTag.BuildNote();
        _connectionLearnMore.Visibility = Visibility.Collapsed;

        var stack = new StackPanel { Width = 280, Spacing = 6 };
        stack.Children.Add(_connectionLabel);
        stack.Children.Add(_connectionExplanation);
        stack.Children.Add(_connectionLearnMore);
        return new Flyout { Content = stack, Placement = FlyoutPlacementMode.Bottom };
    }

    private void RenderBody()
    {
        // The body is rebuilt from scratch on each render, so folder rows and their handlers are
        // not reused.
        Body.Children.Clear();

        var state = ViewModel.State;
        // Cached folders are still listed when offline, as disabled rows further down.
        if (!ViewModel.IsOnline && state.Data == null)
        {
            // Offline with nothing cached: nothing to ask the device for
            Body.Children.Add(SidebarRows.CaptionRow("Device is offline"));
            return;
        }

        // No spinner when there is data to show — a background refresh is invisible
        if (state.IsLoading)
        {
            Body.Children.Add(SidebarRows.LoadingRow("Loading folders..."));
            return;
        }

        var folders = state.Data;
        if (folders != null)
        {
            // An empty list shows the caption and then adds no rows.
            if (folders.Count == 0)
                Body.Children.Add(SidebarRows.CaptionRow("No shared folders"));
            foreach (var folder in folders)
            {
                var item = new SidebarItem
                {
                    Name = folder.DisplayName,
                    Kind = SidebarItemKind.RemoteFolder,
                    Glyph = "\uE8B7",
                    Path = folder.Path,
                    AgentId = folder.AgentId,
                    AgentName = ViewModel.Name,
                    SharedRootName = folder.DisplayName,
                    SharedRootPath = folder.Path
                };
                // Declared before assignment so the select callback captures the button that
                // FolderRow returns, once it has been assigned.
                Button row = null;
                row = SidebarRows.FolderRow(item,
                    () => FolderSelected?.Invoke(item, row),
                    (_, e) => SidebarDrop.HandleDragOver(e, SidebarDrop.DestinationSri(item, null)),
                    (_, e) =>
                    {
                        // The drop is marked handled even when no payload can be read, so it does
                        // not travel on to parent elements.
                        if (TransferDrag.TryReadPayload(e, out var paths, out var isMove))
                            FolderDropped?.Invoke(new SidebarFolderDrop(item, paths, isMove, TransferDrag.ReadDragged(e, paths)));
                        e.Handled = true;
                    });
                // Leave lets someone who does not own the device drop a shared root they no
                // longer want.
                if (!_isOwned)
                {
                    var leave = new MenuFlyoutItem { Text = "Leave", Icon = new FontIcon { Glyph = "\uE74D" } };
                    leave.Click += (_, _) => FolderLeaveRequested?.Invoke(item);
                    row.ContextFlyout = new MenuFlyout { Items = { leave } };
                }
                // Offline rows stay visible for reference but cannot be opened or dropped onto.
                if (!ViewModel.IsOnline)
                {
                    row.IsEnabled = false;
                    ToolTipService.SetToolTip(row, "Device is offline");
                }
                Body.Children.Add(row);
            }
        }

        // An error row is added after any folders, so data kept from an earlier load stays on
        // screen together with the retry.
        if (state.Phase == LoadPhase.Failure)
            Body.Children.Add(SidebarRows.ErrorRow(state.Error ?? "Failed to load", () => ViewModel.LoadAsync()));
    }
}
