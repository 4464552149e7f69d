/*
 * Renders a list of upload links as a fixed-width table built entirely in code: a header row of
 * sort buttons and one 32 px grid per row, both sized from the same Columns widths. Bind
 * subscribes to the view model's PropertyChanged and builds everything once. After that, filter or
 * selection notifications discard and rebuild all rows, while sort notifications rebuild only the
 * header. Header clicks and row taps only call the view model (ToggleSort, Select); the table
 * itself redraws only from property notifications. Copy, expire and delete are not carried out
 * here but raised as events carrying the affected row, for the host to handle.
 */
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Input;
using Ixdalor.Core.Components;

namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// The link table. Pinned header, uniform 32 px rows, and a horizontally scrolling body.
/// Cells are built in code (columns are fixed pixels), so nothing is per-layout XAML.
/// </summary>
public sealed partial class UploadLinksTable : UserControl
{
    // Segoe Fluent Icons / MDL2 glyph code points.
    private const string CopyGlyph = "\uE8C8";
    private const string FolderGlyph = "\uE8B7";
    private const string WarningGlyph = "\uEA39";
    private const string ChevronDownGlyph = "\uE70D";
    private const string ChevronUpGlyph = "\uE70E";

    /// <summary>
    /// Column order, titles and pixel widths shared by the header and the rows. The widths sum to
    /// 1384 px, so each row band is 1400 px wide once its 8 px left and right padding is added.
    /// BuildRow places cells at hard-coded column indices 0 to 7 that follow this order, so
    /// reordering or inserting an entry means updating those indices too.
    /// </summary>
    private static readonly (UploadLinksListViewModel.SortColumn Column, string Title, double Width)[] Columns =
    [
        (UploadLinksListViewModel.SortColumn.Name, "Name", 210),
        (UploadLinksListViewModel.SortColumn.LastActivity, "Last activity", 260),
        (UploadLinksListViewModel.SortColumn.Link, "Link", 188),
        (UploadLinksListViewModel.SortColumn.Folder, "Folder", 140),
        (UploadLinksListViewModel.SortColumn.CreatedBy, "Created By", 170),
        (UploadLinksListViewModel.SortColumn.Computer, "Computer", 150),
        (UploadLinksListViewModel.SortColumn.DateCreated, "Date Created", 130),
        (UploadLinksListViewModel.SortColumn.ExpirationDate, "Expiration Date", 136),
    ];

    /// <summary>
    /// A single brush instance reused by every header button, copy button and even-indexed row
    /// background, across all table instances.
    /// </summary>
    private static readonly Brush TransparentBrush = new SolidColorBrush(Colors.Transparent);

    /// <summary>
    /// Null while unbound. The header and row builders clear their hosts and stop while it is null,
    /// and the click and tap lambdas use null-conditional calls, so they do nothing after Unbind.
    /// </summary>
    private UploadLinksListViewModel? _vm;

    public UploadLinksTable()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Raised with the row whose link should be copied, from either the row's copy button or its
    /// context menu.
    /// </summary>
    public event Action<UploadLinkRow>? CopyRequested;
    /// <summary>
    /// Raised only from the context menu, which disables the item for rows whose status is Expired.
    /// </summary>
    public event Action<UploadLinkRow>? ExpireRequested;
    public event Action<UploadLinkRow>? DeleteRequested;

    /// <summary>Binds the table to the view model; rows/header rebuild as its properties change.</summary>
    public void Bind(UploadLinksListViewModel vm)
    {
        // Rebinding the same instance returns here so the handler is not attached twice, which
        // would make every notification rebuild the table twice.
        if (ReferenceEquals(_vm, vm)) return;
        // Detaches from the previous view model before switching, so its later notifications no
        // longer rebuild this table.
        if (_vm is not null) _vm.PropertyChanged -= OnViewModelChanged;

        _vm = vm;
        _vm.PropertyChanged += OnViewModelChanged;
        // Header and rows are built here because nothing else populates them until the next
        // matching notification.
        BuildHeader();
        RebuildRows();
    }

    public void Unbind()
    {
        // Detaches and drops the reference, but leaves the header and rows that were already built
        // on screen.
        if (_vm is null) return;
        _vm.PropertyChanged -= OnViewModelChanged;
        _vm = null;
    }

