using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Core.Components;
using Ixdalor.Services;

namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// The Links panel: a filter rail that separates upload links from share links,
/// a search bar, and a filtered table.
///
/// State precedence:
///   1. no entitlement           → the upgrade view, in place of everything;
///   2. initial fetch failure    → "Couldn't load links.";
///   3. entitled but zero rows   → the explainer empty state;
///   4. rows but filter empty    → "No links match".
/// </summary>
public sealed partial class UploadLinksView : UserControl
{
    private UploadLinksListViewModel? _vm;
    /// <summary>
    /// One entry per filter, holding the chip plus the two text blocks that are repainted on each
    /// count or selection change.
    /// </summary>
    private readonly Dictionary<LinkFilter, (Button chip, TextBlock title, TextBlock count)> _chips = new();
    /// <summary>The shared unseen-activity store; MarkSeen runs when activity arrives — see
    /// <see cref="OnActivityLoaded"/>.</summary>
    private UnseenLinkActivityStore? _unseenLinks;
    private IntPtr _ownerHwnd;
    /// <summary>
    /// Keeps the Visibility callback to one registration even if Bind runs again after Unbind.
    /// </summary>
    private bool _visibilityCallbackRegistered;

    public UploadLinksView()
    {
        InitializeComponent();
        Table.CopyRequested += OnCopyRequested;
        Table.ExpireRequested += OnExpireRequested;
        Table.DeleteRequested += OnDeleteRequested;
        Detail.ToastRequested += (message, variant) => Toast.Show(message, variant);
        LinkDetail.ToastRequested += (message, variant) => Toast.Show(message, variant);
    }

    /// <summary>Bind once to the subscription + the shared activity store (idempotent).
    /// windowHandle is the owner window handle handed to the detail view model.</summary>
    public void Bind(
        SubscriptionManager subscription, UnseenLinkActivityStore? unseenLinks,
        IntPtr windowHandle)
    {
        // A second Bind while bound is ignored, so the subscription, handle and store passed first
        // stay in effect until Unbind.
        if (_vm is not null)
        {
            return;
        }

        _ownerHwnd = windowHandle;
        _unseenLinks = unseenLinks;
        // The callback outlives Unbind; re-registering on each Bind would fire
        // OnAppear/OnDisappear once per registration.
        if (!_visibilityCallbackRegistered)
        {
            RegisterPropertyChangedCallback(VisibilityProperty, OnVisibilityChanged);
            _visibilityCallbackRegistered = true;
        }

        // Seeded from the box so text typed before Bind is not lost; later edits flow through
        // OnSearchChanged.
        _vm = new UploadLinksListViewModel(subscription, OnActivityLoaded) { SearchText = SearchBox.Text };
        _vm.PropertyChanged += OnViewModelChanged;
        Table.Bind(_vm);
        BuildFilterChips();
        // Paints the initial state, since PropertyChanged only reports later changes.
        ApplyAll();
    }

    /// <summary>Mark the arrived activity seen ONLY while the Links panel is visible, so
    /// the unseen store is not changed behind a hidden panel.</summary>
    private void OnActivityLoaded(LinkActivityRead activity)
    {
        if (Visibility == Visibility.Visible)
        {
            _unseenLinks?.MarkSeen(activity);
        }
    }

    /// <summary>Stop observing (panel window closed) and drop the bound VM.</summary>
    public void Unbind()
    {
        if (_vm is null)
        {
            return;
        }
        _vm.PropertyChanged -= OnViewModelChanged;
        // Detach runs after unhooking the handler so any change it raises does not repaint a view
        // that is being released.
        _vm.Detach();
        Table.Unbind();
        _vm = null;
    }

    /// <summary>Reload the data.</summary>
    public void Reload() => _vm?.LoadAsync();

    /// <summary>Reset to "All links". The search is cleared too, so a stale search does
    /// not silently narrow "All links".</summary>
    public void ShowAllTypes()
    {
        if (_vm is not null)
        {
            _vm.Filter = LinkFilter.All;
            // Filter is set first; the search then clears through TextChanged, so two repaints can
            // occur.
            SearchBox.Text = string.Empty;   // the TextChanged handler pushes "" into the VM
        }
    }

    /// <summary>
    /// Runs for every Visibility change while unbound too, but does nothing until a VM is bound.
    /// </summary>
    private void OnVisibilityChanged(DependencyObject sender, DependencyProperty property)
    {
        if (_vm is null)
        {
            return;
        }

        if (Visibility == Visibility.Visible)
        {
            // Fire-and-forget; exceptions from OnAppearAsync are not observed here.
            _ = _vm.OnAppearAsync();
        }
        else
        {
            _vm.OnDisappear();
        }
    }

