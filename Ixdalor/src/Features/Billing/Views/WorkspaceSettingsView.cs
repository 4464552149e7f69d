/*
 * Builds the workspace settings sheet as a stack of groups. An optional rename-failure notice
 * comes first, then General rows, then a Danger zone group only when a contact-support action is
 * given. The name row is an editable text box when a rename callback exists and plain text
 * otherwise. Edits are committed on Enter or focus loss through an async rename that disables the
 * box while it runs and restores the last confirmed name if the rename fails. Focus changes are
 * reported to the caller through onEditingChanged.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Core.Components;
using Ixdalor.Features.Billing.Core;
using Windows.System;

namespace Ixdalor.Features.Billing.Views;

/// <summary>The settings sheet for the workspace the viewer is looking at, rebuilt in place when it changes.</summary>
internal static class WorkspaceSettingsView
{
    public static UIElement Build(
        BillingWorkspace workspace,
        string? renameFailure,
        Func<string, Task<bool>>? onRename,
        Action? onContactSupport,
        Action<bool> onEditingChanged)
    {
        var panel = new StackPanel { Spacing = 16 };

        if (renameFailure != null)
        {
            panel.Children.Add(BillingUi.NoticeRow(renameFailure, iconGlyph: "\uE783"));
        }

        var rows = new List<UIElement>
        {
            BillingUi.Row(
                BillingUi.Text("Image", "IxdalorLabelMd", "IxdalorNeutral0Brush"),
                WorkspaceTile.Build(workspace.DisplayName, workspace.LogoUrl, size: 36)),
            BillingUi.Row(
                BillingUi.Text("Name", "IxdalorLabelMd", "IxdalorNeutral0Brush"),
                NameField(workspace, onRename, onEditingChanged)),
        };

        // The "Your workspace" row appears only for a workspace the viewer owns that is not an
        // enterprise workspace.
        if (workspace.IsOwnedByViewer && !workspace.IsEnterprise)
        {
            rows.Add(BillingUi.Row("Your workspace", "The one workspace you own and pay for yourself. You can only have one.",
                BillingUi.Chip("Yes", BillingTone.Neutral)));
        }

        if (workspace.Subdomain is { } subdomain)
        {
            rows.Add(BillingUi.Row("Subdomain", trailing: BillingUi.Text(subdomain, "IxdalorBodyMd", "IxdalorTextSecondaryBrush")));
        }

        // Owner is the one General row added unconditionally after the optional ones.
        rows.Add(BillingUi.Row("Owner", trailing: BillingUi.Text(workspace.OwnerLine, "IxdalorBodyMd", "IxdalorTextSecondaryBrush")));

        panel.Children.Add(BillingUi.Group("General", rows.ToArray()));
        if (onContactSupport != null)
        {
            panel.Children.Add(BillingUi.Group("Danger zone", new[]
            {
                BillingUi.Row("Delete this workspace",
                    trailing: BillingUi.LinkButton("Contact support", onContactSupport, brush: "IxdalorStatusErrorTextBrush")),
            }));
        }

        return panel;
    }

    private static FrameworkElement NameField(
        BillingWorkspace workspace,
        Func<string, Task<bool>>? onRename,
        Action<bool> onEditingChanged)
    {
        // A null onRename makes the name read-only text, and no editing events are ever reported.
        if (onRename == null)
        {
            return BillingUi.Text(workspace.DisplayName, "IxdalorBodyMd", "IxdalorTextSecondaryBrush");
        }

        var field = new TextBox
        {
            Text = workspace.DisplayName,
            PlaceholderText = "Workspace name",
            MinWidth = 220,
        };

        string? savingName = null;
        // current holds the last confirmed name, because the passed-in workspace is not updated
        // after a successful rename.
        var current = workspace.DisplayName;

        async void Submit()
        {
            var name = field.Text.Trim();
            // A blank or whitespace-only name, or one equal to current after trimming, resets the
            // box to current instead of calling the rename. For example, " Acme " when current is
            // "Acme" just resets the box to "Acme".
            if (name.Length == 0 || name == current)
            {
                field.Text = current;
                return;
            }

            // A second Submit for the same name while the first is still awaiting, such as Enter
            // followed by LostFocus, returns here.
            if (savingName == name)
            {
                return;
            }

            savingName = name;
            // The box stays disabled until the rename completes, so its text cannot change
            // mid-save.
            field.IsEnabled = false;
            var ok = await onRename(name);
            savingName = null;
            field.IsEnabled = true;

            // On failure, the typed text is replaced by current, so the box never shows a name
            // that was not saved.
            if (ok)
            {
                current = name;
            }
            else
            {
                field.Text = current;
            }
        }

        field.GotFocus += (_, _) => onEditingChanged(true);
        field.LostFocus += (_, _) =>
        {
            // Submit is async void, so it returns at its first await. onEditingChanged(false)
            // therefore fires before any rename finishes.
            Submit();
            onEditingChanged(false);
        };
        field.KeyDown += (_, e) =>
        {
            if (e.Key == VirtualKey.Enter)
            {
                // Marking Enter handled keeps the key from being processed further once it has
                // triggered a submit.
                e.Handled = true;
                Submit();
            }
        };

        return field;
    }
}
