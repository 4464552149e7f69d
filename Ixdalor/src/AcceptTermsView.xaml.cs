/*
 * Terms acceptance panel. The Sign Up button is enabled only while the agree box is checked and no
 * request is running, and the error text appears when UserManager.AcceptTermsAsync reports
 * failure. Initialize must supply the UserManager first, because clicks do nothing until it does.
 */
using Ixdalor.Services;

namespace Ixdalor;

public sealed partial class AcceptTermsView
{
    private UserManager? _user;
    private bool _isSubmitting;

    public AcceptTermsView()
    {
        InitializeComponent();
        SyncButton();
    }

    public void Initialize(UserManager user)
    {
        _user = user;
    }

    private void OnAgreeChanged(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        FailedText.Visibility = Microsoft.UI.Xaml.Visibility.Collapsed;
        SyncButton();
    }

    private async void OnSignUpClicked(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        var user = _user;
        // The user is copied to a local before the await. _isSubmitting blocks a second click
        // while the first request is still pending.
        if (user is null || _isSubmitting) return;

        _isSubmitting = true;
        FailedText.Visibility = Microsoft.UI.Xaml.Visibility.Collapsed;
        SyncButton();

        var ok = await user.AcceptTermsAsync();

        _isSubmitting = false;
        FailedText.Visibility = ok
            ? Microsoft.UI.Xaml.Visibility.Collapsed
            : Microsoft.UI.Xaml.Visibility.Visible;
        SyncButton();
    }

    private void SyncButton()
    {
        bool agreed = AgreeBox.IsChecked == true;
        SignUpButton.IsEnabled = agreed && !_isSubmitting;
        SignUpButton.Content = _isSubmitting ? "Signing Up…" : "Sign Up";
    }
}
