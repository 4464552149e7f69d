/*
 * Lets a user waiting on email verification log out or ask for the verification email again. A
 * resend click starts a background task that moves the card through four states: Sending while the
 * request runs, then Sent or Failed, then back to Idle after a ten second pause. SetResendState
 * shows exactly one element per state, so the button is hidden, and cannot be clicked again, until
 * the card returns to Idle.
 */
using Ixdalor.Core.Logging;
using Ixdalor.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Ixdalor
{
    public sealed partial class VerifyEmailView : UserControl
    {
        private const string LogCategory = "VerifyEmailView";
        private static readonly TimeSpan ResendCooldown = TimeSpan.FromSeconds(10);

        private enum ResendState { Idle, Sending, Sent, Failed }

        public event Action LogOutRequested;

        private ResendState _resendState = ResendState.Idle;

        public VerifyEmailView()
        {
            this.InitializeComponent();
        }

        private void OnLogOutClicked(object sender, RoutedEventArgs e) => LogOutRequested?.Invoke();

        /// <summary>
        /// The task is discarded rather than awaited; PostResendAsync catches its own errors, so
        /// the task does not fault on a failed request.
        /// </summary>
        private void OnResendClicked(object sender, RoutedEventArgs e) => _ = ResendAsync();

        /// <summary>Posts the request, shows the outcome, then snaps back so the button is usable again.</summary>
        private async Task ResendAsync()
        {
            SetResendState(ResendState.Sending);
            var sent = await PostResendAsync();
            SetResendState(sent ? ResendState.Sent : ResendState.Failed);
            await Task.Delay(ResendCooldown);
            // Returns to Idle only if the state is still Sent or Failed, leaving alone anything
            // that changed it during the delay.
            if (_resendState is ResendState.Sent or ResendState.Failed)
                SetResendState(ResendState.Idle);
        }

        private static async Task<bool> PostResendAsync()
        {
            try
            {
                // Posts with no body; the response is disposed once its status has been read.
                using var response = await IxdalorHttp.Client.PostAsync(AppEnvironment.ResendVerificationUri, content: null);
                if (!response.IsSuccessStatusCode)
                {
                    IxdalorLog.Warn(LogCategory, $"Resend verification email failed: HTTP {(int)response.StatusCode}.");
                    // Any failure, whether a non-success status or an exception, becomes false, so
                    // the caller only has to show the outcome.
                    return false;
                }
                IxdalorLog.Info(LogCategory, "Resent verification email.");
                return true;
            }
            catch (Exception ex)
            {
                IxdalorLog.Error(LogCategory, "Resend verification email failed.", ex);
                return false;
            }
        }

        /// <summary>Brings the card to one state, hiding whatever belongs to the others.</summary>
        private void SetResendState(ResendState state)
        {
            _resendState = state;
            ResendButton.Visibility = Visible(state == ResendState.Idle);
            ResendSpinner.Visibility = Visible(state == ResendState.Sending);
            // Stops the spinner's animation as well as collapsing it whenever the card leaves
            // Sending.
            ResendSpinner.IsActive = state == ResendState.Sending;
            ResendSentText.Visibility = Visible(state == ResendState.Sent);
            ResendFailedText.Visibility = Visible(state == ResendState.Failed);
        }

        private static Visibility Visible(bool visible) => visible ? Visibility.Visible : Visibility.Collapsed;
    }
}
