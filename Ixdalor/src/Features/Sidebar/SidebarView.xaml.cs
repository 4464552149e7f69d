/*
 * Renders the sidebar from a SidebarViewModel: a list of local folders, a "my devices" section of
 * owned computers and a section of computers shared with the user. Initialize does a first render
 * and subscribes to the view model, and later property changes re-render only the affected area.
 * User actions are not carried out here; they are raised as events for the host to handle.
 * Computer rows are cached per ComputerViewModel so repeated renders reuse the same controls.
 * Binding a different DeviceConnectionMonitor drops that cache. One selected-button field drives
 * the highlight for both local folder rows and folder rows inside computer rows.
 */
using System;
using System.Collections.Generic;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Connect;
using Ixdalor.Core.Models;
using Ixdalor.Features.FileBrowser;
using Ixdalor.Services;

namespace Ixdalor.Features.Sidebar
{
    /// <summary>
    /// View for the sidebar.
    /// Xaml Documentation: https://docs.microsoft.com/en-us/windows/winui/api/microsoft.ui.xaml.controls.usercontrol
    /// </summary>
    public sealed partial class SidebarView : UserControl
    {
        /// <summary>
        /// Stays null until Initialize runs. Every render method returns early while it is null,
        /// and BindDeviceConnections skips rendering.
        /// </summary>
        private SidebarViewModel? _viewModel;
        /// <summary>
        /// Holds the single highlighted row. OnRowSelected resets its background before
        /// highlighting the next row.
        /// </summary>
        private Button? _selectedRow;
        /// <summary>
        /// Passed to each ComputerRow when that row is created. Rows built before any monitor is
        /// bound receive null.
        /// </summary>
        private DeviceConnectionMonitor? _deviceConnections;
        /// <summary>
        /// Keyed by view-model instance, so a computer seen before keeps its row and that row's
        /// event subscriptions. Entries are only discarded when BindDeviceConnections clears the
        /// whole cache.
        /// </summary>
        private readonly Dictionary<ComputerViewModel, ComputerRow> _rowCache = new();

        public SidebarView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised when an item is selected (navigates to a SID).
        /// </summary>
        public event Action<SidebarItem>? ItemSelected;

        /// <summary>
        /// Raised when items are dragged onto a sidebar folder.
        /// </summary>
        public event Action<SidebarFolderDrop>? FolderDropped;

        /// <summary>
        /// Add-folder button tapped — open the folder picker dialog.
        /// </summary>
        public event Action? AddLocalFolderRequested;

        /// <summary>
        /// Remove-folder context-menu action — confirm and share/local removal happens downstream.
        /// </summary>
        public event Action<SidebarItem>? RemoveLocalFolderRequested;

        /// <summary>
        /// "Locate…" context-menu action on a missing (not-found) folder row.
        /// </summary>
        public event Action<SidebarItem>? LocateLocalFolderRequested;

        /// <summary>
        /// Delete-device context-menu action on an owned computer — confirm and remove downstream.
        /// </summary>
        public event Action<ComputerViewModel>? DeleteAgentRequested;

        /// <summary>
        /// "Remove from Ixdalor" action on a shared (non-owned) computer.
        /// </summary>
        public event Action<ComputerViewModel>? LeaveAgentRequested;

        /// <summary>
        /// "Remove from Ixdalor" action on a shared folder under a computer — confirm and leave downstream.
        /// </summary>
        public event Action<ComputerViewModel, SidebarItem>? LeaveFolderRequested;

        public void Initialize(SidebarViewModel viewModel)
        {
            // Sets the header, conflict badge and filter bar right away, then subscribes so that
            // later changes re-render.
            _viewModel = viewModel;
            LocalHeader.Text = viewModel.MachineName;
            RenderLocalNameConflict(viewModel);
            AddFolderIcon.Glyph = "\uE8F4";

            // Update UI only.
            viewModel.LocalFolders.CollectionChanged += (_, _) => RenderLocal();
            viewModel.PropertyChanged += OnViewModelChanged;

            SyncPresenceFilterBar(viewModel.PresenceFilter);
            RenderLocal();
            RenderComputerSections();
        }

