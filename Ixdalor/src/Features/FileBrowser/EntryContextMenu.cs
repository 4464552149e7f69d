/*
 * Builds a right-click flyout for file rows and returns it for the caller to show. Build stacks
 * the rows in a fixed order and passes every row the same flyout, so any click closes the menu
 * before running its callback. When an action is not entitled, its row shows an upgrade pill, and
 * the click goes to the matching upgrade callback instead of the action. Row, RowButton, Divider
 * and TightPresenterStyle only create visuals; they hold no state between calls.
 */
using System;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Core.Models;
using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.FileBrowser
{
    /// <summary>
    /// The file-row right-click menu: Transfer to…/Transfer…, Reveal in Explorer,
    /// Rename (single-select only), Create Link… and Invite to folder
    /// (single-select only). Optional rows appear only when their callback is
    /// given. Callbacks own the actions and failure reporting.
    /// </summary>
    public static class EntryContextMenu
    {
        // Segoe MDL2 Assets icon glyphs.
        private const string UploadLinkGlyph = "\uE71B";     // Link
        private const string InviteGlyph = "\uE8FA";         // People (Contact) — invite a contact to a folder
        private const string TransferGlyph = "\uE8AB";       // Send (paper plane)
        private const string InfoGlyph = "\uE946";           // Info
        private const string RenameGlyph = "\uE8AC";         // Rename
        private const string RevealGlyph = "\uE8DA";         // Folder (open in Explorer)

        public static Flyout Build(
            System.Collections.Generic.IReadOnlyList<FolderEntry> targets,
            Action<System.Collections.Generic.IReadOnlyList<FolderEntry>> onTransfer,
            Action onTransferInfo,
            Action<FolderEntry> onRename,
            Action<System.Collections.Generic.IReadOnlyList<FolderEntry>>? onCreateUploadLink = null,
            Action? onUpgradeUploadLink = null,
            bool uploadLinkEntitled = false,
            bool transferEntitled = true,
            Action? onUpgradeTransfer = null,
            Action<System.Collections.Generic.IReadOnlyList<FolderEntry>>? onRevealInExplorer = null,
            Action<FolderEntry>? onInviteToFolder = null)
        {
            // MinWidth 200 sets the narrowest menu; the presenter style below caps the presenter
            // at 320, so the menu width stays between those bounds.
            var menu = new StackPanel { MinWidth = 200 };
            Flyout flyout = new Flyout
            {
                Content = menu,
                Placement = FlyoutPlacementMode.BottomEdgeAlignedLeft,
                FlyoutPresenterStyle = TightPresenterStyle(),
            };

            // The entitlement flag is read once, at build time. When it is false, the pill shows
            // and the click only calls onUpgradeTransfer, which is null-conditional, so with no
            // upgrade callback the click just closes the menu.
            menu.Children.Add(Row(flyout, TransferGlyph, "Transfer to…", !transferEntitled, transferEntitled
                ? () => onTransfer(targets)
                : () => onUpgradeTransfer?.Invoke()));
            // This row has no entitlement check and no pill, and it always appears.
            menu.Children.Add(Row(flyout, InfoGlyph, "Transfer…", false, onTransferInfo));
            if (onRevealInExplorer != null)
            {
                // Dividers sit above the Reveal and Rename rows only, and each is added only when
                // its row is added.
                menu.Children.Add(Divider());
                menu.Children.Add(Row(flyout, RevealGlyph, "Reveal in Explorer", false, () => onRevealInExplorer(targets)));
            }
            // The row is left out for an empty selection as well as for several entries, so
            // targets[0] below is only read when exactly one entry exists.
            if (targets.Count == 1 && onRename != null)
            {
                menu.Children.Add(Divider());
                // The entry is read into a local now, so the click renames the entry that was
                // selected when the menu was built.
                var renameTarget = targets[0];
                menu.Children.Add(Row(flyout, RenameGlyph, "Rename", false, () => onRename(renameTarget)));
            }
            if (onCreateUploadLink != null)
            {
                // Follows the same rule as the Transfer row: the pill and the upgrade callback
                // replace the action when not entitled, and the row appears only when
                // onCreateUploadLink is given.
                menu.Children.Add(Row(flyout, UploadLinkGlyph, "Create Link…", !uploadLinkEntitled, uploadLinkEntitled
                    ? () => onCreateUploadLink(targets)
                    : () => onUpgradeUploadLink?.Invoke()));
            }
            // Single-select only: the invite goes to the one selected entry.
            if (targets.Count == 1 && onInviteToFolder != null)
            {
                // The entry is read at build time, as with the rename target.
                var inviteTarget = targets[0];
                menu.Children.Add(Row(flyout, InviteGlyph, "Invite to folder", false, () => onInviteToFolder(inviteTarget)));
            }

            return flyout;
        }

        // A menu row: MDL2 icon + label, optional Upgrade Pill, stretched to the
        // menu's width. A click closes the flyout, then runs the action.
        private static Button Row(Flyout flyout, string glyph, string text, bool showPill, Action onClick)
        {
            // The columns are a fixed 16px icon, a star label that takes the leftover width, and
            // an auto-sized pill column that is empty when there is no pill.
            var content = new Grid { ColumnSpacing = 8 };
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(16) });
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var icon = new FontIcon { Glyph = glyph, FontSize = 14, Foreground = (Brush)Application.Current.Resources["IxdalorTextPrimaryBrush"], VerticalAlignment = VerticalAlignment.Center };
            Grid.SetColumn(icon, 0);
            content.Children.Add(icon);

            var label = new TextBlock { Text = text, Style = (Style)Application.Current.Resources["IxdalorLabelMd"], Foreground = (Brush)Application.Current.Resources["IxdalorTextPrimaryBrush"], VerticalAlignment = VerticalAlignment.Center };
            Grid.SetColumn(label, 1);
            content.Children.Add(label);

            if (showPill)
            {
                // With hit testing off, a click on the pill reaches the button underneath, so the
                // whole row stays clickable.
                var pill = new UpgradePill { VerticalAlignment = VerticalAlignment.Center, IsHitTestVisible = false };
                Grid.SetColumn(pill, 2);
                content.Children.Add(pill);
            }

            var row = RowButton();
            row.Content = content;
            // Hide runs before the callback, so the menu is already closed even if the callback
            // throws or opens other UI.
            row.Click += (_, _) => { flyout.Hide(); onClick(); };
            return row;
        }

        private static Border Divider()
        {
            // A 1px line inset 4px on every side.
            return new Border { Height = 1, Margin = new Thickness(4, 4, 4, 4), Background = (Brush)Application.Current.Resources["IxdalorDividerBrush"] };
        }

        private static Button RowButton()
        {
            // With a transparent background and no border, rows look like menu items, and
            // stretching makes the full menu width clickable.
            return new Button
            {
                Background = new SolidColorBrush(Colors.Transparent),
                BorderThickness = new Thickness(0),
                CornerRadius = new CornerRadius(4),
                Padding = new Thickness(8, 6, 8, 6),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
            };
        }

        // Flyout chrome: 4px padding, no minimum width, 320px cap.
        private static Style TightPresenterStyle()
        {
            var style = new Style(typeof(FlyoutPresenter));
            style.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(4)));
            // Setting the minimum width to zero lets the presenter shrink to the content's 200px
            // minimum.
            style.Setters.Add(new Setter(FrameworkElement.MinWidthProperty, 0.0));
            style.Setters.Add(new Setter(FrameworkElement.MaxWidthProperty, 320.0));
            return style;
        }
    }
}
