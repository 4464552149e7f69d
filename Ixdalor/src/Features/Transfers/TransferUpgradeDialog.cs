using System.Threading.Tasks;
using Ixdalor.Core.Subscription;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Ixdalor.Features.Transfers;

/// <summary>
/// Shown when a transfer to another computer is refused for want of the file-transfer
/// entitlement; Upgrade opens the billing section.
/// </summary>
public static class TransferUpgradeDialog
{
	public static async Task ShowAsync(XamlRoot xamlRoot)
	{
		ContentDialog dialog = new ContentDialog
		{
			Title = "Upgrade to transfer files",
			Content = "Transferring files between computers is part of a paid plan. Upgrade to send files to your other computers.",
			PrimaryButtonText = "Upgrade",
			CloseButtonText = "Not now",
			DefaultButton = ContentDialogButton.Primary,
			XamlRoot = xamlRoot
		};
		try
		{
			if (await dialog.ShowAsync() == ContentDialogResult.Primary)
			{
				UpgradeRouter.OpenBilling(UpgradeRouter.Source.TransferNoEntitlement);
			}
		}
		catch
		{
			// Another dialog already open: the refusal stays logged by the router.
		}
	}
}
