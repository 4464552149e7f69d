/*
 * Shows a coloured notice bar for the state in a SubscriptionManager's Surface. Bind subscribes to
 * the manager's PropertyChanged and redraws on every change. Apply picks the brush, the message
 * and which of two buttons to show from Surface.Kind. Unbind only detaches and clears the
 * reference: it does not call Apply, so the bar keeps whatever it last showed. The click handlers
 * read Surface.Kind again at click time to choose the billing source, and for revocations they
 * also start an acknowledgement.
 */
using Ixdalor.Features.Billing.Core;
using Ixdalor.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Ixdalor.Core.Subscription;

public sealed partial class SubscriptionBanner : UserControl
{
    /// <summary>
    /// Stays null until Bind runs; while it is null, Apply collapses the bar.
    /// </summary>
    private SubscriptionManager? _manager;

    public SubscriptionBanner()
    {
        InitializeComponent();
    }

    public void Bind(SubscriptionManager manager)
    {
        // Binding the same manager again only redraws. Subscribing a second time would make every
        // change call Apply twice, and one Unbind would then leave a handler attached.
        if (ReferenceEquals(_manager, manager))
        {
            Apply();
            return;
        }

        // Detaches from the previous manager so it no longer drives this control.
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

    /// <summary>
    /// The property name is ignored, so any change on the manager redraws the whole bar.
    /// </summary>
    private void OnManagerChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e) => Apply();

    private void Apply()
    {
        if (_manager is null)
        {
            Root.Visibility = Visibility.Collapsed;
            return;
        }

        SubscriptionSurface surface = _manager.Surface;

        // Any kind not listed here, the Block kind among them, collapses the bar and leaves its
        // text and buttons as they were.
        switch (surface.Kind)
        {
            case SubscriptionSurfaceKind.LoadFailed:
                SetBar("IxdalorRed400Brush", "Couldn't load your subscription. Some features may not work as expected.",
                    primary: null, secondary: null);
                break;
            case SubscriptionSurfaceKind.TrialBanner:
                // A trial with 3 or fewer days left gets the red brush. For example, 3 gives red
                // and 4 gives blue.
                int daysLeft = surface.TrialDaysRemaining;
                SetBar(
                    daysLeft <= 3 ? "IxdalorRed400Brush" : "IxdalorBlue700Brush",
                    TrialText(daysLeft),
                    primary: "Upgrade",
                    secondary: null);
                break;
            case SubscriptionSurfaceKind.RevokeNotice:
                SetBar("IxdalorRed400Brush", RevokeText(),
                    primary: "Go to Billing", secondary: "Continue");
                break;
            case SubscriptionSurfaceKind.PaymentFailedNotice:
                SetBar("IxdalorRed400Brush", PaymentFailedText(),
                    primary: "Go to Billing", secondary: null);
                break;
            default:
                Root.Visibility = Visibility.Collapsed;
                return;
        }

        // Reached only through a break, so every kind that sets a bar also makes it visible.
        Root.Visibility = Visibility.Visible;
    }

    private void SetBar(string backgroundKey, string message, string? primary, string? secondary)
    {
        // The key is looked up in the application resources, and the cast requires that resource
        // to be a Brush.
        Root.Background = (Brush)Microsoft.UI.Xaml.Application.Current.Resources[backgroundKey];
        MessageText.Text = message;
        // A null label hides the button. The old label text stays in place but is not seen.
        if (primary is not null)
        {
            PrimaryText.Text = primary;
            PrimaryButton.Visibility = Visibility.Visible;
        }
        else
        {
            PrimaryButton.Visibility = Visibility.Collapsed;
        }

        if (secondary is not null)
        {
            SecondaryText.Text = secondary;
            SecondaryButton.Visibility = Visibility.Visible;
        }
        else
        {
            SecondaryButton.Visibility = Visibility.Collapsed;
        }
    }

    /// <summary>
    /// Only exactly 1 uses the singular. For example, 0 gives "0 days left in your trial."
    /// </summary>
    private static string TrialText(int days) => days == 1
        ? "1 day left in your trial."
        : $"{days} days left in your trial.";

    private string RevokeText()
    {
        // With no workspace name, the generic account wording is used.
        string? name = _manager?.RevokedWorkspaceName;
        return name is null
            ? "A license on your account was removed."
            : $"Your license in {name} was removed.";
    }

    private string PaymentFailedText()
    {
        // The workspace name and the access end date are each optional, so four message forms are
        // possible.
        string message = _manager?.PaymentFailedWorkspaceName is { } name
            ? $"A payment for {name} failed."
            : "A payment for one of your workspaces failed.";

        if (_manager?.PaymentFailureAccessEndsAt is { } accessEnds)
            return $"{message} Access ends on {BillingFormatting.Date(accessEnds)}.";

        return message;
    }

    private void OnPrimaryClicked(object sender, RoutedEventArgs e)
    {
        if (_manager is null) return;

        // The else branch covers TrialBanner. It is the only other kind Apply shows with a primary
        // button, because LoadFailed hides it.
        if (_manager.Surface.Kind == SubscriptionSurfaceKind.RevokeNotice)
        {
            UpgradeRouter.OpenBilling(UpgradeRouter.Source.RevokeNotice);
            // The acknowledgement is started but not awaited, so the click returns at once.
            _ = _manager.AcknowledgeRevocationsAsync();
        }
        else if (_manager.Surface.Kind == SubscriptionSurfaceKind.PaymentFailedNotice)
        {
            UpgradeRouter.OpenBilling(UpgradeRouter.Source.PaymentFailed);
        }
        else
        {
            UpgradeRouter.OpenBilling(UpgradeRouter.Source.TrialBanner);
        }
    }

    /// <summary>
    /// Apply shows the secondary button only for RevokeNotice, so this click acknowledges the
    /// revocation on display.
    /// </summary>
    private void OnSecondaryClicked(object sender, RoutedEventArgs e)
    {
        if (_manager is not null)
            _ = _manager.AcknowledgeRevocationsAsync();
    }
}
