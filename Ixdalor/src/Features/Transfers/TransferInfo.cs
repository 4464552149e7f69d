/*
 * Shows a one-button dialog explaining how to send files to another computer. It needs the
 * XamlRoot of the window that should host it.
 */
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Ixdalor.Features.Transfers;

public static class TransferInfo
{
	public static async Task ShowAsync(XamlRoot xamlRoot)
	{
		ContentDialog dialog = new ContentDialog
		{
			Title = "Transferring files",
			Content = "To send files to another computer, drag them onto a computer or folder in the sidebar — or right-click and choose “Transfer to…” to pick a destination.",
			CloseButtonText = "Got it",
			XamlRoot = xamlRoot
		};
		// Any exception while showing the dialog is swallowed, so a failed help prompt never
		// reaches the caller.
		try
		{
			await dialog.ShowAsync();
		}
		catch
		{
		}
	}
}
