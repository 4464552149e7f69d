using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Ixdalor;

/// <summary>
/// The sign-in screen: log in or sign up in the browser, or with a code where the build offers it.
/// While a browser sign-in runs it offers to open the browser again or to cancel.
/// </summary>
public sealed partial class LoginView : UserControl
{
    public event Action? LoginRequested;
    public event Action? SignupRequested;
    public event Action? LoginWithCodeRequested;
    public event Action? ReopenRequested;
    public event Action? CancelRequested;

    public LoginView()
    {
        InitializeComponent();
    }

    /// <summary>Shows the last failure, if any, and either the sign-in buttons or the waiting state.</summary>
    public void Update(string? failure, bool loggingIn, bool codeLoginAvailable)
    {
        FailureText.Text = failure ?? "";
        FailureText.Visibility = Visible(!string.IsNullOrEmpty(failure));
        SignedOutPanel.Visibility = Visible(!loggingIn);
        LoggingInPanel.Visibility = Visible(loggingIn);
        LoginWithCodeButton.Visibility = Visible(codeLoginAvailable);
    }

    private void OnLoginClicked(object sender, RoutedEventArgs e) => LoginRequested?.Invoke();

    private void OnSignupClicked(object sender, RoutedEventArgs e) => SignupRequested?.Invoke();

    private void OnLoginWithCodeClicked(object sender, RoutedEventArgs e) => LoginWithCodeRequested?.Invoke();

    private void OnReopenClicked(object sender, RoutedEventArgs e) => ReopenRequested?.Invoke();

    private void OnCancelClicked(object sender, RoutedEventArgs e) => CancelRequested?.Invoke();

    private static Visibility Visible(bool visible) => visible ? Visibility.Visible : Visibility.Collapsed;
}
