using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media.Imaging;
using Ixdalor.Core.Models;
using Ixdalor.Features.Transfers;
using System.Linq;
using Ixdalor.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Ixdalor.Core.Components;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using Windows.System;

namespace Ixdalor.Features.FileBrowser;

// Code-behind for the list view, the grid view's twin: the same events,
// selection, rename, context menu and drag-and-drop, over rows with Name,
// Date modified, Kind and Size columns. A column header sorts by that column.
public sealed partial class ListBrowserView : UserControl
{
    private FolderEntry? _renamingEntry;
    private bool _renameFinishing;

    // Slow second click on the already-selected name starts the inline rename.
    // Tracked on PointerPressed, registered with handledEventsToo so both
    // presses are seen even after the ListView's own selection handling.
    private FolderEntry? _lastPressEntry;
    private long _lastPressTicks;
    private bool _lastPressWasPreselected;

    // Whether a rename box is on screen.
    private bool IsRenaming => _renamingEntry != null;

    private void OnEntriesPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        // Right-button presses open the context menu; they must not arm the
        // slow-double-click tracker.
        if (!e.GetCurrentPoint(EntriesList).Properties.IsLeftButtonPressed)
        {
            return;
        }
        var entry = (e.OriginalSource as FrameworkElement)?.DataContext as FolderEntry;
        long now = System.Environment.TickCount64;
        bool wasSelected = entry != null && EntriesList.SelectedItems.Contains(entry);
        bool isSlowDoubleClick = entry != null && ReferenceEquals(entry, _lastPressEntry) && _lastPressWasPreselected
            && FinderInlineRename.IsSlowDoubleClick(now - _lastPressTicks);
        _lastPressEntry = entry;
        _lastPressTicks = now;
        _lastPressWasPreselected = wasSelected;
        if (isSlowDoubleClick && entry != null)
        {
            e.Handled = true;
            BeginRename(entry);
        }
    }

    private void BeginRename(FolderEntry entry)
    {
        if (_viewModel is not { CanEditCurrentFolder: true } || ReferenceEquals(_renamingEntry, entry))
        {
            return;
        }
        EndRename();
        // The NameText/RenameBox pair lives in the row's name cell.
        if (EntriesList.ContainerFromItem(entry) is not ListViewItem container)
        {
            return;
        }
        var (nameText, renameBox) = FindNameParts(container);
        if (nameText is null || renameBox is null)
        {
            return;
        }
        _renamingEntry = entry;
        renameBox.Text = entry.Name;
        renameBox.Visibility = Visibility.Visible;
        nameText.Visibility = Visibility.Collapsed;
        DispatcherQueue.TryEnqueue(() =>
        {
            // The name may have been committed/abandoned while the queue drained.
            if (!ReferenceEquals(_renamingEntry, entry))
            {
                return;
            }
            renameBox.Focus(FocusState.Programmatic);
            renameBox.Select(0, FinderInlineRename.BaseNameLength(entry.Name));
        });
    }

    private void OnRenameKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key == VirtualKey.Enter)
        {
            e.Handled = true;
            CommitRename((TextBox)sender);
        }
        else if (e.Key == VirtualKey.Escape)
        {
            e.Handled = true;
            CancelRename();
        }
    }

    private void OnRenameCommit(object sender, RoutedEventArgs e) => CommitRename((TextBox)sender);

    private void CommitRename(TextBox box)
    {
        if (_renameFinishing || _renamingEntry is not { } entry)
        {
            return;
        }
        _renameFinishing = true;
        try
        {
            string newName = box.Text;
            EndRename();
            RenameAndReportAsync(entry, newName);
        }
        finally
        {
            _renameFinishing = false;
        }
    }

    // Escape path only: dismisses the rename box without committing.
    private void CancelRename()
    {
        if (_renameFinishing)
        {
            return;
        }
        _renameFinishing = true;
        try
        {
            EndRename();
        }
        finally
        {
            _renameFinishing = false;
        }
    }

    private async Task RenameAndReportAsync(FolderEntry entry, string newName)
    {
        if (_viewModel is null)
        {
            return;
        }
        string? message = await _viewModel.RenameAsync(entry, newName);
        if (message != null)
        {
            await ShowRenameErrorAsync(entry.Name, message);
        }
    }

    // The message is the failure the view-model reported for the rename.
    private async Task ShowRenameErrorAsync(string name, string message)
    {
        if (XamlRoot is null)
        {
            return;
        }
        var dialog = new ContentDialog
        {
            Title = "Couldn't rename",
            Content = $"“{name}” could not be renamed.\n\n{message}",
            CloseButtonText = "OK",
            XamlRoot = XamlRoot,
        };
        try
        {
            _ = await dialog.ShowAsync();
        }
        catch
        {
            // A second dialog while one is open throws; losing the report to a
            // dialog collision is acceptable.
        }
    }

    private void EndRename()
    {
        if (_renamingEntry is not { } entry)
        {
            return;
        }
        _renamingEntry = null;
        // The container may already be recycled, in which case there is nothing
        // to restore — the name shows plain on the next bind.
        if (EntriesList.ContainerFromItem(entry) is ListViewItem container)
        {
            var (nameText, renameBox) = FindNameParts(container);
            if (renameBox is not null)
            {
                renameBox.Visibility = Visibility.Collapsed;
            }
            if (nameText is not null)
            {
                nameText.Visibility = Visibility.Visible;
            }
        }
    }

    // The name label and rename box of a realized container.
    private static (TextBlock? Name, TextBox? Box) FindNameParts(SelectorItem container)
    {
        FrameworkElement? root = container.ContentTemplateRoot as FrameworkElement;
        return (root?.FindName("NameText") as TextBlock, root?.FindName("RenameBox") as TextBox);
    }

    // Forwarded to the page's transfer queue.
    public event System.Action<IReadOnlyList<FolderEntry>>? TransferRequested;

    // Item drop onto this body: entries land in the bound folder.
    public event System.Action<Ixdalor.Features.Transfers.TransferDropRequest>? TransferDropped;

    // Create-upload-link for the selection; the page builds the link.
    public event System.Action<IReadOnlyList<FolderEntry>>? CreateUploadLinkRequested;

    // The upload link needs a higher tier; the page presents its upgrade dialog.
    public event System.Action? UploadLinkUpgradeRequested;

    // The transfer needs a higher tier; the page presents its upgrade dialog.
    public event System.Action? TransferUpgradeRequested;

    public event System.Action<FolderEntry>? InviteToFolderRequested;

    private void OnEntryContextRequested(UIElement sender, Microsoft.UI.Xaml.Input.ContextRequestedEventArgs e)
    {
        if (e.OriginalSource is not FrameworkElement { DataContext: FolderEntry entry })
        {
            return;
        }

        // Right-clicking an unselected item acts on it alone, the Explorer
        // convention; right-clicking inside a multi-selection keeps it intact.
        if (!EntriesList.SelectedItems.Contains(entry))
        {
            EntriesList.SelectedItems.Clear();
            EntriesList.SelectedItems.Add(entry);
        }

        var selected = EntriesList.SelectedItems.Cast<FolderEntry>().ToList();
        // Rename is single-target and needs an editable folder.
        bool canRename = selected.Count == 1 && _viewModel?.CanEditCurrentFolder == true;
        // Upload links need an SRI per member and must not point into a
        // synthesized folder.
        bool canLink = selected.Count > 0
            && selected.All(t => t.Sri != null && !t.IsInventedFolder)
            && _viewModel?.CanEditCurrentFolder == true;
        bool canReveal = _viewModel?.OffersReveal(selected, _connect) == true;
        // Invites go to one real folder, and only where invites can be managed.
        bool canInvite = selected.Count == 1 && selected[0].IsDirectory && !selected[0].IsInventedFolder
            && _viewModel?.CanManageInvitesCurrentFolder == true;

        var menu = EntryContextMenu.Build(
            selected,
            list => TransferRequested?.Invoke(list),
            () => { if (XamlRoot != null) TransferInfo.ShowAsync(XamlRoot); },
            canRename ? target => BeginRename(target) : null,
            canLink ? list => CreateUploadLinkRequested?.Invoke(list) : null,
            canLink ? () => UploadLinkUpgradeRequested?.Invoke() : null,
            _viewModel?.UploadLinkEntitled ?? false,
            _viewModel is not { CurrentIsLocal: false } || _viewModel.TransferEntitled,
            () => TransferUpgradeRequested?.Invoke(),
            canReveal ? list => RevealRequested?.Invoke(list) : null,
            canInvite ? target => InviteToFolderRequested?.Invoke(target) : null);
        if (e.TryGetPosition(EntriesList, out var position))
        {
            menu.ShowAt(EntriesList, new FlyoutShowOptions { Position = position });
        }
        else
        {
            menu.ShowAt(EntriesList);
        }
        e.Handled = true;
    }

    // Why the last drag withheld a mounted file, reported when it ends without a drop.
    private IxdalorConnectGate.BlockReason? _dragBlockReason;

    private void OnDragItemsStarting(object sender, DragItemsStartingEventArgs e)
    {
        _dragBlockReason = null;
        // Full is the full drag contract; the other permissions withhold local
        // file materialization.
        DragPermission mode = _viewModel?.CurrentDragPermission ?? DragPermission.Full;
        if (mode == DragPermission.None)
        {
            e.Cancel = true;
            if (XamlRoot != null)
            {
                VfsAlert.ShowViewOnlyAsync(XamlRoot);
            }
            return;
        }
        IReadOnlyList<object> dragged = TransferDrag.Draggable(e.Items);
        var sris = TransferDrag.CollectSris(dragged);
        if (sris.Count == 0)
        {
            e.Cancel = true;
            return;
        }
        e.Data.Properties["IxdalorSriList"] = string.Join('\n', sris);
        TransferDrag.AttachDragged(e.Data, dragged);

        if (mode == DragPermission.Full)
        {
            // A blocked mounted entry is withheld alone; the reason is kept for
            // the notice shown if the drag ends with nothing dropped.
            IxdalorConnectGate? connect = _connect;
            string? mountRoot = connect?.MountRoot;
            IxdalorConnectGate.BlockReason? withheld = null;
            TransferDrag.AttachFiles(e.Data, dragged, entry =>
            {
                if (!entry.IsOnMount(_viewModel?.LocalAgentId))
                {
                    return entry.Path;
                }
                if (connect?.BlockFor(entry.AgentId) is { } withheldAs)
                {
                    withheld = withheldAs;
                    return null;
                }
                return mountRoot == null ? null : _viewModel?.ResolveMountedPath(entry, mountRoot);
            });
            _dragBlockReason = withheld;
        }
        e.Data.RequestedOperation = DataPackageOperation.Copy | DataPackageOperation.Move;
    }

    private void OnDragItemsCompleted(ListViewBase sender, DragItemsCompletedEventArgs args)
    {
        DropHighlight.Clear();
        IxdalorConnectGate.BlockReason? blocked = _dragBlockReason;
        _dragBlockReason = null;
        if (args.DropResult == DataPackageOperation.None && blocked is { } reason)
        {
            if (XamlRoot != null)
            {
                VfsAlert.HandleDragEndAsync(
                    XamlRoot,
                    _ownerHwnd,
                    reason,
                    () => OpenSettingsRequested?.Invoke(),
                    _connect?.MountFailure);
            }
        }
    }

    private void OnEntriesDragOver(object sender, DragEventArgs e)
    {
        DropHighlight.Show(TransferDrag.UpdateDragOver(e, EntriesList, CurrentFolderDropTarget()));
        e.Handled = true;
    }

    // Clears the hover highlight when the pointer leaves the list.
    private void OnEntriesDragLeave(object sender, DragEventArgs e)
    {
        DropHighlight.OnDragLeave(e);
    }

    private DropHighlight DropHighlight => _dropHighlight ??= new DropHighlight(EntriesList, CurrentFolderDropOutline);

    private void OnEntriesDrop(object sender, DragEventArgs e)
    {
        DropHighlight.Clear();
        if (TransferDrag.TryResolveDrop(e, EntriesList, CurrentFolderDropTarget(), out var drop))
        {
            TransferDropped?.Invoke(drop);
        }
        e.Handled = true;
    }

    // The browsed folder, but only while it can take items.
    private string? CurrentFolderDropTarget()
    {
        return _viewModel is { CanEditCurrentFolder: true, CurrentSri: { } sri } ? sri : null;
    }

    public ListBrowserView()
    {
        InitializeComponent();
        // handledEventsToo, so both presses are seen even after the ListView's
        // own selection handling marks them handled.
        EntriesList.AddHandler(
            UIElement.PointerPressedEvent,
            new PointerEventHandler(OnEntriesPointerPressed),
            handledEventsToo: true);
    }

    public event System.Action<FolderEntry>? DirectoryActivated;
    public event System.Action<FolderEntry>? FileActivated;
    // Reveal request; the page opens the location that holds the entries.
    public event System.Action<IReadOnlyList<FolderEntry>>? RevealRequested;
    public event System.Action? OpenSettingsRequested;
    public event System.Action<IReadOnlyList<FolderEntry>>? SelectedEntriesChanged;
    // Passed once by the page so this control can raise mount faults through
    // the same VfsAlert the page uses.
    private IxdalorConnectGate? _connect;
    private nint _ownerHwnd;

    public void SetConnect(IxdalorConnectGate connect, nint ownerHwnd)
    {
        _connect = connect;
        _ownerHwnd = ownerHwnd;
    }

    private HelperClient? _thumbnailClient;

    public void SetThumbnailClient(HelperClient client) => _thumbnailClient = client;

    // Moves keyboard focus into the ListView for the page's keyboard navigation.
    public void FocusEntries() => EntriesList.Focus(FocusState.Programmatic);

    // Keyboard selection from outside the list, for the file search session.
    public bool StepSelection(int delta)
    {
        return BrowserSelectionStep.Step(EntriesList, delta);
    }

    // Selects a specific entry.
    public bool SelectEntry(FolderEntry entry)
    {
        return BrowserSelectionStep.Select(EntriesList, entry);
    }

    private FileBrowserViewModel? _viewModel;
    private DropHighlight? _dropHighlight;

    public void Bind(FileBrowserViewModel viewModel)
    {
        if (ReferenceEquals(_viewModel, viewModel))
        {
            return;
        }
        if (_viewModel != null)
        {
            _viewModel.PropertyChanged -= OnViewModelPropertyChanged;
        }
        _viewModel = viewModel;
        _viewModel.PropertyChanged += OnViewModelPropertyChanged;
        Render();
    }

    private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(FileBrowserViewModel.State))
        {
            Render();
            return;
        }

        if (e.PropertyName == nameof(FileBrowserViewModel.ZoomStep))
        {
            RefreshZoom();
        }
    }

    private void Render()
    {
        if (_viewModel?.State is not { } state)
        {
            return;
        }
        var entries = state.Data ?? System.Array.Empty<FolderEntry>();

        // Folder navigation drops any in-flight rename and the prior folder's
        // selection.
        if (state.Phase == LoadPhase.Loading)
        {
            EndRename();
            if (EntriesList.SelectedItems.Count > 0)
            {
                EntriesList.SelectedItems.Clear();
                _primaryEntry = null;
            }
        }

        if (!ReferenceEquals(EntriesList.ItemsSource, entries))
        {
            EntriesList.ItemsSource = entries;
        }

        bool loading = state.IsLoading;
        LoadingRing.IsActive = loading;
        LoadingRing.Visibility = loading ? Visibility.Visible : Visibility.Collapsed;

        if (state.Phase == LoadPhase.Failure)
        {
            ShowMessage("\uE783", state.Error ?? "Couldn't open this folder.");
            return;
        }
        if (!loading && entries.Count == 0)
        {
            ShowMessage("\uE8B7", "This folder is empty.");
            return;
        }
        MessagePanel.Visibility = Visibility.Collapsed;
    }

    private void ShowMessage(string glyph, string text)
    {
        MessageIcon.Glyph = glyph;
        MessageText.Text = text;
        MessagePanel.Visibility = Visibility.Visible;
    }

    // The entry the keyboard acts on, tracked separately from SelectedItems:
    // AddedItems is exactly the new entries of the latest gesture, while the
    // order of SelectedItems says nothing about which row the user means.
    private FolderEntry? _primaryEntry;

    private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var selected = EntriesList.SelectedItems;
        if (e.AddedItems.Count > 0 && e.AddedItems[e.AddedItems.Count - 1] is FolderEntry added)
        {
            _primaryEntry = added;
        }
        else if (selected.Count == 0)
        {
            _primaryEntry = null;
        }
        else if (_primaryEntry == null || !selected.Contains(_primaryEntry))
        {
            _primaryEntry = selected[selected.Count - 1] as FolderEntry;
        }
        // Offered upward for the page's selection-dependent commands.
        SelectedEntriesChanged?.Invoke(selected.Cast<FolderEntry>().ToList());
    }

    private void OnEntryDoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        if (e.OriginalSource is FrameworkElement { DataContext: FolderEntry entry })
        {
            Activate(entry);
        }
    }

    private void OnEntriesKeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Keys while renaming belong to the rename box.
        if (IsRenaming)
        {
            return;
        }
        if (Ixdalor.Features.Shortcuts.ShortcutCatalog.FileBrowser.Open.Matches(e) && _primaryEntry is { } opened)
        {
            Activate(opened);
            e.Handled = true;
            return;
        }
        if (Ixdalor.Features.Shortcuts.ShortcutCatalog.FileBrowser.Rename.Matches(e))
        {
            // Only in editable folders, matching the context menu's Rename item;
            // Escape cancels without committing.
            if (_primaryEntry is { } renaming)
            {
                BeginRename(renaming);
                e.Handled = true;
            }
        }
    }

    private void Activate(FolderEntry entry)
    {
        // Navigable folders open in place; everything else is handed on as a file.
        if (entry.IsNavigableFolder)
        {
            DirectoryActivated?.Invoke(entry);
        }
        else
        {
            FileActivated?.Invoke(entry);
        }
    }

    private void OnContainerContentChanging(ListViewBase sender, ContainerContentChangingEventArgs args)
    {
        DropHighlight.OnContainerContentChanging(args);

        if (args.InRecycleQueue)
        {
            return;
        }

        ApplyRowMetrics(args.ItemContainer);

        if (args.Item is not FolderEntry entry)
        {
            return;
        }

        // The rename box is per-container: a recycled container may now show a
        // different item than the one being renamed.
        var (nameText, renameBox) = FindNameParts(args.ItemContainer);
        if (nameText is not null && renameBox is not null)
        {
            bool renaming = ReferenceEquals(entry, _renamingEntry);
            renameBox.Visibility = renaming ? Visibility.Visible : Visibility.Collapsed;
            nameText.Visibility = renaming ? Visibility.Collapsed : Visibility.Visible;
            if (renaming)
            {
                renameBox.Text = entry.Name;
            }
        }

        var (thumbImage, icon) = FindIconParts(args.ItemContainer);
        if (thumbImage is null || icon is null)
        {
            return;
        }

        var glyphSource = ShellIconService.GetTypeIcon(entry.Name, entry.IsDirectory);
        thumbImage.Source = glyphSource;
        thumbImage.Visibility = glyphSource is null ? Visibility.Collapsed : Visibility.Visible;
        icon.Visibility = glyphSource is null ? Visibility.Visible : Visibility.Collapsed;

        if (entry.SupportsThumbnail && CanLoadThumbnail(entry))
        {
            _ = LoadThumbnailAsync(args.ItemContainer, entry);
        }
    }

    private bool CanLoadThumbnail(FolderEntry entry)
    {
        return entry.ThumbnailUrl != null || (_thumbnailClient != null && entry.AddressableSri != null);
    }

    private async Task LoadThumbnailAsync(SelectorItem container, FolderEntry entry)
    {
        var bitmap = await LoadBitmapAsync(entry);
        if (bitmap == null || !ReferenceEquals(container.Content, entry))
        {
            return;
        }
        var (thumbImage, icon) = FindIconParts(container);
        if (thumbImage is null || icon is null)
        {
            return;
        }
        thumbImage.Source = bitmap;
        thumbImage.Visibility = Visibility.Visible;
        icon.Visibility = Visibility.Collapsed;
    }

    private Task<BitmapImage?> LoadBitmapAsync(FolderEntry entry)
    {
        return EntryThumbnail.LoadAsync(entry, _viewModel?.ZoomThumbnailWidth ?? 96, _thumbnailClient);
    }

    // The thumbnail and its type glyph live in the icon cell.
    private static (Image? Thumb, FontIcon? Glyph) FindIconParts(SelectorItem container)
    {
        return container.ContentTemplateRoot is not FrameworkElement root
            ? (null, null)
            : (root.FindName("ThumbImage") as Image, root.FindName("TypeGlyph") as FontIcon);
    }

    // Each row follows the zoom's row height; its icon the zoom's icon size.
    private void ApplyRowMetrics(SelectorItem container)
    {
        if (_viewModel is null)
        {
            return;
        }
        container.MinHeight = _viewModel.ZoomRowHeight;
        if (container.ContentTemplateRoot is not FrameworkElement root)
        {
            return;
        }
        double side = _viewModel.ZoomIconSize;
        if (root.FindName("IconHost") is FrameworkElement iconHost)
        {
            iconHost.Width = side;
            iconHost.Height = side;
        }
        if (root.FindName("TypeGlyph") is FontIcon typeGlyph)
        {
            typeGlyph.FontSize = side * 0.8;
        }
    }

    // Realized rows are re-measured and their thumbnails reloaded at the new
    // size; unrealized ones get fresh metrics on ContainerContentChanging.
    private void RefreshZoom()
    {
        if (EntriesList.ItemsSource is not IEnumerable<FolderEntry> entries)
        {
            return;
        }
        foreach (var entry in entries)
        {
            if (EntriesList.ContainerFromItem(entry) is ListViewItem container)
            {
                ApplyRowMetrics(container);
                if (entry.SupportsThumbnail && CanLoadThumbnail(entry))
                {
                    _ = LoadThumbnailAsync(container, entry);
                }
            }
        }
    }

    private void OnHeaderClick(object sender, RoutedEventArgs e)
    {
        if (sender is Button { Tag: string tag } && System.Enum.TryParse(tag, out SortField field))
        {
            _viewModel?.ToggleSort(field);
        }
    }
}
