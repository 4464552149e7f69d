/*
 * Shows a searchable, scope-filtered list of keyboard shortcuts taken from ShortcutCatalog.All,
 * drawn as an overlay that is made visible or collapsed. Show resets the search and scope,
 * rebuilds the scope pills and the list, and focuses the search box. Typing or clicking a pill
 * changes _search or _scope, and the whole list is then rebuilt from scratch. The pills are
 * rebuilt only in Show. Hide collapses the overlay and raises Closed only while the overlay is
 * open, and brushes and styles come from application resources by key.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Services;
using Windows.System;

namespace Ixdalor.Features.Shortcuts.Views;

/// <summary>
/// Shortcuts cheat sheet shown as an overlay over the window.
/// Search + scope pills filter one grouped list of key caps.
/// </summary>
public sealed partial class ShortcutsOverlay : UserControl
{
    /// <summary>
    /// Set true by Show and false by Hide. Hide checks it first, so repeated close requests
    /// (button, scrim, Escape) raise Closed at most once per opening.
    /// </summary>
    public bool IsOpen { get; private set; }

    /// <summary>
    /// Raised only from Hide, after IsOpen has been cleared.
    /// </summary>
    public event Action? Closed;

    // Kept as a UI constant since no enum case exists for "all".
    private const string AllTitle = "All";
    private const string AllGlyph = "\uE71D"; // Filter

    /// <summary>
    /// Holds one entry per button in ScopePills, in the same order. The first entry is the All
    /// pill, whose scope is null, so ApplyPillVisuals can restyle pills without walking the visual
    /// tree.
    /// </summary>
    private readonly List<PillVisual> _pills = new();
    /// <summary>
    /// Null means no scope filter. It also matches the All pill's null scope in ApplyPillVisuals.
    /// </summary>
    private ShortcutScope? _scope;
    /// <summary>
    /// Kept as typed. RebuildList trims and lowercases it on each rebuild.
    /// </summary>
    private string _search = "";

    public ShortcutsOverlay()
    {
        InitializeComponent();
    }

    public void Show()
    {
        // Both filters are reset before BuildScopePills, so the All pill is the one drawn active.
        _search = "";
        _scope = null;
        SearchBox.Text = "";
        BuildScopePills();
        RebuildList();
        Root.Visibility = Visibility.Visible;
        IsOpen = true;
        // Focus goes to the search box so typing starts filtering right away.
        SearchBox.Focus(FocusState.Programmatic);
    }

    public void Hide()
    {
        if (!IsOpen)
        {
            return;
        }
        Root.Visibility = Visibility.Collapsed;
        IsOpen = false;
        Closed?.Invoke();
    }

    private void OnCloseClicked(object sender, RoutedEventArgs e) => Hide();

    private void OnScrimTapped(object sender, TappedRoutedEventArgs e) => Hide();

    private void OnCardTapped(object sender, TappedRoutedEventArgs e)
    {
        // Swallow card clicks so they don't reach the scrim.
        e.Handled = true;
    }

    private void OnPreviewKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key == VirtualKey.Escape)
        {
            Hide();
            e.Handled = true;
        }
    }

    private void OnSearchChanged(object sender, TextChangedEventArgs e)
    {
        // The fallback keeps _search non-null for the Trim call in RebuildList.
        _search = SearchBox.Text ?? "";
        RebuildList();
    }

    private void BuildScopePills()
    {
        // Both collections are cleared together so they stay aligned. Otherwise a second Show
        // would leave stale PillVisual entries whose buttons are no longer shown.
        ScopePills.Children.Clear();
        _pills.Clear();
        // The All pill comes first, followed by one pill per enum value in the order
        // Enum.GetValues returns them.
        AddPill(null, AllTitle, AllGlyph);
        foreach (ShortcutScope scope in Enum.GetValues<ShortcutScope>())
        {
            AddPill(scope, scope.Title(), scope.Glyph());
        }
        ApplyPillVisuals();
    }

    // Icon container so the glyph stays centered inside the pill.
    private void AddPill(ShortcutScope? scope, string title, string glyph)
    {
        var glyphIcon = new FontIcon
        {
            Glyph = glyph,
            FontSize = 12,
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = Brush("IxdalorTextPrimaryBrush"),
        };
        var label = new TextBlock
        {
            Text = title,
            Style = LookupStyle("IxdalorLabelMd"),
            VerticalAlignment = VerticalAlignment.Center,
        };
        var content = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 7,
            VerticalAlignment = VerticalAlignment.Center,
        };
        content.Children.Add(glyphIcon);
        content.Children.Add(label);

        var button = new Button
        {
            Background = Transparent(),
            BorderThickness = new Thickness(0),
            CornerRadius = new CornerRadius(11),
            Height = 34,
            Padding = new Thickness(13, 0, 13, 0),
            Content = content,
        };
        // Each lambda captures its own scope. A click changes only the scope filter, so the
        // current search text is kept.
        button.Click += (_, _) =>
        {
            _scope = scope;
            ApplyPillVisuals();
            RebuildList();
        };
        ScopePills.Children.Add(button);
        _pills.Add(new PillVisual(button, label, scope));
    }

    private void ApplyPillVisuals()
    {
        var activeBackground = Brush("IxdalorBlueGray500Brush");
        var activeText = Brush("IxdalorTextPrimaryBrush");
        var inactiveText = Brush("IxdalorTextSecondaryBrush");
        foreach (PillVisual pill in _pills)
        {
            // Nullable equality: null == null is true, so the All pill is active exactly when no
            // scope is selected.
            bool active = pill.Scope == _scope;
            pill.Button.Background = active ? activeBackground : Transparent();
            pill.Text.Foreground = active ? activeText : inactiveText;
        }
    }

    private void RebuildList()
    {
        ListHost.Children.Clear();
        // Both the query and the fields are lowercased, which makes the match a case-insensitive
        // substring test. For example, "  Tab " becomes "tab" and matches an action such as "Next
        // tab" or a display string "Ctrl+Tab".
        string query = _search.Trim().ToLowerInvariant();

        // Filters run in order: hidden, beta availability, scope, then the query. An empty query
        // passes everything, and otherwise a match on the display string, action text or section
        // title is enough.
        List<Shortcut> filtered = ShortcutCatalog.All
            .Where(s => !s.IsHidden)
            // Shortcuts of beta features show only when beta features
            // are available.
            .Where(s => !s.RequiresBetaFeatures || UpdateService.BetaFeaturesAvailable)
            .Where(s => _scope is not { } scope || s.Scope == scope)
            .Where(s =>
                query.Length == 0 ||
                s.DisplayString.ToLowerInvariant().Contains(query) ||
                s.Action.ToLowerInvariant().Contains(query) ||
                s.Section.Title().ToLowerInvariant().Contains(query))
            .ToList();

        // Preserve catalog section order.
        var sections = new List<ShortcutSection>();
        // Sections are gathered from the full catalog, not the filtered list, in order of first
        // appearance. This keeps the group order stable whatever the filters are.
        foreach (Shortcut shortcut in ShortcutCatalog.All)
        {
            if (!sections.Contains(shortcut.Section))
            {
                sections.Add(shortcut.Section);
            }
        }

        foreach (ShortcutSection section in sections)
        {
            List<Shortcut> items = filtered.Where(s => s.Section == section).ToList();
            // Sections with no matching shortcuts are skipped, so no empty header is drawn. If
            // nothing matches at all, ListHost stays empty.
            if (items.Count == 0)
            {
                continue;
            }
            ListHost.Children.Add(BuildSectionGroup(section, items));
        }
    }

    private FrameworkElement BuildSectionGroup(
        ShortcutSection section,
        IReadOnlyList<Shortcut> items)
    {
        var group = new StackPanel { Spacing = 10 };

        var header = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
        };
        header.Children.Add(new FontIcon
        {
            Glyph = section.Glyph(),
            FontSize = 12,
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = Brush("IxdalorTextPrimaryBrush"),
        });
        header.Children.Add(new TextBlock
        {
            Text = section.Title(),
            Style = LookupStyle("IxdalorH3"),
            VerticalAlignment = VerticalAlignment.Center,
        });
        group.Children.Add(header);

        var rows = new StackPanel();
        for (int i = 0; i < items.Count; i++)
        {
            rows.Children.Add(BuildRow(items[i]));
            // Dividers go only between rows. Three items give row, divider, row, divider, row.
            if (i < items.Count - 1)
            {
                rows.Children.Add(new Border
                {
                    Height = 1,
                    Background = Brush("IxdalorDividerBrush"),
                });
            }
        }
        // The rows sit inside one rounded, bordered card under the section header.
        group.Children.Add(new Border
        {
            CornerRadius = new CornerRadius(14),
            BorderThickness = new Thickness(1),
            BorderBrush = Brush("IxdalorDividerBrush"),
            Background = Brush("IxdalorBlueGray900Brush"),
            Child = rows,
        });

        return group;
    }

    private FrameworkElement BuildRow(Shortcut shortcut)
    {
        var row = new Grid
        {
            Padding = new Thickness(14, 9, 14, 9),
            ColumnSpacing = 12,
        };
        // The star column gives the action text the remaining width to wrap in, while the auto
        // column sizes to the key caps.
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var action = new TextBlock
        {
            Text = shortcut.Action,
            Style = LookupStyle("IxdalorBodyMd"),
            VerticalAlignment = VerticalAlignment.Center,
            TextWrapping = TextWrapping.Wrap,
        };
        Grid.SetColumn(action, 0);
        row.Children.Add(action);

        StackPanel keycaps = BuildKeycaps(shortcut.DisplayString);
        Grid.SetColumn(keycaps, 1);
        row.Children.Add(keycaps);

        return row;
    }

    private StackPanel BuildKeycaps(string displayString)
    {
        var panel = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 2,
            VerticalAlignment = VerticalAlignment.Center,
        };
        // Each '+'-separated part becomes one key cap after trimming. For example, "Ctrl + Shift +
        // Left" gives the caps Ctrl, Shift and ←.
        foreach (string token in displayString.Split('+'))
        {
            panel.Children.Add(Keycap(Prettify(token.Trim())));
        }
        return panel;
    }

    /// <summary>
    /// Only the four arrow key names are replaced with arrow characters. Any other token is shown
    /// unchanged.
    /// </summary>
    private static string Prettify(string token) => token switch
    {
        "Left" => "←",
        "Right" => "→",
        "Up" => "↑",
        "Down" => "↓",
        _ => token,
    };

    /// <summary>
    /// The minimum size keeps single-character caps such as arrows from drawing narrower than the
    /// others.
    /// </summary>
    private Border Keycap(string token)
    {
        return new Border
        {
            MinWidth = 18,
            MinHeight = 22,
            Padding = new Thickness(6, 0, 6, 0),
            CornerRadius = new CornerRadius(4),
            Background = Brush("IxdalorBlueGray500Brush"),
            Child = new TextBlock
            {
                Text = token,
                Style = LookupStyle("IxdalorLabelMd"),
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
            },
        };
    }

    /// <summary>
    /// Looks up the key in the application's resource dictionary. The cast requires that resource
    /// to be a Brush.
    /// </summary>
    private static Brush Brush(string key) => (Brush)Application.Current.Resources[key];

    private static Style LookupStyle(string key) => (Style)Application.Current.Resources[key];

    /// <summary>
    /// Returns a new brush on each call, including once for every inactive pill on each restyle.
    /// </summary>
    private static SolidColorBrush Transparent() => new(Microsoft.UI.Colors.Transparent);

    /// <summary>
    /// Links a pill's button, its label and its scope, so ApplyPillVisuals can set the background
    /// and text colour together.
    /// </summary>
    private readonly record struct PillVisual(
        Button Button,
        TextBlock Text,
        ShortcutScope? Scope);
}
