using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Ixdalor.Core.Components;

/// <summary>
/// A short message at the bottom of a view that hides itself after a few seconds, with an optional
/// action. A new message replaces the one showing and starts the time again.
/// </summary>
public sealed partial class IxdalorToast : UserControl
{
    private static readonly TimeSpan ShowFor = TimeSpan.FromSeconds(4);

    private DispatcherQueueTimer? _timer;
    private Action? _action;

    public IxdalorToast() => InitializeComponent();

    public void Show(string message, IxdalorToastVariant variant, string? actionTitle = null, Action? action = null)
    {
        MessageText.Text = message;
        var success = variant == IxdalorToastVariant.Success;
        VariantIcon.Glyph = success ? "\uE73E" : "\uE783";
        VariantIcon.Foreground = (Brush)Application.Current.Resources[success ? "IxdalorGreen500Brush" : "IxdalorRed400Brush"];
        _action = action;
        ActionButton.Content = actionTitle ?? "";
        ActionButton.Visibility = actionTitle is not null && action is not null ? Visibility.Visible : Visibility.Collapsed;
        Visibility = Visibility.Visible;

        _timer ??= CreateTimer();
        _timer.Stop();
        _timer.Start();
    }

    public void Hide()
    {
        _timer?.Stop();
        _action = null;
        Visibility = Visibility.Collapsed;
    }

    private DispatcherQueueTimer CreateTimer()
    {
        var timer = DispatcherQueue.CreateTimer();
        timer.Interval = ShowFor;
        timer.IsRepeating = false;
        timer.Tick += (_, _) => Hide();
        return timer;
    }

    // The action runs once and closes the toast.
    private void OnActionClicked(object sender, RoutedEventArgs e)
    {
        var action = _action;
        Hide();
        action?.Invoke();
    }
}
