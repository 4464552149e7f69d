/*
 * Splash view whose Update shows the given status text and collapses it when the message is null
 * or empty.
 */
namespace Ixdalor;

public sealed partial class BootSplashView
{
    public BootSplashView()
    {
        InitializeComponent();
    }

    public void Update(string? statusMessage = null)
    {
        var hasMessage = !string.IsNullOrEmpty(statusMessage);
        StatusText.Text = statusMessage ?? "";
        StatusText.Visibility = hasMessage ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
    }
}