    private void OnViewModelChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(UploadLinksListViewModel.State):
            case nameof(UploadLinksListViewModel.FilteredRows):
                UpdateOverlays();
                break;
            case nameof(UploadLinksListViewModel.FilterCounts):
            case nameof(UploadLinksListViewModel.Filter):
                PaintFilterChips();
                break;
            case nameof(UploadLinksListViewModel.SelectedLinkId):
                UpdateDetail();
                break;
            case nameof(UploadLinksListViewModel.HasEntitlement):
            case nameof(UploadLinksListViewModel.EntitlementKnown):
                UpdateEntitlement();
                break;
        }
    }

    private void ApplyAll()
    {
        if (_vm is null)
        {
            return;
        }

        UpdateEntitlement();
        UpdateOverlays();
        UpdateDetail();
    }

    private void UpdateEntitlement()
    {
        if (_vm is null)
        {
            return;
        }

        // The upgrade gate is entitlement alone.
        bool showUpgrade = _vm.EntitlementKnown && !_vm.HasEntitlement;
        UpgradeHost.Visibility = showUpgrade ? Visibility.Visible : Visibility.Collapsed;
        PanelRoot.Visibility = showUpgrade ? Visibility.Collapsed : Visibility.Visible;
    }

    /// <summary>Precedence: table > loading > load error > explainer empty > filter empty.</summary>
    private void UpdateOverlays()
    {
        if (_vm is null)
        {
            return;
        }

        var state = _vm.State;
        // Loading or failing only count when no data is held yet; a reload over existing rows
        // keeps the table shown.
        var isInitialLoad = state.Data is null && state.Phase == Core.Models.LoadPhase.Loading;
        var loadFailed = state.Data is null && state.Phase == Core.Models.LoadPhase.Failure;
        var hasRows = _vm.FilteredRows.Count > 0;
        // Empty shows only once loading finished without failure, and covers both zero rows
        // overall and zero rows after filtering.
        var showEmpty = !isInitialLoad && !loadFailed && !hasRows;

        Table.Visibility = hasRows ? Visibility.Visible : Visibility.Collapsed;

        ListLoading.IsActive = isInitialLoad;
        ListLoading.Visibility = isInitialLoad ? Visibility.Visible : Visibility.Collapsed;

        if (loadFailed)
        {
            ListError.Text = "Couldn't load links.\n" + state.Error;
        }
        ListError.Visibility = loadFailed ? Visibility.Visible : Visibility.Collapsed;

        if (showEmpty)
        {
            // The "No links match" text is used only when rows exist and a search is active; a
            // type filter with no hits gets the "No …s yet" text instead.
            if (_vm.HasRows && _vm.HasSearchText)
            {
                ListEmpty.Title = "No links match";
                ListEmpty.Caption = "Try a different search term.";
            }
            else
            {
                ListEmpty.Title = LinkFilters.NarrowsTo(_vm.Filter) is { } narrowed
                    ? $"No {LinkTypes.Title(narrowed).ToLowerInvariant()}s yet"
                    : "No links yet";
                ListEmpty.Caption = "Right-click a file or folder and choose \"Create link…\" to get started.";
            }
        }
        ListEmpty.Visibility = showEmpty ? Visibility.Visible : Visibility.Collapsed;
    }

    private void UpdateDetail()
    {
        if (_vm is null)
        {
            return;
        }

        var row = _vm.SelectedLinkId is { } id ? _vm.Row(id) : null;
        // Rows of an unknown type are never listed (MapRow skips them); with no selection Detail
        // stays visible with no data.
        var open = row is not null;
        // Both detail views stay in the tree; only their visibility swaps.
        LinkDetail.Visibility = open ? Visibility.Visible : Visibility.Collapsed;
        Detail.Visibility = open ? Visibility.Collapsed : Visibility.Visible;
        if (open)
        {
            // Only one view holds a DataContext at a time, so the hidden one does not keep
            // bindings to a stale row.
            LinkDetail.DataContext = _vm.LinkDetail(row!);
            Detail.DataContext = null;
        }
        else
        {
            LinkDetail.DataContext = null;
            if (row is not null)
            {
                // Set the owner window handle before handing the VM to the view.
                var detailVm = _vm.DetailViewModel(row);
                // The handle is set before assigning DataContext so bindings never see the VM
                // without its owner window.
                detailVm.WindowHandle = _ownerHwnd;
                Detail.DataContext = detailVm;
            }
            else
            {
                Detail.DataContext = null;
            }
        }
    }

    private void OnSearchChanged(object sender, TextChangedEventArgs e)
    {
        if (_vm is not null)
        {
            _vm.SearchText = SearchBox.Text;
        }
    }

    private void BuildFilterChips()
    {
        // On a rebind the existing chips are reused and only repainted, preventing duplicates in
        // FilterChipRow.
        if (_chips.Count > 0)
        {
            PaintFilterChips();
            return;
        }

        foreach (var filter in LinkFilters.All)
        {
            // Chip content: the type glyph (when the filter narrows to a type), the title
            // and the count.
            var content = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
            if (LinkFilters.NarrowsTo(filter) is { } narrowed)
            {
                content.Children.Add(new FontIcon
                {
                    Glyph = LinkTypeStyle.Glyph(narrowed),
                    FontSize = 10,
                    Foreground = new SolidColorBrush(LinkTypeStyle.Ink(narrowed)),
                    VerticalAlignment = VerticalAlignment.Center,
                });
            }
            var title = new TextBlock
            {
                Text = LinkFilters.Title(filter),
                VerticalAlignment = VerticalAlignment.Center,
            };
            var count = new TextBlock
            {
                Foreground = Res("IxdalorTextSecondaryBrush"),
                VerticalAlignment = VerticalAlignment.Center,
            };
            content.Children.Add(title);
            content.Children.Add(count);

            var chip = new Button
            {
                Content = content,
                Style = (Style)Application.Current.Resources["IxdalorPresenceSegment"],
                Padding = new Thickness(10, 3, 10, 3),
                CornerRadius = new CornerRadius(999),
            };
            // Each lambda captures its own loop variable, so each chip selects its own filter.
            chip.Click += (_, _) =>
            {
                if (_vm is not null)
                {
                    _vm.Filter = filter;
                }
            };
            FilterChipRow.Children.Add(chip);
            _chips[filter] = (chip, title, count);
        }
        PaintFilterChips();
    }

    private void PaintFilterChips()
    {
        if (_vm is null)
        {
            return;
        }
        var counts = _vm.FilterCounts;
        // Selection = flat blue-gray pill.
        foreach (var (filter, (chip, title, count)) in _chips)
        {
            var on = _vm.Filter == filter;
            chip.Background = on
                ? Res("IxdalorBlueGray500Brush")
                : new SolidColorBrush(Colors.Transparent);
            title.Foreground = Res(on ? "IxdalorTextPrimaryBrush" : "IxdalorTextSecondaryBrush");
            // A filter missing from the counts shows "0" rather than blank.
            count.Text = counts.TryGetValue(filter, out var n) ? n.ToString() : "0";
            // Screen readers hear the title and count, for example "All links, 12 links".
            AutomationProperties.SetName(chip, $"{LinkFilters.Title(filter)}, {count.Text} links");
            AutomationProperties.SetItemStatus(chip, on ? "Selected" : "");
        }
    }

    private static Brush Res(string key) => (Brush)Application.Current.Resources[key];

    private void OnCopyRequested(UploadLinkRow row)
    {
        var copied = _vm?.CopyUrl(row) ?? false;
        Toast.Show(copied ? "Link copied to clipboard" : "Couldn't copy link",
            copied ? IxdalorToastVariant.Success : IxdalorToastVariant.Error);
    }

    /// <summary>
    /// async void because it is an event handler; an exception from ExpireAsync is not caught here.
    /// </summary>
    private async void OnExpireRequested(UploadLinkRow row)
    {
        if (_vm is null)
        {
            return;
        }
        var ok = await _vm.ExpireAsync(row);
        Toast.Show(ok ? "Link expired" : "Couldn't expire link",
            ok ? IxdalorToastVariant.Success : IxdalorToastVariant.Error);
    }

    private async void OnDeleteRequested(UploadLinkRow row)
    {
        // ContentDialog needs a XamlRoot, so nothing is shown while the view is not in a live
        // tree.
        if (_vm is null || XamlRoot is null)
        {
            return;
        }
        var isUpload = row.LinkType == LinkType.Upload;
        var confirm = new ContentDialog
        {
            Title = isUpload ? "Delete upload link?" : "Delete link?",
            Content = isUpload
                ? "The link will stop working immediately. Uploaded files will remain in your folder. This can't be undone."
                : "The link will stop working immediately. Your files stay where they are. This can't be undone.",
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot,
        };
        // The try also covers DeleteAsync, so a throwing delete produces no toast at all.
        try
        {
            if (await confirm.ShowAsync() != ContentDialogResult.Primary)
            {
                return;
            }
            var ok = await _vm.DeleteAsync(row);
            Toast.Show(ok ? "Link deleted" : "Couldn't delete link",
                ok ? IxdalorToastVariant.Success : IxdalorToastVariant.Error);
        }
        catch
        {
            // The dialog could not be shown; nothing useful to report.
        }
    }
}
