using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Ixdalor;

/// <summary>
/// The full-window startup status: a message, an optional detail line and one action button
/// ("Restart Helper", "Retry", "Update Now", "Stop Service"). A failure stops the spinner.
/// </summary>
public sealed partial class InitializingView : UserControl
{
    /// <summary>The action button was clicked; the host decides what it does.</summary>
    public event Action? ActionRequested;

    public InitializingView()
    {
        InitializeComponent();
    }

    /// <summary>A null or empty detail or action label hides that part.</summary>
    public void Update(string? message, bool isFailure, string? detail = null, string? actionLabel = null)
    {
        MessageText.Text = message ?? "";
        Spinner.IsActive = !isFailure;
        Spinner.Visibility = Visible(!isFailure);
        DetailText.Text = detail ?? "";
        DetailText.Visibility = Visible(!string.IsNullOrEmpty(detail));
        ActionButton.Content = actionLabel ?? "";
        ActionButton.Visibility = Visible(!string.IsNullOrEmpty(actionLabel));
    }

    private void OnActionClicked(object sender, RoutedEventArgs e) => ActionRequested?.Invoke();

    private static Visibility Visible(bool visible) => visible ? Visibility.Visible : Visibility.Collapsed;
}
