using System.Threading.Tasks;
using Ixdalor.Core.Subscription;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Ixdalor.Features.Transfers;

/// <summary>
/// Shown when a transfer is refused for its size: over the relay's limit, or over what is left of
/// the plan's monthly transfer quota, which an upgrade raises.
/// </summary>
public static class TransferLimitDialog
{
	public static async Task ShowAsync(XamlRoot xamlRoot, long jobSize, long quota, TransferLimitKind kind)
	{
		bool plan = kind == TransferLimitKind.Plan;
		ContentDialog dialog = new ContentDialog
		{
			Title = plan ? "Monthly transfer limit reached" : "Transfer too large to relay",
			Content = plan
				? $"This transfer is {TransferFormat.Bytes(jobSize)}, and your plan has {TransferFormat.Bytes(quota)} left this month. Upgrade to transfer more."
				: $"This transfer is {TransferFormat.Bytes(jobSize)}. Without a direct connection between the computers, transfers up to {TransferFormat.Bytes(quota)} can be relayed.",
			PrimaryButtonText = plan ? "Upgrade" : string.Empty,
			CloseButtonText = plan ? "Not now" : "OK",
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
			// Another dialog already open: the job's own failure still shows on its card.
		}
	}
}