        public void BindDeviceConnections(DeviceConnectionMonitor monitor)
        {
            // Binding the same monitor instance again is a no-op.
            if (ReferenceEquals(_deviceConnections, monitor))
            {
                return;
            }
            _deviceConnections = monitor;
            // Cached rows were built with the previous monitor. Clearing the cache makes
            // FillComputerPanel build new rows that get the new monitor. Without a view model, the
            // first render happens later in Initialize.
            _rowCache.Clear();
            if (_viewModel != null)
            {
                RenderComputerSections();
            }
        }

        private void OnViewModelChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Maps each changed property to the smallest re-render. Any of the five list or state
            // properties rebuilds both computer sections. LocalFoldersLoaded rebuilds the local
            // list, which decides whether the empty card shows. Other property names are ignored.
            switch (e.PropertyName)
            {
                case nameof(SidebarViewModel.PresenceFilter):
                    if (_viewModel is { } viewModel)
                    {
                        SyncPresenceFilterBar(viewModel.PresenceFilter);
                    }
                    break;
                case nameof(SidebarViewModel.AgentsState):
                case nameof(SidebarViewModel.VisibleMyDevices):
                case nameof(SidebarViewModel.VisibleSharedWithMe):
                case nameof(SidebarViewModel.MyDevicesEmptyState):
                case nameof(SidebarViewModel.SharedWithMeEmptyState):
                    RenderComputerSections();
                    break;
                case nameof(SidebarViewModel.MachineName):
                    if (_viewModel is { } nameViewModel)
                    {
                        LocalHeader.Text = nameViewModel.MachineName;
                    }
                    break;
                case nameof(SidebarViewModel.MachineNameConflict):
                    if (_viewModel is { } conflictViewModel)
                    {
                        RenderLocalNameConflict(conflictViewModel);
                    }
                    break;
                case nameof(SidebarViewModel.LocalFoldersLoaded):
                    RenderLocal();
                    break;
            }
        }

        private void RenderLocalNameConflict(SidebarViewModel viewModel)
        {
            // A null MachineNameConflict means there is no conflict, so the badge is collapsed.
            // Any conflicting name shows it.
            LocalNameConflictBadge.Visibility = viewModel.MachineNameConflict == null
                ? Visibility.Collapsed
                : Visibility.Visible;
        }

        private async void OnLocalNameConflictClicked(object sender, RoutedEventArgs e)
        {
            if (_viewModel?.MachineNameConflict is { } conflictingName)
            {
                // The dialog is shown for a computer (isMobile false), passing the name reported as
                // conflicting. Nothing happens when no conflict is set.
                await NameConflictDialog.ShowAsync(XamlRoot, isMobile: false, name: conflictingName);
            }
        }

        private void SyncPresenceFilterBar(DevicePresenceFilter filter)
        {
            // Exactly one segment is highlighted. Any filter other than OnlineOnly highlights the
            // All segment.
            bool onlineOnly = filter == DevicePresenceFilter.OnlineOnly;
            PaintSegment(AllDevicesItem, selected: !onlineOnly);
            PaintSegment(OnlineOnlyItem, selected: onlineOnly);
        }

        private static void PaintSegment(Button segment, bool selected)
        {
            // The selected segment uses the same brush that OnRowSelected uses for a selected row.
            // ItemStatus is "Selected" for the selected segment and empty for the other, so
            // assistive technology can tell them apart.
            var resources = Microsoft.UI.Xaml.Application.Current.Resources;
            segment.Background = selected
                ? (Brush)resources["IxdalorBlueGray500Brush"]
                : new SolidColorBrush(Colors.Transparent);
            segment.Foreground = (Brush)resources[selected ? "IxdalorTextPrimaryBrush" : "IxdalorTextSecondaryBrush"];
            AutomationProperties.SetItemStatus(segment, selected ? "Selected" : "");
        }

