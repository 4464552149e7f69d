/*
 * Builds the "you are viewing" card for billing. It shows a header for the selected workspace
 * membership, and a strip for the other workspaces that also license the viewer, when there are
 * any. When the viewer can switch, the header's Switch button opens a flyout. The flyout lists the
 * view model's rows and adds one footer action: create a workspace, or contact support. Every
 * action in the flyout hides the flyout before it calls the view model or the caller's callback.
 * The flyout reports its open and closed state through onOpenChanged.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Ixdalor.Features.Billing.Core;

namespace Ixdalor.Features.Billing.Views;

/// <summary>
/// The workspace picker that sits above the licenses card: a header up top and a switch dropdown
/// when there is more than one workspace to choose between.
/// </summary>
/// <remarks>
/// Licenses can come from more than one workspace at once, so the picker shows which workspace is
/// being viewed and lists the other workspaces that also license the viewer.
///
/// A viewer with no workspace gets no header, and a viewer who cannot switch gets a header
/// with no dropdown.
/// </remarks>
internal static class WorkspacePicker
{
    /// <summary>
    /// Caps the height of the scrolling row list in the flyout. Past 320, a vertical scroll bar
    /// appears and the heading and footer action stay in view.
    /// </summary>
    private const double RowsMaxHeight = 320;

    /// <summary>
    /// Callers get a labelled card whose content depends on two view-model values. With neither a
    /// membership nor any other licensing workspace, the card is still added, but its inner panel
    /// is empty.
    /// </summary>
    public static UIElement Build(
        BillingViewModel viewModel,
        Action onCreateWorkspace,
        Action onContactSupport,
        Action<bool> onOpenChanged)
    {
        var panel = new StackPanel();

        // The header, and with it the Switch control, is only built when PickerMembership is
        // non-null.
        if (viewModel.PickerMembership is { } selection)
        {
            panel.Children.Add(Header(viewModel, selection, onCreateWorkspace, onContactSupport, onOpenChanged));
        }

        // Guarding on Count > 0 is what lets AlsoLicensedByStrip read index 0 without a bounds
        // check.
        if (viewModel.AlsoLicensedBy.Count > 0)
        {
            panel.Children.Add(AlsoLicensedByStrip(viewModel.AlsoLicensedBy));
        }

        // The caption sits outside the card, stacked 6 apart from it, so the label is not part of
        // the bordered content.
        return new StackPanel
        {
            Spacing = 6,
            Children =
            {
                BillingUi.Caps("YOU ARE VIEWING", "IxdalorTextSecondaryBrush"),
                BillingUi.Card(panel),
            },
        };
    }

    // MARK: - Header

    private static UIElement Header(
        BillingViewModel viewModel,
        BillingMembership selection,
        Action onCreateWorkspace,
        Action onContactSupport,
        Action<bool> onOpenChanged)
    {
        // Four columns: the tile, the name and subtitle block (which takes the leftover width),
        // the license summary, and the switch control. The Grid.SetColumn calls below must match
        // this order.
        var grid = BillingUi.WithColumns(
            new Grid { ColumnSpacing = 12, Padding = new Thickness(12) },
            BillingUi.Auto, BillingUi.Star, BillingUi.Auto, BillingUi.Auto);

        grid.Children.Add(WorkspaceTile.Build(selection.Workspace.DisplayName, selection.Workspace.LogoUrl));

        var titleLine = BillingUi.NameWithChips(
            selection.Workspace.DisplayName, "IxdalorH3", selection.HeaderChips);
        var middle = new StackPanel { Spacing = 4, VerticalAlignment = VerticalAlignment.Center };
        middle.Children.Add(titleLine);
        middle.Children.Add(BillingUi.Text(selection.HeaderSubtitle, "IxdalorCaptionMd", "IxdalorTextSecondaryBrush"));
        Grid.SetColumn(middle, 1);
        grid.Children.Add(middle);

        var summary = selection.LicenseSummary;
        // A warning summary uses the warning text brush, and any other summary uses the primary
        // brush. The text itself comes from HeaderText either way.
        var license = BillingUi.Text(summary.HeaderText, "IxdalorBodyMd", summary.IsWarning ? "IxdalorStatusWarningTextBrush" : "IxdalorTextPrimaryBrush");
        Grid.SetColumn(license, 2);
        grid.Children.Add(license);

        // Viewers who cannot switch get a muted "Only workspace" label in the same column instead
        // of the button, so the layout keeps its fourth column.
        FrameworkElement control = viewModel.CanSwitchWorkspace
            ? SwitchButton(viewModel, onCreateWorkspace, onContactSupport, onOpenChanged)
            : BillingUi.Text("Only workspace", "IxdalorCaptionMd", "IxdalorTextMutedBrush");
        Grid.SetColumn(control, 3);
        grid.Children.Add(control);

        return grid;
    }

    private static Button SwitchButton(
        BillingViewModel viewModel,
        Action onCreateWorkspace,
        Action onContactSupport,
        Action<bool> onOpenChanged)
    {
        var labelWithChevron = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 6,
        };
        labelWithChevron.Children.Add(BillingUi.Text("Switch", "IxdalorLabelMd", "IxdalorTextPrimaryBrush"));
        labelWithChevron.Children.Add(BillingUi.Icon("\uE70D", "IxdalorTextPrimaryBrush", fontSize: 10));

        // Subscribing to Opened and Closed lets the caller track whether the flyout is showing,
        // for example Opened sends true and a later Closed sends false.
        var flyout = new Flyout { Placement = FlyoutPlacementMode.BottomEdgeAlignedRight };
        flyout.Opened += (_, _) => onOpenChanged(true);
        flyout.Closed += (_, _) => onOpenChanged(false);

        var trigger = new Button
        {
            Content = labelWithChevron,
            Height = 30,
            Padding = new Thickness(10, 0, 10, 0),
            CornerRadius = new CornerRadius(6),
            Background = BillingUi.Brush("IxdalorChromeBrush"),
            BorderBrush = BillingUi.Brush("IxdalorBlueGray500Brush"),
            BorderThickness = new Thickness(1),
            VerticalAlignment = VerticalAlignment.Center,
            Flyout = flyout,
        };
        AutomationProperties.SetName(trigger, "Switch workspace");
        // The flyout content is built after the flyout object exists, because every row and footer
        // action in it captures this flyout to hide it.
        flyout.Content = OpenList(viewModel, flyout, onCreateWorkspace, onContactSupport);

        return trigger;
    }

    private static UIElement OpenList(
        BillingViewModel viewModel,
        Flyout flyout,
        Action onCreateWorkspace,
        Action onContactSupport)
    {
        var stack = new StackPanel();
        // Each iteration gets its own row variable, so each click handler selects the row it was
        // built for.
        foreach (var row in viewModel.Rows)
        {
            stack.Children.Add(WorkspacePickerRow.Build(row, () =>
            {
                // The flyout is hidden before the view model is told about the new selection.
                flyout.Hide();
                viewModel.Select(row);
            }));
        }

        var card = new StackPanel();
        var yourWorkspaces = BillingUi.Caps("YOUR WORKSPACES", "IxdalorTextSecondaryBrush");
        yourWorkspaces.Margin = new Thickness(16, 10, 16, 10);
        card.Children.Add(yourWorkspaces);
        // Only the row list scrolls, so the heading above and the divider and footer below stay
        // fixed.
        card.Children.Add(new ScrollViewer
        {
            Content = stack,
            MaxHeight = RowsMaxHeight,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
        });
        card.Children.Add(new Border { Height = 1, Background = BillingUi.Brush("IxdalorBlueGray500Brush") });
        // Exactly one footer action is shown. With CanCreateOwnWorkspace true, it is the create
        // row. Otherwise it is the contact-support row. Both hide the flyout before running the
        // caller's callback.
        card.Children.Add(viewModel.CanCreateOwnWorkspace
            ? CreateWorkspaceRow(() => { flyout.Hide(); onCreateWorkspace(); })
            : AlreadyOwnsRow(() => { flyout.Hide(); onContactSupport(); }));

        var container = new Border
        {
            Background = BillingUi.Brush("IxdalorStatusInfoBackgroundBrush"),
            BorderBrush = BillingUi.Brush("IxdalorBlueGray500Brush"),
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(12),
            Child = card,
        };

        return new StackPanel
        {
            Spacing = 8,
            Width = 420,
            Children =
            {
                container,
                BillingUi.Text(
                    "Licenses can come from more than one workspace at a time. A workspace that pays for you never asks you to buy your own.",
                    "IxdalorCaptionMd", "IxdalorTextMutedBrush", wrap: true),
            },
        };
    }

    /// <summary>
    /// A full-width row button. Its bordered icon tile is top-aligned so it lines up with the first
    /// line of the wrapping explanation.
    /// </summary>
    private static UIElement CreateWorkspaceRow(Action onCreate)
    {
        var grid = BillingUi.WithColumns(
            new Grid { ColumnSpacing = 12, Padding = new Thickness(16, 12, 16, 12) },
            BillingUi.Auto, BillingUi.Star);

        grid.Children.Add(new Border
        {
            Width = 28,
            Height = 28,
            CornerRadius = new CornerRadius(6),
            BorderBrush = BillingUi.Brush("IxdalorTextMutedBrush"),
            BorderThickness = new Thickness(1),
            // Top-aligned against the wrapped subtitle.
            VerticalAlignment = VerticalAlignment.Top,
            Child = BillingUi.Icon("\uE710", "IxdalorBlue300Brush", fontSize: 12),
        });

        var copy = new StackPanel { Spacing = 3 };
        copy.Children.Add(BillingUi.Text("Create your workspace", "IxdalorLabelMd", "IxdalorBlue300Brush"));
        copy.Children.Add(BillingUi.Text(
            "You don't own one yet. It keeps your license when you leave a workspace someone else runs, and lets you buy team licenses. You can only have one.",
            "IxdalorCaptionMd", "IxdalorTextSecondaryBrush", wrap: true));
        Grid.SetColumn(copy, 1);
        grid.Children.Add(copy);

        return BillingUi.RowButton(grid, "Create your workspace", onCreate);
    }

    /// <summary>
    /// Unlike the create row, this is not a button as a whole: only the trailing link runs the
    /// callback.
    /// </summary>
    private static UIElement AlreadyOwnsRow(Action onContactSupport)
    {
        var grid = BillingUi.WithColumns(
            new Grid { ColumnSpacing = 10, Padding = new Thickness(16, 12, 16, 12) },
            BillingUi.Auto, BillingUi.Star, BillingUi.Auto);

        grid.Children.Add(BillingUi.Icon("\uE710", "IxdalorTextMutedBrush", fontSize: 12));

        var copy = BillingUi.Text(
            "You already own your workspace. To set up a separate Enterprise workspace, contact support.",
            "IxdalorBodyMd", "IxdalorTextMutedBrush", wrap: true);
        Grid.SetColumn(copy, 1);
        grid.Children.Add(copy);

        var link = BillingUi.LinkButton("Contact support", onContactSupport, brush: "IxdalorBlue300Brush");
        link.VerticalAlignment = VerticalAlignment.Center;
        Grid.SetColumn(link, 2);
        grid.Children.Add(link);

        return grid;
    }

    private static UIElement AlsoLicensedByStrip(IReadOnlyList<BillingWorkspace> workspaces)
    {
        var row = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            Padding = new Thickness(12, 10, 12, 10),
        };
        row.Children.Add(BillingUi.Caps("ALSO LICENSED BY", "IxdalorTextMutedBrush"));

        // Only the first workspace gets a chip with its tile and name. Its name is capped at 260
        // wide so a long name cannot push the overflow text off the row.
        var first = workspaces[0];
        var chip = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 6,
        };
        chip.Children.Add(WorkspaceTile.Build(first.DisplayName, first.LogoUrl, size: 18));
        var name = BillingUi.Text(first.DisplayName, "IxdalorCaptionMd", "IxdalorTextPrimaryBrush");
        name.MaxWidth = 260;
        chip.Children.Add(name);

        row.Children.Add(new Border
        {
            Padding = new Thickness(4, 3, 10, 3),
            CornerRadius = new CornerRadius(12),
            Background = BillingUi.Brush("IxdalorStatusInfoBackgroundBrush"),
            Child = chip,
        });

        // The count passed is the number of workspaces beyond the chip. For example, 3 workspaces
        // pass 2. When OtherWorkspaces returns null, no overflow text is added.
        if (BillingCopy.OtherWorkspaces(workspaces.Count - 1) is { } overflow)
        {
            row.Children.Add(BillingUi.Text(overflow, "IxdalorCaptionMd", "IxdalorTextMutedBrush"));
        }

        // The divider separates the strip from the header above it inside the same card.
        var panel = new StackPanel();
        panel.Children.Add(BillingUi.Divider());
        panel.Children.Add(row);
        return panel;
    }
}
