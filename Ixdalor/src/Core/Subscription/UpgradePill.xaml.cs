using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Ixdalor.Core.Subscription;

/// <summary>
/// The small "Upgrade" pill beside a feature the plan does not include. Hosts that make it
/// inert (not hit-testable) only show it; the others route <see cref="Clicked"/> to billing.
/// </summary>
public sealed partial class UpgradePill : UserControl
{
    public event Action? Clicked;

    public UpgradePill() => InitializeComponent();

    private void OnClicked(object sender, RoutedEventArgs e) => Clicked?.Invoke();
}
