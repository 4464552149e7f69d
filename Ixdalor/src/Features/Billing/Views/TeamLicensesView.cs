/*
 * Builds the team licenses panel: optional notices for an enterprise cap, a team trial and a
 * failed role change, then a card with a spend header, a search toolbar, column headings, one row
 * per roster entry and an empty-state line. Build creates the row views once, and its local Filter
 * only toggles their visibility and updates the match count and empty text as the search changes.
 * Headings and rows share the five-column grid from Columns, so their cells line up. License, role
 * and action cells call back into view-model actions, and when an action is null the cell falls
 * back to plain text or leaves the link out.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Ixdalor.Core.Components;
using Ixdalor.Features.Billing.Core;

// Everyone holding a license and what each costs, with search. Rows and counts come from LicenseRoster.
namespace Ixdalor.Features.Billing.Views;

internal static class TeamLicensesView
{
    /// <summary>
    /// Column widths used by both the headings and every row through Columns, so changing one here
    /// moves both and keeps them aligned.
    /// </summary>
    private const double LicenseWidth = 140;
    private const double RoleWidth = 110;
    private const double PriceWidth = 80;
    private const double ActionWidth = 150;
    private const string InfoGlyph = "\uE946";

    /// <summary>
    /// Returns a vertical stack: the notices that apply, then one card. The card's children must be
    /// created before Filter first runs, because Filter writes into matchCount and empty.
    /// </summary>
    public static FrameworkElement Build(
        BillingViewModel viewModel, LicenseRoster roster, Action talkToUs, Action<bool> onHoldChanged)
    {
        var stack = new StackPanel { Spacing = 16 };

        // The enterprise notice appears only when the roster reports a cap.
        if (roster.CapNotice is { } capNotice)
        {
            stack.Children.Add(BillingUi.NoticeRow(capNotice, "Talk to us about enterprise",
                talkToUs, false, null, null, "\uE7BA"));
        }
        if (viewModel.TeamTrialSummary is { } trial)
        {
            var prose = new TextBlock
            {
                Style = BillingUi.TextStyle("IxdalorBodyMd"),
                TextWrapping = TextWrapping.Wrap
            };
            // The lead is semi-bold and the body follows after one space, so both read as a single
            // sentence.
            prose.Inlines.Add(new Run { Text = trial.NoticeLead, FontWeight = FontWeights.SemiBold });
            prose.Inlines.Add(new Run { Text = " " + trial.NoticeBody });
            prose.Foreground = BillingUi.Brush("IxdalorNeutral0Brush");
            stack.Children.Add(BillingUi.Notice(BillingTone.Info, InfoGlyph, prose, null, 14));
        }

        if (viewModel.RoleChangeFailure is { } failure)
        {
            stack.Children.Add(BillingUi.NoticeRow(failure, "Dismiss",
                viewModel.DismissRoleChangeFailure, false, null, null, "\uE783"));
        }

        // Prices are shown only to viewers who can change the bill. The same flag goes to the
        // headings and to each row, so the price column appears or hides consistently.
        bool showsPrices = viewModel.CanChangeTheBill;
        // ToList fixes one view per row. Filter then toggles the same instances that tableRows
        // holds; a deferred Select would build fresh views on every pass, and hiding them would
        // change nothing on screen.
        IReadOnlyList<(LicenseRow Row, FrameworkElement View)> rows =
            roster.Rows.Select(row => (row, RowView(viewModel, row, showsPrices))).ToList();

        var tableRows = new StackPanel();
        foreach ((LicenseRow _, FrameworkElement view) in rows) tableRows.Children.Add(view);

        // Starts blank; Filter sets its text and visibility.
        TextBlock empty = BillingUi.Text(string.Empty, "IxdalorBodyMd",
            "IxdalorTextSecondaryBrush", wrap: true);
        empty.Margin = new Thickness(16);

        TextBlock matchCount = BillingUi.Text(string.Empty, "IxdalorCaptionMd",
            "IxdalorTextMutedBrush");

        void Filter(string search)
        {
            // Matching uses the trimmed query, so a search of only spaces counts as blank: every
            // row shows and no count appears.
            string query = search.Trim();
            int matches = 0;
            foreach ((LicenseRow row, FrameworkElement view) in rows)
            {
                // A blank query shows every row without calling Matches.
                bool visible = query.Length == 0 || row.Matches(query);
                view.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
                if (visible) matches++;
            }
            matchCount.Text = query.Length == 0
                ? string.Empty
                : BillingCopy.MatchCount(matches);
            // With an empty roster, matches is zero for any query, so the panel shows the
            // no-licenses message instead of quoting the search. Otherwise the untrimmed search is
            // quoted.
            empty.Text = roster.Rows.Count == 0
                ? "This workspace holds no licenses yet."
                : $"Nobody here matches “{search}”.";
            // The empty line shows whenever no row is visible, including an empty roster with no
            // search.
            empty.Visibility = matches == 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        var card = new StackPanel();
        card.Children.Add(Header(viewModel, roster));
        card.Children.Add(Toolbar(viewModel, matchCount, Filter, onHoldChanged));
        card.Children.Add(ColumnHeadings(showsPrices));
        card.Children.Add(tableRows);
        card.Children.Add(empty);
        // Applies the search already held by the view model, so a rebuilt panel keeps its filter.
        Filter(viewModel.LicenseSearch);

        stack.Children.Add(BillingUi.Card(card));
        return stack;
    }

    // What the team spends and the way to go bigger
    private static UIElement Header(BillingViewModel viewModel, LicenseRoster roster)
    {
        // The summary takes the star column, and the two optional buttons take auto columns to its
        // right.
        var grid = BillingUi.WithColumns(new Grid
        {
            ColumnSpacing = 12,
            Padding = new Thickness(16, 0, 16, 0),
            MinHeight = 56
        }, BillingUi.Star, BillingUi.Auto, BillingUi.Auto);

        var summary = new StackPanel { Spacing = 3, VerticalAlignment = VerticalAlignment.Center };
        // Without a spend summary, this falls back to the owned count: 1 gives "1 license", 3
        // gives "3 licenses".
        summary.Children.Add(BillingUi.Text(
            viewModel.LicenseSpendSummary
            ?? (roster.Owned == 1 ? "1 license" : $"{roster.Owned} licenses"),
            "IxdalorBodyMdBold"));
        if (viewModel.LicenseNextChargeSummary is { } nextCharge)
        {
            summary.Children.Add(BillingUi.Text(nextCharge, "IxdalorCaptionMd",
                "IxdalorTextSecondaryBrush"));
        }
        grid.Children.Add(summary);

        // Each button is added only when its action exists, and it keeps its fixed column, so Add
        // people stays rightmost.
        if (viewModel.InviteLeadAction is { } inviteLead)
        {
            Button invite = BillingUi.Button("Add admin or manager", isPrimary: false, inviteLead,
                selfOnly: true);
            Grid.SetColumn(invite, 1);
            grid.Children.Add(invite);
        }
        if (viewModel.AddPeopleAction is { } addPeople)
        {
            Button add = BillingUi.Button("Add people", isPrimary: true, addPeople, selfOnly: true);
            Grid.SetColumn(add, 2);
            grid.Children.Add(add);
        }

        return Underlined(grid);
    }

    private static UIElement Toolbar(
        BillingViewModel viewModel, TextBlock matchCount, Action<string> filter, Action<bool> onHoldChanged)
    {
        var search = new TextBox
        {
            PlaceholderText = "Search people and licenses",
            Text = viewModel.LicenseSearch,
            Width = 280,
            VerticalAlignment = VerticalAlignment.Center
        };
        AutomationProperties.SetName(search, "Search people and licenses");
        // The text is stored on the view model before filtering, so it survives a rebuild and
        // seeds Filter's first call there.
        search.TextChanged += (_, _) =>
        {
            viewModel.LicenseSearch = search.Text;
            filter(search.Text);
        };
        // Reports focus gained and lost to the caller as true and false.
        search.GotFocus += (_, _) => onHoldChanged(true);
        search.LostFocus += (_, _) => onHoldChanged(false);

        var grid = BillingUi.WithColumns(new Grid
        {
            ColumnSpacing = 10,
            Padding = new Thickness(16, 8, 16, 8)
        }, BillingUi.Auto, BillingUi.Star);
        grid.Children.Add(search);

        // matchCount is the TextBlock that Filter updates, created in Build and only placed here.
        matchCount.HorizontalAlignment = HorizontalAlignment.Right;
        Grid.SetColumn(matchCount, 1);
        grid.Children.Add(matchCount);

        return Underlined(grid);
    }

    private static UIElement ColumnHeadings(bool showsPrices)
    {
        // Headings use the same column layout as rows, so the captions sit above their cells.
        Grid headings = Columns(showsPrices);
        headings.MinHeight = 32;
        headings.Background = BillingUi.Brush("IxdalorBlueGray900Brush");
        Place(headings, BillingUi.Caps("MEMBER"), 0);
        Place(headings, BillingUi.Caps("LICENSE"), 1);
        Place(headings, BillingUi.Caps("ROLE"), 2);
        if (showsPrices)
        {
            TextBlock price = BillingUi.Caps("PRICE");
            price.HorizontalAlignment = HorizontalAlignment.Right;
            Place(headings, price, 3);
        }
        return headings;
    }

    private static Grid Columns(bool showsPrices)
    {
        // Member takes the remaining width; license and role use fixed widths.
        var grid = BillingUi.WithColumns(new Grid
        {
            ColumnSpacing = 12,
            Padding = new Thickness(16, 0, 16, 0)
        }, BillingUi.Star, new GridLength(LicenseWidth), new GridLength(RoleWidth));

        // The price column is kept at zero width when prices are hidden. The action column
        // therefore stays at index 4 in both headings and rows.
        grid.ColumnDefinitions.Add(
            new ColumnDefinition { Width = new GridLength(showsPrices ? PriceWidth : 0) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(ActionWidth) });
        return grid;
    }

    private static void Place(Grid grid, FrameworkElement element, int column)
    {
        Grid.SetColumn(element, column);
        grid.Children.Add(element);
    }

    /// <summary>
    /// A bottom border only, separating the header and toolbar from what follows.
    /// </summary>
    private static Border Underlined(UIElement child) => new()
    {
        BorderBrush = BillingUi.Brush("IxdalorChromeBrush"),
        BorderThickness = new Thickness(0, 0, 0, 1),
        Child = child
    };

    private static FrameworkElement RowView(BillingViewModel viewModel, LicenseRow row, bool showsPrice)
    {
        // Spare rows are drawn muted, with an overlay background that sets them apart from people.
        bool soft = row is LicenseRow.Spare;
        string tone = soft ? "IxdalorTextSecondaryBrush" : "IxdalorNeutral0Brush";

        Grid cells = Columns(showsPrice);
        cells.MinHeight = 48;
        Place(cells, Member(row, tone), 0);
        Place(cells, License(viewModel, row, tone), 1);
        Place(cells, Role(viewModel, row), 2);

        if (showsPrice)
        {
            // A row with no price shows an empty cell, so the columns stay aligned.
            TextBlock price = BillingUi.Text(
                row.Price is { } licensePrice ? BillingFormatting.Price(licensePrice) : string.Empty,
                "IxdalorBodyMd", tone);
            price.HorizontalAlignment = HorizontalAlignment.Right;
            Place(cells, price, 3);
        }

        var actions = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 4,
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Center
        };
        foreach (UIElement action in Actions(viewModel, row)) actions.Children.Add(action);
        Place(cells, actions, 4);

        // A top border on each row separates it from the one above.
        return new Border
        {
            BorderBrush = BillingUi.Brush("IxdalorChromeBrush"),
            BorderThickness = new Thickness(0, 1, 0, 0),
            Background = soft ? BillingUi.Brush("IxdalorRowHoverOverlayBrush") : null,
            Child = cells
        };
    }

    private static FrameworkElement Member(LicenseRow row, string tone)
    {
        var stack = BillingUi.WithColumns(new Grid { ColumnSpacing = 10 },
            BillingUi.Auto, BillingUi.Auto, BillingUi.Star);

        // The avatar has no column set, so it sits in column 0; the name and detail fill columns 1
        // and 2.
        stack.Children.Add(Avatar(row));
        (string Name, string Detail) identity = row switch
        {
            LicenseRow.Assigned a =>
                (a.IsViewer ? $"{a.Holder.DisplayName} (you)" : a.Holder.DisplayName, a.Holder.Email),
            LicenseRow.Unlicensed u => (u.Holder.DisplayName, u.Holder.Email),
            LicenseRow.Invited i =>
                (i.Invite.Email, i.Invite.InvitedAt is { } at ? $"Invited {BillingFormatting.Date(at)}" : "Invited"),
            LicenseRow.Spare s => s.Count == 1
                ? ("1 available license", "Nobody is using it")
                : ($"{s.Count} available licenses", "Nobody is using them"),
            _ => (string.Empty, string.Empty)
        };
        Place(stack, BillingUi.Text(identity.Name, "IxdalorLabelMd", tone), 1);
        // Invite details are shown in yellow; every other detail uses the secondary tone.
        Place(stack, BillingUi.Text(identity.Detail, "IxdalorCaptionMd",
            row is LicenseRow.Invited ? "IxdalorYellow400Brush" : "IxdalorTextSecondaryBrush"), 2);
        return stack;
    }

    private static FrameworkElement Avatar(LicenseRow row)
    {
        // Any row with a person gets a photo avatar. Invites without one get a round icon badge,
        // and any other row gets a dashed empty circle, all 26 wide.
        if (row?.Person is { } person)
        {
            var avatar = new AvatarView
            {
                AvatarSize = 26,
                VerticalAlignment = VerticalAlignment.Center
            };
            avatar.SetUser(person.DisplayName, person.AvatarUrl?.ToString());
            return avatar;
        }

        if (row is LicenseRow.Invited)
        {
            // A corner radius of 13, half of 26, makes the border a circle.
            return new Border
            {
                Width = 26, Height = 26, CornerRadius = new CornerRadius(13),
                Background = BillingUi.Brush("IxdalorChromeBrush"),
                Child = BillingUi.Icon("\uE715", "IxdalorTextSecondaryBrush", 12)
            };
        }

        return new Ellipse
        {
            Width = 26, Height = 26,
            Stroke = BillingUi.Brush("IxdalorBlueGray500Brush"),
            StrokeThickness = 1,
            StrokeDashArray = new DoubleCollection { 3, 3 }
        };
    }

    // The tier a row bills on, with a menu of the others where it can be changed.
    private static FrameworkElement License(
        BillingViewModel viewModel, LicenseRow row, string tone)
    {
        // The label is the tier name of the row's price, or "No license" when it has none.
        string name = row.Price is { } held
            ? AddPeopleForm.TierName(held) : "No license";
        // The tier menu appears only when the view model offers a change action, the row allows it
        // and the row has a current price. Otherwise the name is plain text.
        if (viewModel.ChangeTierAction is not { } changeTier
            || !row.CanChangeTier
            || row.Price is not { } current) return BillingUi.Text(name, "IxdalorBodyMd", tone);

        var flyout = new MenuFlyout();
        foreach (BillingPrice price in viewModel.TierChoices)
        {
            // The group name is per row, so checking a tier in one row's menu leaves the other
            // rows' checks alone. The current tier is matched by price Id.
            var item = new RadioMenuFlyoutItem
            {
                Text = $"{AddPeopleForm.TierName(price)} {BillingFormatting.Price(price)}",
                GroupName = $"tier-{row.Id}",
                IsChecked = price.Id == current.Id
            };
            // Each foreach iteration has its own price variable, so each item passes its own tier.
            item.Click += (_, _) => changeTier(row, price);
            flyout.Items.Add(item);
        }
        var button = new DropDownButton
        {
            Content = BillingUi.Text(name, "IxdalorBodyMd", tone),
            Flyout = flyout,
            Background = BillingUi.Transparent(),
            BorderThickness = new Thickness(0),
            Padding = new Thickness(4, 2, 4, 2)
        };
        AutomationProperties.SetName(button, $"License: {name}");
        return button;
    }

    // The member's role, with a menu to change it where the workspace allows.
    private static FrameworkElement Role(BillingViewModel viewModel, LicenseRow row)
    {
        // While a change for this row is in flight, a spinner replaces the label and menu.
        if (viewModel.IsRowBusy(row))
        {
            FrameworkElement spinner = BillingUi.Spinner(size: 14);
            spinner.HorizontalAlignment = HorizontalAlignment.Left;
            return spinner;
        }

        // An assigned owner reads "Owner" whatever role it holds; a row with no role gets a blank
        // label.
        string label = row switch
        {
            LicenseRow.Assigned a when a.IsOwner => "Owner",
            _ when row.Role is null => string.Empty,
            _ => row.Role.Value.DisplayName()
        };

        // Without a choose action or a current role, the role is plain text.
        if (viewModel.ChooseRoleAction is not { } choose || row.Role is not { } current)
        {
            return BillingUi.Text(label, "IxdalorBodyMd", "IxdalorTextSecondaryBrush");
        }

        var flyout = new MenuFlyout();
        // Lists every WorkspaceRole value. The group is the bare row Id, which differs from the
        // "tier-" groups in License, so role and tier checks don't clash.
        foreach (WorkspaceRole role in Enum.GetValues<WorkspaceRole>())
        {
            var item = new RadioMenuFlyoutItem
            {
                Text = $"{role.DisplayName()} — {role.Summary()}",
                GroupName = row.Id,
                IsChecked = role == current
            };
            item.Click += (_, _) => choose(row, role);
            flyout.Items.Add(item);
        }

        var button = new DropDownButton
        {
            Content = BillingUi.Text(label, "IxdalorBodyMd", "IxdalorTextSecondaryBrush"),
            Flyout = flyout,
            Background = BillingUi.Transparent(),
            BorderThickness = new Thickness(0),
            Padding = new Thickness(4, 2, 4, 2)
        };
        AutomationProperties.SetName(button, $"Role: {label}");
        return button;
    }

    // The links a row offers: withdraw an invite, reassign or revoke a license, or assign and
    // modify spare ones.
    private static IEnumerable<UIElement> Actions(BillingViewModel viewModel, LicenseRow row)
    {
        // The branches are exclusive and checked in order, so an invite that can be withdrawn
        // never offers revoke or assign.
        if (row.CanBeWithdrawn)
        {
            if (viewModel.WithdrawInviteAction is { } withdraw)
            {
                // Withdraw is disabled while the row is busy; the other links here are always
                // enabled.
                yield return BillingUi.LinkButton(
                    "Withdraw",
                    () => withdraw(row),
                    "IxdalorBlue300Brush",
                    !viewModel.IsRowBusy(row));
            }
        }
        else if (row is LicenseRow.Assigned { IsBuyersOwn: true })
        {
            // The buyer's own license gets a muted note instead of a link.
            yield return BillingUi.Text("Can't revoke", "IxdalorCaptionMd", "IxdalorTextMutedBrush");
        }
        else if (row.CanTakeBack)
        {
            // Reassign is optional and comes before Revoke. Revoke calls TakeBack on the view
            // model directly, so it appears whenever the row can be taken back.
            if (row.CanReassign && viewModel.ReassignAction is { } reassign)
            {
                yield return BillingUi.LinkButton("Reassign", () => reassign(row), "IxdalorBlue300Brush", true);
            }
            yield return BillingUi.LinkButton("Revoke", () => viewModel.TakeBack(row), "IxdalorBlue300Brush", true);
        }
        else
        {
            // Spare rows can show both Assign and Modify, in that order.
            if ((row.CanReceive || row is LicenseRow.Spare) && viewModel.AssignAction is { } assign)
            {
                yield return BillingUi.LinkButton("Assign", () => assign(row), "IxdalorBlue300Brush", true);
            }
            if (row is LicenseRow.Spare && viewModel.ModifySpareAction is { } modify)
            {
                yield return BillingUi.LinkButton("Modify", () => modify(row), "IxdalorBlue300Brush", true);
            }
        }
    }
}