    private void OnViewModelChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only these four property names trigger work; any other name is ignored and nothing is
        // rebuilt.
        switch (e.PropertyName)
        {
            case nameof(UploadLinksListViewModel.FilteredRows):
            // Selection is baked into each row's background and text colors when the row is built,
            // so a selection change rebuilds every row rather than updating one in place.
            case nameof(UploadLinksListViewModel.SelectedLinkId):
                RebuildRows();
                break;
            case nameof(UploadLinksListViewModel.ActiveSortColumn):
            case nameof(UploadLinksListViewModel.ActiveSortOrder):
                // The header bakes in which title is bold and the chevron direction, so it is
                // rebuilt when either sort property changes.
                BuildHeader();
                break;
        }
    }

    // —— Header ———————————————————————————————————————————————

    private void BuildHeader()
    {
        // Both the column definitions and the buttons are cleared first, so repeated calls replace
        // the header rather than appending a second set.
        HeaderHost.ColumnDefinitions.Clear();
        HeaderHost.Children.Clear();
        if (_vm is null) return;

        for (var i = 0; i < Columns.Length; i++)
        {
            HeaderHost.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(Columns[i].Width) });

            // Copied into a loop-body local so each Click lambda captures its own column.
            // Capturing i instead would see its final value after the loop, Columns.Length (8),
            // and index past the end of the array.
            var column = Columns[i];
            var selected = _vm.ActiveSortColumn == column.Column;

            var content = new Grid();
            // The title takes the remaining width and trims with an ellipsis, while the auto-width
            // second column keeps the chevron visible.
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var title = new TextBlock
            {
                Text = column.Title,
                FontSize = 11,
                FontWeight = selected ? FontWeights.Bold : FontWeights.Medium,
                Foreground = selected ? GetBrush("IxdalorNeutral0Brush") : GetBrush("IxdalorBlueGray300Brush"),
                TextTrimming = TextTrimming.CharacterEllipsis,
                VerticalAlignment = VerticalAlignment.Center,
            };
            Grid.SetColumn(title, 0);
            content.Children.Add(title);

            if (selected)
            {
                // Only the active sort column gets a chevron: down for Ascending, up for any other
                // order.
                var chevron = new FontIcon
                {
                    Glyph = _vm.ActiveSortOrder == UploadLinksListViewModel.SortOrder.Ascending
                        ? ChevronDownGlyph : ChevronUpGlyph,
                    FontSize = 9,
                    Foreground = GetBrush("IxdalorTextSecondaryBrush"),
                    Margin = new Thickness(0, 0, 6, 0),
                    VerticalAlignment = VerticalAlignment.Center,
                };
                Grid.SetColumn(chevron, 1);
                content.Children.Add(chevron);
            }

            var button = new Button
            {
                Background = TransparentBrush,
                BorderThickness = new Thickness(0),
                Padding = new Thickness(4, 0, 0, 0),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                Content = content,
            };
            // The lambda does not touch the header itself. The header is redrawn only when a sort
            // property notification reaches OnViewModelChanged.
            button.Click += (_, _) => _vm?.ToggleSort(column.Column);
            Grid.SetColumn(button, i);
            HeaderHost.Children.Add(button);
        }
    }

    // —— Rows —————————————————————————————————————————————————

    private void RebuildRows()
    {
        // Every call throws away all row elements and builds new ones, so each filter or selection
        // change costs work proportional to the number of filtered rows.
        RowsHost.Children.Clear();
        if (_vm is null) return;

        var rows = _vm.FilteredRows;
        // The index decides the alternating stripe, so stripes follow position in the filtered
        // list, not the row's identity.
        for (var i = 0; i < rows.Count; i++)
            RowsHost.Children.Add(BuildRow(rows[i], i));
    }

    private FrameworkElement BuildRow(UploadLinkRow row, int index)
    {
        // Selection is compared by id, so a rebuilt row stays highlighted as long as
        // SelectedLinkId still matches it.
        var selected = _vm?.SelectedLinkId == row.Id;
        var inactive = row.Status != UploadLinkStatus.Active;
        // Inactive rows are dimmed unless selected. An Expired row that is not selected gets
        // blue-gray 400 text, while the same row, when selected, keeps primary text on the
        // selected background.
        var mutedText = inactive && !selected;
        var textColor = mutedText ? GetBrush("IxdalorBlueGray400Brush") : GetBrush("IxdalorTextPrimaryBrush");
        var urlColor = mutedText ? GetBrush("IxdalorBlueGray400Brush") : GetBrush("IxdalorBlue300Brush");

        // —— Shared background so one tap anywhere selects the row ————
        var band = new Grid
        {
            Height = 32,
            Padding = new Thickness(8, 0, 8, 0),
            Background = RowBackground(index, selected),
        };
        // Built from the same Columns widths as the header, so the cell columns match the header
        // columns in width.
        foreach (var c in Columns)
            band.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(c.Width) });

        // —— Name cell: type icon (+ status overlay) + name + badge ——
        var nameGrid = new Grid { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(4, 0, 0, 0) };
        // Auto, star, auto: the icon and the optional badge keep their natural widths, and the
        // name takes what is left of the 210 px column, trimming first.
        nameGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        nameGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        nameGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var nameIcon = BuildNameIcon(row);
        Grid.SetColumn(nameIcon, 0);
        nameGrid.Children.Add(nameIcon);

        var nameText = new TextBlock
        {
            Text = row.Name,
            Style = GetStyle("IxdalorLabelMd"),
            Foreground = mutedText ? GetBrush("IxdalorBlueGray400Brush") : GetBrush("IxdalorTextPrimaryBrush"),
            TextTrimming = TextTrimming.CharacterEllipsis,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(8, 0, 0, 0),
        };
        Grid.SetColumn(nameText, 1);
        nameGrid.Children.Add(nameText);

        // Null for any status other than Offline or Expired, in which case the third column stays
        // empty and the name can use that width.
        var badge = StatusBadge(row.Status);
        if (badge is not null)
        {
            Grid.SetColumn(badge, 2);
            nameGrid.Children.Add(badge);
        }

        Grid.SetColumn(nameGrid, 0);
        band.Children.Add(nameGrid);

        // —— Last activity ————————————————————————————————————
        AddCell(band, 1, BuildActivityCell(row, mutedText));

        // —— Link cell: URL + 24px copy capsule ——————————————
        var linkCell = BuildLinkCell(row, urlColor, out var linkBorder);
        Grid.SetColumn(linkBorder, 2);
        band.Children.Add(linkBorder);

        // —— Folder —————————————————————————————————————
        AddCell(band, 3, new TextBlock
        {
            Text = row.FolderName,
            Style = GetStyle("IxdalorLabelMd"),
            Foreground = textColor,
            TextTrimming = TextTrimming.CharacterEllipsis,
            VerticalAlignment = VerticalAlignment.Center,
        });

        // —— Created By: avatar + email ——————————
        var creatorCell = BuildCreatorCell(row, textColor, inactive, out var creatorStack);
        Grid.SetColumn(creatorStack, 4);
        band.Children.Add(creatorStack);

        // —— Computer ——————————————————————————————————
        var computerCell = BuildComputerCell(row, textColor, mutedText, out var computerStack);
        Grid.SetColumn(computerStack, 5);
        band.Children.Add(computerStack);

        // —— Date Created / Expiration ——————————————
        AddCell(band, 6, new TextBlock
        {
            Text = FormatDate(row.InsertedAt),
            Style = GetStyle("IxdalorLabelMd"),
            Foreground = textColor,
            VerticalAlignment = VerticalAlignment.Center,
        });
        // A link without an expiration shows a dash here instead of a date.
        AddCell(band, 7, new TextBlock
        {
            Text = row.ExpiresAt is { } expiresAt ? FormatDate(expiresAt) : "—",
            Style = GetStyle("IxdalorLabelMd"),
            Foreground = textColor,
            VerticalAlignment = VerticalAlignment.Center,
        });

        // —— Whole-row interaction —————————————————
        band.Tapped += (_, _) => _vm?.Select(row.Id);
        // A tap anywhere on the band asks the view model to select this row. Each row gets its own
        // menu, so every item's handler closes over this row.
        band.ContextFlyout = BuildRowMenu(row);
        return band;
    }

    /// <summary>Type glyph on an 18px cell; expired links get a warning badge overlaid at the top-left.</summary>
    private FrameworkElement BuildNameIcon(UploadLinkRow row)
    {
        // A fixed 18 px square, so the warning overlay lands at a predictable corner of the type
        // glyph.
        var cell = new Grid { Width = 18, Height = 18, VerticalAlignment = VerticalAlignment.Center };
        ToolTipService.SetToolTip(cell, LinkTypes.Title(row.LinkType));

        // Active links use their link type's ink color, Offline links the muted text brush, and
        // every other status, such as Expired, blue-gray 400.
        cell.Children.Add(new FontIcon
        {
            Glyph = LinkTypeStyle.Glyph(row.LinkType),
            FontSize = 13,
            Foreground = row.Status switch
            {
                UploadLinkStatus.Active => new SolidColorBrush(LinkTypeStyle.Ink(row.LinkType)),
                UploadLinkStatus.Offline => GetBrush("IxdalorTextMutedBrush"),
                _ => GetBrush("IxdalorBlueGray400Brush"),
            },
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Center,
        });

        // Added second, so it draws on top of the type glyph within the same grid.
        if (row.Status == UploadLinkStatus.Expired)
        {
            cell.Children.Add(new FontIcon
            {
                Glyph = WarningGlyph,
                FontSize = 8,
                Foreground = GetBrush("IxdalorRed400Brush"),
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
            });
        }
        return cell;
    }

    private FrameworkElement BuildActivityCell(UploadLinkRow row, bool mutedText)
    {
        var cell = new Grid
        {
            ColumnSpacing = 6,
            VerticalAlignment = VerticalAlignment.Center,
        };
        // The fixed 84 px first column holds the last-active label, so the stat chips start at the
        // same x position in every row.
        cell.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(84) });
        cell.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        // The label is computed against DateTimeOffset.Now when the row is built, so it only
        // advances when the rows are next rebuilt.
        cell.Children.Add(new TextBlock
        {
            Text = row.Activity.LastActivityAt is { } last
                ? LinkActivity.LastActiveLabel(last, DateTimeOffset.Now)
                : string.Empty,
            TextTrimming = TextTrimming.CharacterEllipsis,
            Style = GetStyle("IxdalorLabelMd"),
            Foreground = mutedText ? GetBrush("IxdalorBlueGray400Brush") : GetBrush("IxdalorTextPrimaryBrush"),
            VerticalAlignment = VerticalAlignment.Center,
        });

        var stats = row.Activity.Stats(row.LinkType);
        // When the link type yields no stats, a single summary line replaces the chips.
        if (stats.Count == 0)
        {
            var pending = new TextBlock
            {
                Text = row.Activity.Summary(row.LinkType),
                Style = GetStyle("IxdalorLabelMd"),
                Foreground = GetBrush("IxdalorBlueGray400Brush"),
                TextTrimming = TextTrimming.CharacterEllipsis,
                VerticalAlignment = VerticalAlignment.Center,
            };
            // With no last activity, the summary spans both columns and starts at the left edge;
            // otherwise it sits beside the label in the second column.
            if (row.Activity.LastActivityAt is null) Grid.SetColumnSpan(pending, 2);
            else Grid.SetColumn(pending, 1);
            cell.Children.Add(pending);
            return cell;
        }

        var chips = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 12,
        };
        // Chips use blue-gray 300 normally and blue-gray 400 when the row's text is muted.
        var statColor = mutedText ? GetBrush("IxdalorBlueGray400Brush") : GetBrush("IxdalorBlueGray300Brush");
        foreach (var stat in stats)
        {
            var item = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
            item.Children.Add(new FontIcon
            {
                Glyph = StatGlyph(stat.Kind),
                FontSize = 11,
                Foreground = statColor,
                VerticalAlignment = VerticalAlignment.Center,
            });
            item.Children.Add(new TextBlock
            {
                Text = stat.Count.ToString(),
                FontSize = 12,
                FontWeight = FontWeights.Medium,
                Foreground = statColor,
                VerticalAlignment = VerticalAlignment.Center,
            });
            // The tooltip and the automation name carry the same text, because the chip itself
            // shows only a glyph and a bare count.
            ToolTipService.SetToolTip(item, stat.Tooltip);
            Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(item, stat.Tooltip);
            chips.Children.Add(item);
        }

        Grid.SetColumn(chips, 1);
        cell.Children.Add(chips);
        return cell;
    }

    /// <summary>
    /// Static because it depends only on the status and on application-level resources.
    /// </summary>
    private static Border? StatusBadge(UploadLinkStatus status)
    {
        var label = status switch
        {
            UploadLinkStatus.Offline => "Offline",
            UploadLinkStatus.Expired => "Expired",
            _ => null,
        };
        // Returning null tells BuildRow to leave the badge column empty.
        if (label is null) return null;

        var text = new TextBlock
        {
            Text = label,
            FontSize = 9,
            Foreground = GetBrush("IxdalorBlueGray300Brush"),
            VerticalAlignment = VerticalAlignment.Center,
        };

        return new Border
        {
            Background = GetBrush("IxdalorBlueGray700Brush"),
            CornerRadius = new CornerRadius(4),
            Padding = new Thickness(4, 0, 4, 0),
            Height = 16,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(6, 0, 0, 0),
            Child = text,
        };
    }

    /// <summary>
    /// The Border is both returned and assigned to cell. It is fixed at 160 px inside the 188 px
    /// Link column, and the URL trims to fit beside the 24 px copy button.
    /// </summary>
    private FrameworkElement BuildLinkCell(UploadLinkRow row, Brush urlColor, out Border cell)
    {
        var inner = new Grid { VerticalAlignment = VerticalAlignment.Center };
        inner.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        inner.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var urlText = new TextBlock
        {
            Text = row.Url,
            Style = GetStyle("IxdalorLabelMd"),
            Foreground = urlColor,
            TextTrimming = TextTrimming.CharacterEllipsis,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(8, 0, 4, 0),
        };
        // The full URL is shown on hover, since the visible text may be trimmed.
        ToolTipService.SetToolTip(urlText, row.Url);
        Grid.SetColumn(urlText, 0);
        inner.Children.Add(urlText);

        var copyButton = new Button
        {
            Background = TransparentBrush,
            BorderThickness = new Thickness(0),
            Padding = new Thickness(0),
            Width = 24,
            Height = 24,
            VerticalAlignment = VerticalAlignment.Center,
            Content = new FontIcon { Glyph = CopyGlyph, FontSize = 12, Foreground = GetBrush("IxdalorTextPrimaryBrush") },
        };
        ToolTipService.SetToolTip(copyButton, "Copy link");
        // Raises the same event as the menu's Copy item, so one subscriber covers both paths.
        copyButton.Click += (_, _) => CopyRequested?.Invoke(row);
        Grid.SetColumn(copyButton, 1);
        inner.Children.Add(copyButton);

        cell = new Border
        {
            Width = 160,
            Height = 24,
            CornerRadius = new CornerRadius(4),
            Background = GetBrush("IxdalorBlueGray800Brush"),
            BorderBrush = GetBrush("IxdalorBlueGray500Brush"),
            BorderThickness = new Thickness(1),
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(4, 0, 0, 0),
            HorizontalAlignment = HorizontalAlignment.Left,
            Child = inner,
        };
        return cell;
    }

    private FrameworkElement BuildCreatorCell(UploadLinkRow row, Brush textColor, bool muted, out StackPanel cell)
    {
        // Also assigned to the out parameter, which BuildRow places in column 4.
        cell = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(4, 0, 0, 0),
        };
        // Creator avatar, dimmed for rows that are off or expired.
        var avatar = new AvatarView
        {
            AvatarSize = 20,
            Opacity = muted ? 0.25 : 1,
            VerticalAlignment = VerticalAlignment.Center,
        };
        avatar.SetUser(row.CreatorEmail, row.CreatorAvatarUrl);
        cell.Children.Add(avatar);
        cell.Children.Add(new TextBlock
        {
            Text = row.CreatorEmail,
            Style = GetStyle("IxdalorLabelMd"),
            Foreground = textColor,
            TextTrimming = TextTrimming.CharacterEllipsis,
            VerticalAlignment = VerticalAlignment.Center,
        });
        return cell;
    }

    private FrameworkElement BuildComputerCell(UploadLinkRow row, Brush textColor, bool mutedText, out StackPanel cell)
    {
        cell = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 4,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(4, 0, 0, 0),
        };
        // The folder glyph is blue 300 unless the row's text is muted.
        cell.Children.Add(new FontIcon
        {
            Glyph = FolderGlyph,
            FontSize = 12,
            Foreground = mutedText ? GetBrush("IxdalorBlueGray400Brush") : GetBrush("IxdalorBlue300Brush"),
            VerticalAlignment = VerticalAlignment.Center,
        });
        cell.Children.Add(new TextBlock
        {
            Text = row.ComputerName,
            Style = GetStyle("IxdalorLabelMd"),
            Foreground = textColor,
            TextTrimming = TextTrimming.CharacterEllipsis,
            VerticalAlignment = VerticalAlignment.Center,
        });
        return cell;
    }

    // —— Row menu ————————————————————————————————————————————

    private MenuFlyout BuildRowMenu(UploadLinkRow row)
    {
        // A new menu per row, so each item's click handler captures that row.
        var menu = new MenuFlyout();

        var copy = new MenuFlyoutItem { Text = "Copy link" };
        copy.Click += (_, _) => CopyRequested?.Invoke(row);
        menu.Items.Add(copy);

        // Expire is disabled for links that are already Expired; Copy and Delete stay enabled for
        // every status.
        var expire = new MenuFlyoutItem
        {
            Text = "Expire link",
            IsEnabled = row.Status != UploadLinkStatus.Expired,
        };
        expire.Click += (_, _) => ExpireRequested?.Invoke(row);
        menu.Items.Add(expire);

        // Separates Delete from the other two items.
        menu.Items.Add(new MenuFlyoutSeparator());

        var delete = new MenuFlyoutItem { Text = "Delete link" };
        delete.Click += (_, _) => DeleteRequested?.Invoke(row);
        menu.Items.Add(delete);

        return menu;
    }

    private static void AddCell(Grid grid, int column, FrameworkElement element)
    {
        // Overwrites any margin the caller set, giving every such cell the same 4 px left inset.
        element.Margin = new Thickness(4, 0, 0, 0);
        Grid.SetColumn(element, column);
        grid.Children.Add(element);
    }

    private Brush RowBackground(int index, bool selected)
    {
        // Selection wins over striping. Otherwise, even indices (0, 2, …) are transparent and odd
        // ones (1, 3, …) blue-gray 700.
        if (selected) return GetBrush("IxdalorBlueGray500Brush");
        return index % 2 == 0 ? TransparentBrush : GetBrush("IxdalorBlueGray700Brush");
    }

    /// <summary>
    /// Converts to local time and formats as two-digit month, day and year with 12-hour time and a
    /// culture-dependent AM/PM designator, for example 03/07/24 02:05 PM under an English culture.
    /// A null date gives a dash.
    /// </summary>
    private static string FormatDate(DateTimeOffset? date) =>
        date?.ToLocalTime().ToString("MM/dd/yy hh:mm tt") ?? "—";

    /// <summary>
    /// One glyph per activity kind — a link event uses its link type's glyph, the same glyphs
    /// <see cref="LinkTypeStyle"/> gives the type column.
    /// </summary>
    private static string StatGlyph(LinkActivity.StatKind kind) => kind switch
    {
        LinkActivity.StatKind.Comments => LinkTypeStyle.Glyph(LinkType.Review),
        LinkActivity.StatKind.Downloads => LinkTypeStyle.Glyph(LinkType.Download),
        LinkActivity.StatKind.Uploads => LinkTypeStyle.Glyph(LinkType.Upload),
        _ => "\uE716",
    };

    /// <summary>
    /// Looks the key up in the application-wide resource dictionary, so every key used here must be
    /// defined there; a resource of another type fails the cast.
    /// </summary>
    private static Brush GetBrush(string key) => (Brush)Microsoft.UI.Xaml.Application.Current.Resources[key];
    private static Style GetStyle(string key) => (Style)Microsoft.UI.Xaml.Application.Current.Resources[key];
}