        private void OnPresenceSegmentClicked(object sender, RoutedEventArgs e)
        {
            if (_viewModel == null)
            {
                return;
            }
            // Both segments share this handler, and the sender tells them apart. The bar is
            // repainted in OnViewModelChanged once the view model reports the PresenceFilter
            // change.
            _viewModel.PresenceFilter = ReferenceEquals(sender, OnlineOnlyItem)
                ? DevicePresenceFilter.OnlineOnly
                : DevicePresenceFilter.All;
        }

        private void RenderLocal()
        {
            if (_viewModel == null)
            {
                return;
            }

            // Rows are rebuilt from scratch, so earlier row buttons are replaced by new ones.
            LocalFoldersPanel.Children.Clear();
            foreach (var item in _viewModel.LocalFolders)
            {
                LocalFoldersPanel.Children.Add(MakeFolderRow(item));
            }

            LocalEmptyPanel.Children.Clear();
            // The card appears only after loading finishes with zero folders. For example, with
            // Loaded false and Count 0 no card is shown; with Loaded true and Count 0 the card is
            // shown.
            if (_viewModel.LocalFoldersLoaded && _viewModel.LocalFolders.Count == 0)
            {
                LocalEmptyPanel.Children.Add(SidebarRows.EmptyStateCard(
                    new SidebarEmptyState.NoLocalFolders(),
                    () => AddLocalFolderRequested?.Invoke()));
            }
        }

        // MARK: Sharing ——————————————————————————————

        private void RenderComputerSections()
        {
            if (_viewModel is not { } vm)
            {
                return;
            }

            // The status panel holds at most one row. IsLoading is checked first, so a loading
            // state wins over a failure.
            AgentsStatusPanel.Children.Clear();
            var state = vm.AgentsState;
            if (state.IsLoading)
            {
                AgentsStatusPanel.Children.Add(SidebarRows.LoadingRow("Loading devices..."));
            }
            else if (state.Phase == LoadPhase.Failure)
            {
                AgentsStatusPanel.Children.Add(
                    SidebarRows.ErrorRow(state.Error ?? "Failed to load", () => vm.LoadAgentsAsync()));
            }

            FillEmptyStatePanel(MyDevicesEmptyPanel, vm.MyDevicesEmptyState, vm);
            FillComputerPanel(MyComputersPanel, vm.VisibleMyDevices, isOwned: true);
            FillEmptyStatePanel(SharedWithMeEmptyPanel, vm.SharedWithMeEmptyState, vm);
            FillComputerPanel(SharedWithMePanel, vm.VisibleSharedWithMe, isOwned: false);

            // The shared-with-me header shows only once device data exists, so it stays hidden
            // while the first load is running or after a failure that left no data.
            SharedWithMeHeader.Visibility = state.Data != null ? Visibility.Visible : Visibility.Collapsed;
        }

        private static void FillEmptyStatePanel(
            StackPanel panel, SidebarEmptyState? emptyState, SidebarViewModel vm)
        {
            // The card's action calls ShowOffline, whichever kind of empty state is shown.
            panel.Children.Clear();
            if (emptyState != null)
            {
                panel.Children.Add(
                    SidebarRows.EmptyStateCard(emptyState, () => vm.ShowOffline()));
            }
        }

        private void FillComputerPanel(StackPanel panel, IEnumerable<ComputerViewModel> computers, bool isOwned)
        {
            // The panel is emptied, but cached rows survive and are re-added in the order of the
            // current list. isOwned is only used when a row is first created, so a cached row
            // keeps the ownership it was built with.
            panel.Children.Clear();
            foreach (var computer in computers)
            {
                if (!_rowCache.TryGetValue(computer, out var row))
                {
                    row = new ComputerRow(computer, isOwned, _deviceConnections);
                    row.FolderSelected += OnRowSelected;
                    row.FolderDropped += drop => FolderDropped?.Invoke(drop);
                    // Each forwarding lambda captures this computer, so the host learns which
                    // device the action came from.
                    row.DeleteRequested += () => DeleteAgentRequested?.Invoke(computer);
                    row.LeaveRequested += () => LeaveAgentRequested?.Invoke(computer);
                    row.FolderLeaveRequested += item => LeaveFolderRequested?.Invoke(computer, item);
                    _rowCache[computer] = row;
                }
                panel.Children.Add(row);
            }
        }

