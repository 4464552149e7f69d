/*
 * Shows one upload link's detail panel (an editable name, a list of settings switches and a
 * visitor activity list) and keeps it in step with a LinkDetailViewModel taken from the
 * DataContext. Attach swaps event subscriptions, cancels the previous load, renders every section,
 * then starts LoadAsync; later property-change notifications re-render only the affected section.
 * Two flags coordinate with the view model: _syncing makes the TextChanged and Toggled handlers
 * ignore values the code writes itself, and _nameEdited keeps incoming Name changes out of the
 * text box during a user edit. View-model failures are forwarded as error toasts through
 * ToastRequested.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Core.Components;
using Ixdalor.Core.Models;

namespace Ixdalor.Features.UploadLinks;

public sealed partial class LinkDetailView : UserControl
{
    /// <summary>
    /// Shared background for whichever tab is not selected; being static, it is created once for
    /// the type.
    /// </summary>
    private static readonly Brush Transparent = new SolidColorBrush(Colors.Transparent);

    /// <summary>
    /// Token for the current LoadAsync call; it is cancelled and dropped whenever the view model
    /// changes, so the detached model's load sees cancellation.
    /// </summary>
    private CancellationTokenSource? _loadCts;
    private LinkDetailViewModel? _vm;
    /// <summary>
    /// True only while this code writes NameBox.Text or toggle states, so the change handlers those
    /// writes trigger return without pushing values back to the view model.
    /// </summary>
    private bool _syncing;
    /// <summary>
    /// Set by the first user keystroke and cleared on attach or after a commit once the box is
    /// unfocused; while set, Name notifications update only the header.
    /// </summary>
    private bool _nameEdited;

    /// <summary>
    /// One entry per rendered switch row, in the same order as Settings.Rows; RenderSwitches
    /// compares these keys with the current rows to decide whether controls can be reused.
    /// </summary>
    private readonly List<(LinkSettingsSwitchKey Key, Grid Row, ToggleSwitch Toggle)> _toggles = [];

    public LinkDetailView()
    {
        InitializeComponent();

        // Visitor items are built in code by the nested factory rather than by a XAML template.
        VisitorsList.ItemTemplate = new VisitorRowFactory();

        // A DataContext that is not a LinkDetailViewModel arrives as null, which detaches the
        // current model.
        DataContextChanged += (_, args) => Attach(args.NewValue as LinkDetailViewModel);
    }

    /// <summary>
    /// Raised with a message for the panel host to post as a toast.
    /// </summary>
    public event Action<string, IxdalorToastVariant>? ToastRequested;

    private void Attach(LinkDetailViewModel? vm)
    {
        // Re-attaching the same instance would subscribe twice and restart the load, so it is
        // ignored.
        if (ReferenceEquals(_vm, vm))
        {
            return;
        }

        // Unsubscribe the old model so its later notifications and failures no longer drive this
        // view.
        if (_vm is not null)
        {
            _vm.PropertyChanged -= OnViewModelChanged;
            _vm.OperationFailed -= OnOperationFailed;
        }

        _loadCts?.Cancel();
        _loadCts = null;

        _vm = vm;
        // A new model starts with no edit in progress, so its name is allowed into the box.
        _nameEdited = false;

        if (_vm is null)
        {
            return;
        }

        _vm.PropertyChanged += OnViewModelChanged;
        _vm.OperationFailed += OnOperationFailed;

        // Render before loading so the view immediately reflects the model's current state, such
        // as a loading phase.
        RenderAll();

        _loadCts = new CancellationTokenSource();
        // The returned task is not awaited; load progress reaches the view through
        // PropertyChanged.
        _vm.LoadAsync(_loadCts.Token);
    }

    private void OnViewModelChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (_vm is null)
        {
            return;
        }

        // Property names not listed here are ignored.
        switch (e.PropertyName)
        {
            case nameof(LinkDetailViewModel.Name):
                // The header always follows the model, even while the text box is being edited.
                HeaderName.Text = _vm.Name;

                // Only resync while the user isn't mid-edit on the field.
                if (!_nameEdited)
                {
                    SetName(_vm.Name);
                }

                break;

            case nameof(LinkDetailViewModel.Settings):
                RenderSwitches();
                break;

            case nameof(LinkDetailViewModel.Activity):
                RenderActivity();
                break;

            case nameof(LinkDetailViewModel.ActiveTab):
                RenderTabs();
                break;
        }
    }

    // --- Rendering ----------------------------------------------------------

    private void RenderAll()
    {
        if (_vm is null)
        {
            return;
        }

        HeaderName.Text = _vm.Name;
        SetName(_vm.Name);
        ActivityTabButton.Content = _vm.ActivityTabTitle;
        RenderTabs();
        RenderSwitches();
        RenderActivity();
    }

    private void RenderTabs()
    {
        if (_vm is null)
        {
            return;
        }

        // Only the Details value selects the details tab; any other ActiveTab value shows the
        // activity tab.
        var details = _vm.ActiveTab == LinkDetailViewModel.DetailTab.Details;

        // The selected tab gets the BlueGray700 background and primary text; the other gets a
        // transparent background and muted text.
        DetailsTabButton.Background = details
            ? GetBrush("IxdalorBlueGray700Brush")
            : Transparent;
        ActivityTabButton.Background = details
            ? Transparent
            : GetBrush("IxdalorBlueGray700Brush");
        DetailsTabButton.Foreground = details
            ? GetBrush("IxdalorTextPrimaryBrush")
            : GetBrush("IxdalorTextMutedBrush");
        ActivityTabButton.Foreground = details
            ? GetBrush("IxdalorTextMutedBrush")
            : GetBrush("IxdalorTextPrimaryBrush");

        DetailsScroller.Visibility = details ? Visibility.Visible : Visibility.Collapsed;
        ActivityTab.Visibility = details ? Visibility.Collapsed : Visibility.Visible;
    }

    private void RenderSwitches()
    {
        if (_vm is null)
        {
            return;
        }

        var settings = _vm.Settings;
        SettingsTitle.Text = settings.Title;

        var rows = settings.Rows;
        // Controls are reused only when the keys match in the same order; for example, rendered
        // [A, B] against rows [A, B] reuses them, while [B, A] rebuilds.
        var reused = rows.Select(r => r.Key)
            .SequenceEqual(_toggles.Select(t => t.Key));

        if (!reused)
        {
            // BuildSwitchRow appends to _toggles, so both collections are cleared first to keep
            // _toggles aligned with rows.
            SwitchesHost.Children.Clear();
            _toggles.Clear();
            foreach (var row in rows)
            {
                SwitchesHost.Children.Add(BuildSwitchRow(row));
            }
        }

        // Setting IsOn raises Toggled; the flag makes that handler skip, so a refresh does not
        // send SetSwitchAsync back to the model.
        _syncing = true;
        try
        {
            // Zip pairs by position, which relies on _toggles matching rows in order as ensured
            // above; the tooltip is refreshed because a row's detail can change while the keys
            // stay the same.
            foreach (var (row, (key, rowPanel, toggle)) in rows.Zip(_toggles))
            {
                ToolTipService.SetToolTip(rowPanel, row.Detail);
                toggle.IsOn = settings.Switches[key];
                // A switch whose save is still pending is disabled so it cannot be toggled again
                // until that save finishes.
                toggle.IsEnabled = !_vm.IsSaving(key);
            }
        }
        finally
        {
            _syncing = false;
        }
    }

    private FrameworkElement BuildSwitchRow(LinkSettingsSwitch row)
    {
        // The label fills the star column and the toggle takes only its natural width in the auto
        // column.
        var grid = new Grid { Padding = new Thickness(16, 12, 16, 12) };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        ToolTipService.SetToolTip(grid, row.Detail);

        var label = new TextBlock
        {
            Text = row.Label,
            Style = GetStyle("IxdalorBodyMd"),
            VerticalAlignment = VerticalAlignment.Center,
        };
        Grid.SetColumn(label, 0);
        grid.Children.Add(label);

        // Empty on/off content and a zero MinWidth leave only the switch itself in the auto
        // column.
        var toggle = new ToggleSwitch
        {
            MinWidth = 0,
            OnContent = string.Empty,
            OffContent = string.Empty,
            VerticalAlignment = VerticalAlignment.Center,
        };
        toggle.Toggled += (_, _) =>
        {
            // Only user toggles reach the model; the returned task is discarded.
            if (!_syncing && _vm is not null)
            {
                _ = _vm.SetSwitchAsync(row.Key, toggle.IsOn);
            }
        };
        Grid.SetColumn(toggle, 1);
        grid.Children.Add(toggle);

        // Registering here is what lets RenderSwitches find this row's toggle on later refreshes.
        _toggles.Add((row.Key, grid, toggle));
        return grid;
    }

    private void RenderActivity()
    {
        if (_vm is null)
        {
            return;
        }

        var state = _vm.Activity;
        var activity = state.Data;

        // The spinner shows only when there is no data yet and the phase is Loading, so a reload
        // over existing data keeps the list visible.
        var loading = activity is null && state.Phase == LoadPhase.Loading;
        ActivityLoading.IsActive = loading;
        ActivityLoading.Visibility = loading ? Visibility.Visible : Visibility.Collapsed;

        // With no data the list is hidden, and the empty panel appears unless loading, showing the
        // error text or blank.
        if (activity is null)
        {
            SummaryText.Text = string.Empty;
            VisitorsList.ItemsSource = null;
            VisitorsScroller.Visibility = Visibility.Collapsed;
            ActivityEmpty.Visibility = loading ? Visibility.Collapsed : Visibility.Visible;
            ActivityEmptyText.Text = state.Error ?? string.Empty;
            return;
        }

        SummaryText.Text = activity.Summary;

        // With data, exactly one of the list and the empty panel is visible.
        var hasVisitors = activity.Visitors.Count > 0;
        VisitorsScroller.Visibility = hasVisitors ? Visibility.Visible : Visibility.Collapsed;
        ActivityEmpty.Visibility = hasVisitors ? Visibility.Collapsed : Visibility.Visible;
        ActivityEmptyText.Text = activity.EmptyText;

        // One timestamp serves every row, so the relative time labels in one render are consistent
        // with each other.
        var now = DateTimeOffset.Now;
        // Detail(v) is computed once per visitor here and carried in the row record.
        VisitorsList.ItemsSource = activity.Visitors
            .Select(v => new VisitorRow(v, activity.Detail(v), now))
            .ToList();
    }

    private static FrameworkElement BuildVisitorRow(VisitorRow row)
    {
        var (visitor, detail, now) = row;

        var grid = new Grid { ColumnSpacing = 10 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var avatar = new AvatarView
        {
            AvatarSize = 32,
            VerticalAlignment = VerticalAlignment.Center,
        };
        avatar.SetUser(visitor.Name, visitor.AvatarUrl);
        Grid.SetColumn(avatar, 0);
        grid.Children.Add(avatar);

        FrameworkElement nameElement;
        // Named visitors show their name; anonymous visitors get a small "Anonymous" pill instead.
        if (!visitor.IsAnonymous)
        {
            nameElement = new TextBlock
            {
                Text = visitor.Name,
                Style = GetStyle("IxdalorLabelMd"),
                Foreground = GetBrush("IxdalorTextPrimaryBrush"),
                TextTrimming = TextTrimming.CharacterEllipsis,
            };
        }
        else
        {
            nameElement = new Border
            {
                Background = GetBrush("IxdalorBlueGray500Brush"),
                CornerRadius = new CornerRadius(4),
                Padding = new Thickness(4, 0, 4, 0),
                Height = 16,
                HorizontalAlignment = HorizontalAlignment.Left,
                Child = new TextBlock
                {
                    Text = "Anonymous",
                    Style = GetStyle("IxdalorLabelXs"),
                    Foreground = GetBrush("IxdalorBlueGray300Brush"),
                    VerticalAlignment = VerticalAlignment.Center,
                },
            };
        }

        var identity = new StackPanel { Spacing = 2, VerticalAlignment = VerticalAlignment.Center };
        identity.Children.Add(nameElement);
        // The detail line and its tooltip are added only when the detail is non-empty; otherwise
        // the name stands alone.
        if (detail.Length > 0)
        {
            identity.Children.Add(new TextBlock
            {
                Text = detail,
                Style = GetStyle("IxdalorCaptionMd"),
                Foreground = GetBrush("IxdalorTextSecondaryBrush"),
                TextTrimming = TextTrimming.CharacterEllipsis,
            });
            ToolTipService.SetToolTip(identity, detail);
        }

        Grid.SetColumn(identity, 1);
        grid.Children.Add(identity);

        // The label uses the timestamp captured at render time, so it stays fixed until
        // RenderActivity runs again.
        var time = new TextBlock
        {
            Text = LinkActivity.LastActiveLabel(visitor.LastActiveAt, now),
            Style = GetStyle("IxdalorCaptionMd"),
            Foreground = GetBrush("IxdalorTextMutedBrush"),
            VerticalAlignment = VerticalAlignment.Center,
        };
        Grid.SetColumn(time, 2);
        grid.Children.Add(time);

        return new Border
        {
            Background = GetBrush("IxdalorBlueGray700Brush"),
            CornerRadius = new CornerRadius(8),
            Padding = new Thickness(12, 8, 12, 8),
            Child = grid,
        };
    }

    // --- Name --------------------------------------------------------------

    private void OnNameChanged(object sender, TextChangedEventArgs e)
    {
        // Ignores writes made through SetName and any text change before a model is attached.
        if (_syncing || _vm is null)
        {
            return;
        }

        // Marking the edit keeps the model's Name echoes from overwriting the box while the user
        // types.
        _nameEdited = true;
        _vm.Name = NameBox.Text;
        _vm.ScheduleNameSave();
    }

    private async void OnNameLostFocus(object sender, RoutedEventArgs e)
    {
        if (_vm is not { } vm)
        {
            return;
        }

        // Capture the VM that owns this edit; _vm may change during the await.
        var saved = await vm.CommitNameAsync();

        // The view has moved on to another VM and no longer hears this one's
        // OperationFailed, so report a failed commit here.
        if (!ReferenceEquals(vm, _vm))
        {
            if (!saved)
            {
                ToastRequested?.Invoke(
                    "Couldn't save link changes", IxdalorToastVariant.Error);
            }

            return;
        }

        // Resync to the server's copy once edit mode ends (silently rejected
        // renames and dedupe suffixes).
        if (NameBox.FocusState == FocusState.Unfocused)
        {
            _nameEdited = false;
            SetName(vm.Name);
        }
    }

    // --- Tabs --------------------------------------------------------------

    private void OnDetailsTabClicked(object sender, RoutedEventArgs e)
    {
        if (_vm is not null)
        {
            // Tab visuals change only through the ActiveTab notification handled in
            // OnViewModelChanged.
            _vm.ActiveTab = LinkDetailViewModel.DetailTab.Details;
        }
    }

    private void OnActivityTabClicked(object sender, RoutedEventArgs e)
    {
        if (_vm is not null)
        {
            _vm.ActiveTab = LinkDetailViewModel.DetailTab.Activity;
        }
    }

    // --- Support -----------------------------------------------------------

    private void OnOperationFailed(string message) =>
        ToastRequested?.Invoke(message, IxdalorToastVariant.Error);

    /// <summary>
    /// Set the name without tripping the TextChanged feedback loop.
    /// </summary>
    private void SetName(string value)
    {
        // The flag is shared with the switch handlers; try/finally clears it even if the
        // assignment throws.
        _syncing = true;
        try
        {
            NameBox.Text = value;
        }
        finally
        {
            _syncing = false;
        }
    }

    /// <summary>
    /// Brushes and styles are looked up in the application resources by key each time they are
    /// needed.
    /// </summary>
    private static Brush GetBrush(string key) => (Brush)Application.Current.Resources[key];

    private static Style GetStyle(string key) => (Style)Application.Current.Resources[key];

    /// <summary>
    /// Item data for the factory: the visitor, its precomputed detail text and the render
    /// timestamp.
    /// </summary>
    private sealed record VisitorRow(LinkPanelVisitor Visitor, string Detail, DateTimeOffset Now);

    /// <summary>
    /// Builds a visitor row element in code for each item.
    /// </summary>
    private sealed class VisitorRowFactory : IElementFactory
    {
        /// <summary>
        /// Builds a new element for each item from its VisitorRow data.
        /// </summary>
        public UIElement GetElement(ElementFactoryGetArgs args)
            => BuildVisitorRow((VisitorRow)args.Data);

        /// <summary>
        /// Released elements are not kept for reuse, so every GetElement call builds a fresh row.
        /// </summary>
        public void RecycleElement(ElementFactoryRecycleArgs args)
        {
        }
    }
}
