/*
 * Builds a right-aligned row of two buttons for a confirmation dialog: a plain dismiss button and
 * an accented confirm button whose content is a spinner beside a label. The constructor wires the
 * click actions once. Update is then called whenever state changes to set the confirm label, both
 * enabled states and the spinner.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;

namespace Ixdalor.Features.Billing.Views;

/// <summary>Footer of a confirmation dialog: quiet dismiss, bold confirm below, busy-aware.</summary>
internal sealed class DialogFooter
{
    private readonly Button _dismiss;
    private readonly Button _confirm;
    private readonly TextBlock _confirmLabel;
    private readonly ProgressRing _spinner;

    public DialogFooter(string dismissTitle, Action dismiss, Action confirm, bool isDestructive = false)
    {
        _dismiss = BillingUi.Button(dismissTitle, false, dismiss);
        // Created with an empty title; its visible text comes from _confirmLabel, which stays
        // empty until Update runs.
        _confirm = BillingUi.Button("", true, confirm);
        if (isDestructive)
        {
            _confirm.Background = BillingUi.Brush("IxdalorRed400Brush");
        }

        _confirmLabel = BillingUi.Text("", "IxdalorLabelMdBold", "IxdalorNeutral0Brush");
        _spinner = BillingUi.Spinner();
        _confirm.Content = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 6,
            Children = { _spinner, _confirmLabel }
        };

        Root = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 10,
            HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Right,
            Children = { _dismiss, _confirm }
        };
    }

    public FrameworkElement Root { get; }

    /// <summary>
    /// Busy only locks dismiss and shows the spinner. Confirm follows canConfirm alone, so a caller
    /// that wants confirm locked while busy passes false for it.
    /// </summary>
    public void Update(string confirmTitle, bool canConfirm, bool isBusy)
    {
        SetEnabled(_dismiss, !isBusy);
        SetEnabled(_confirm, canConfirm);
        _confirmLabel.Text = confirmTitle;
        AutomationProperties.SetName(_confirm, confirmTitle);
        _spinner.Visibility = isBusy ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
    }

    private static void SetEnabled(Button button, bool isEnabled)
    {
        button.IsEnabled = isEnabled;
        button.Opacity = isEnabled ? 1 : 0.6;
    }
}