        private void OnAddFolderClicked(object sender, RoutedEventArgs e)
        {
            AddLocalFolderRequested?.Invoke();
        }

        // MARK: Row builder (shared by both sections)

        private Button MakeFolderRow(SidebarItem item)
        {
            // Missing folders get a separate, restricted row.
            if (item.Kind == SidebarItemKind.MissingLocalFolder)
            {
                return MakeMissingFolderRow(item);
            }
            // Declared before the call so the click lambda can capture it. The lambda reads it
            // only on click, after the assignment below has run.
            Button? row = null;
            row = SidebarRows.FolderRow(
                item,
                onClick: () => OnRowSelected(item, row!),
                onDragOver: (_, e) => SidebarDrop.HandleDragOver(e, SidebarDrop.DestinationSri(item, _viewModel?.LocalAgentId)),
                onDrop: (_, e) =>
                {
                    // FolderDropped fires only when a payload can be read. The drop is marked
                    // handled either way.
                    if (TransferDrag.TryReadPayload(e, out var paths, out var isDirectory))
                    {
                        FolderDropped?.Invoke(new SidebarFolderDrop(item, paths, isDirectory, TransferDrag.ReadDragged(e, paths)));
                    }
                    e.Handled = true;
                });

            // Only items with a Path get the Stop Sharing menu.
            if (item.Path != null)
            {
                var stopSharing = new MenuFlyoutItem
                {
                    Text = "Stop Sharing…",
                    Icon = new FontIcon { Glyph = "\uE74D" },
                };
                stopSharing.Click += (_, _) => RemoveLocalFolderRequested?.Invoke(item);
                row.ContextFlyout = new MenuFlyout { Items = { stopSharing } };
            }

            return row;
        }

        private Button MakeMissingFolderRow(SidebarItem item)
        {
            // The no-op click keeps the row unselectable, and the null handlers leave it without
            // drag-and-drop. It is dimmed to 60% opacity.
            var row = SidebarRows.FolderRow(item, onClick: () => { }, onDragOver: null, onDrop: null);
            row.Opacity = 0.6;
            var tooltip = "This folder was moved or renamed. Right-click to locate it.";
            ToolTipService.SetToolTip(row, tooltip);

            var locate = new MenuFlyoutItem
            {
                Text = "Locate…",
                Icon = new FontIcon { Glyph = "\uE8B7" },
            };
            locate.Click += (_, _) => LocateLocalFolderRequested?.Invoke(item);

            var stopSharing = new MenuFlyoutItem
            {
                Text = "Stop Sharing…",
                Icon = new FontIcon { Glyph = "\uE74D" },
            };
            stopSharing.Click += (_, _) => RemoveLocalFolderRequested?.Invoke(item);

            // The separator keeps Locate apart from Stop Sharing. Both actions only raise events.
            row.ContextFlyout = new MenuFlyout
            {
                Items = { locate, new MenuFlyoutSeparator(), stopSharing },
            };

            return row;
        }

        private void OnRowSelected(SidebarItem item, Button row)
        {
            // The previous row goes back to transparent before the new row is highlighted. The
            // event is raised after the highlight changes.
            if (_selectedRow != null)
            {
                _selectedRow.Background = new SolidColorBrush(Colors.Transparent);
            }
            _selectedRow = row;
            row.Background = (Brush)Microsoft.UI.Xaml.Application.Current.Resources["IxdalorBlueGray500Brush"];

            ItemSelected?.Invoke(item);
        }
    }
}
