/*
 * Puts a full block over the app when the bound SubscriptionManager's Surface.Kind is Block,
 * unless a host has suppressed it. Bind, Unbind and the PropertyChanged redraw work as in the
 * banner. The title, message and button label are chosen from Surface.BlockReason. The upgrade
 * click reads BlockReason again to pick a billing source, and it starts an acknowledgement only
 * for revocations.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Services;

namespace Ixdalor.Core.Subscription;

public sealed partial class SubscriptionBlockOverlay : UserControl
{
    private SubscriptionManager? _manager;
    /// <summary>
    /// Kept apart from the manager, so suppression survives Bind and Unbind.
    /// </summary>
    private bool _isSuppressed;

    public SubscriptionBlockOverlay()
    {
        InitializeComponent();
    }

    public void Bind(SubscriptionManager manager)
    {
        if (ReferenceEquals(_manager, manager))
        {
            Apply();
            return;
        }

        if (_manager is not null)
            _manager.PropertyChanged -= OnManagerChanged;

        _manager = manager;
        _manager.PropertyChanged += OnManagerChanged;
        Apply();
    }

    public void Unbind()
    {
        if (_manager is not null)
        {
            _manager.PropertyChanged -= OnManagerChanged;
            _manager = null;
        }
    }

    private void OnManagerChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e) => Apply();

    public void SetSuppressed(bool suppressed)
    {
        // Setting the same value again does nothing and skips a redraw.
        if (_isSuppressed == suppressed)
            return;
        _isSuppressed = suppressed;
        Apply();
    }

    private void Apply()
    {
        // Any one of these three conditions hides the overlay. Its previous texts stay in the
        // controls.
        if (_manager is null || _isSuppressed || _manager.Surface.Kind != SubscriptionSurfaceKind.Block)
        {
            Root.Visibility = Visibility.Collapsed;
            return;
        }

        SubscriptionBlockReason reason = _manager.Surface.BlockReason;
        TitleText.Text = TitleFor(reason);
        MessageText.Text = MessageFor(reason);
        UpgradeButton.Content = ButtonFor(reason);
        Root.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// Any reason not matched here, such as having no plan, gets the "No active plan" title.
    /// </summary>
    private static string TitleFor(SubscriptionBlockReason reason) => reason switch
    {
        SubscriptionBlockReason.Revoked => "Your access was removed",
        SubscriptionBlockReason.PaymentFailed => "A payment didn't go through",
        SubscriptionBlockReason.TrialEnded => "Your free trial has ended",
        _ => "No active plan"
    };

    private static string ButtonFor(SubscriptionBlockReason reason)
    {
        // Only PaymentFailed says "Go to Billing"; every other reason offers an upgrade.
        return reason == SubscriptionBlockReason.PaymentFailed ? "Go to Billing" : "Upgrade Now";
    }

    private string MessageFor(SubscriptionBlockReason reason)
    {
        // Read ahead of the switch, but used only by the Revoked branch. PaymentFailed reads its
        // own workspace name.
        string? name = _manager?.RevokedWorkspaceName;
        return reason switch
        {
            SubscriptionBlockReason.Revoked => name is null
                ? "A license on your account was removed. Upgrade to keep using Ixdalor."
                : $"Your license in {name} was removed. Upgrade to keep using Ixdalor.",
            SubscriptionBlockReason.PaymentFailed => _manager?.PaymentFailedWorkspaceName is { } failing
                ? $"A payment for {failing} failed, so its licenses stopped working. " +
                      "Billing shows how to get access back."
                : "A payment for your license failed, so it stopped working. " +
                      "Billing shows how to get access back.",
            SubscriptionBlockReason.TrialEnded => "Your free trial has ended. Upgrade to keep using Ixdalor.",
            _ => "You don't have an active plan. Upgrade to start using Ixdalor."
        };
    }

    private void OnUpgradeClicked(object sender, RoutedEventArgs e)
    {
        if (_manager is null)
            return;

        // Revoked and the fallback both open billing with the AppBlock source. Only Revoked also
        // starts an acknowledgement, which is not awaited.
        if (_manager.Surface.BlockReason == SubscriptionBlockReason.Revoked)
        {
            UpgradeRouter.OpenBilling(UpgradeRouter.Source.AppBlock);
            _ = _manager.AcknowledgeRevocationsAsync();
        }
        else if (_manager.Surface.BlockReason == SubscriptionBlockReason.PaymentFailed)
        {
            UpgradeRouter.OpenBilling(UpgradeRouter.Source.PaymentFailed);
        }
        else
        {
            UpgradeRouter.OpenBilling(UpgradeRouter.Source.AppBlock);
        }
    }
}
