using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// The upgrade view shown in the panel in place of the list when the plan has no
/// entitlement. Its button opens billing directly.
/// </summary>
public sealed partial class UploadLinksUpgradeView : UserControl
{
    /// <summary>
    /// The button's Click handler is wired in XAML, so the handler below must stay private but keep
    /// its name and signature.
    /// </summary>
    public UploadLinksUpgradeView()
    {
        InitializeComponent();
    }

    private void OnUpgradeClicked(object sender, RoutedEventArgs e) =>
        UpgradeRouter.OpenBilling(UpgradeRouter.Source.UploadLinks);
}
