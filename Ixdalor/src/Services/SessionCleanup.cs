/*
 * Watches the auth manager's State notifications and, only on the step from authorized to
 * unauthorized, runs a fixed list of clearing steps over the transfer, link-activity, device and
 * billing objects it was handed. The previous authorization flag is the only state kept between
 * notifications.
 */
using System.ComponentModel;
using Ixdalor.Core.Logging;
using Ixdalor.Features.Transfers;
using Ixdalor.Features.UploadLinks;

namespace Ixdalor.Services
{
    /// <summary>Purges cached, account-scoped state when the session ends (the user goes from authorized to unauthorized).</summary>
    public sealed class SessionCleanup
    {
        private const string LogCategory = "SessionCleanup";

        private readonly TransferRouter _transferRouter;
        private readonly TransferStore _transferStore;
        private readonly InFlightTransfersStore _inFlight;
        private readonly UnseenLinkActivityStore _unseenLinks;
        private readonly DeviceConnectionMonitor _deviceConnections;
        private readonly WorkspaceBillingStore _billing;
        /// <summary>
        /// Whether the last observed State was Authorized; seeded in the constructor so that a
        /// logout right after construction still purges.
        /// </summary>
        private bool _wasAuthorized;

        public SessionCleanup(
            AuthManager auth,
            TransferRouter transferRouter,
            TransferStore transferStore,
            InFlightTransfersStore inFlight,
            UnseenLinkActivityStore unseenLinks,
            DeviceConnectionMonitor deviceConnections,
            WorkspaceBillingStore billing)
        {
            _transferRouter = transferRouter;
            _transferStore = transferStore;
            _inFlight = inFlight;
            _unseenLinks = unseenLinks;
            _deviceConnections = deviceConnections;
            _billing = billing;
            _wasAuthorized = auth.State == AuthState.Authorized;
            // The auth manager itself is not stored; this subscription is the only link to it, and
            // it is never removed.
            auth.PropertyChanged += OnAuthPropertyChanged;
        }

        private void OnAuthPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(AuthManager.State) || sender is not AuthManager auth) {
                return;
            }

            // Authorized then Unauthorized purges once and clears the flag, so a repeated
            // Unauthorized notification does nothing; any other State in between also clears the
            // flag, so reaching Unauthorized from there purges nothing.
            if (auth.State == AuthState.Unauthorized && _wasAuthorized) Purge();
            _wasAuthorized = auth.State == AuthState.Authorized;
        }

        private void Purge()
        {
            IxdalorLog.Info(LogCategory, "Running logout session cleanup.");
            // This call is not wrapped in RunSafely, so if it throws, the steps below do not run
            // and the exception reaches whoever raised PropertyChanged.
            IxdalorGraphQL.ClearStore();
            RunSafely("cancel transfer polls", _transferRouter.CancelAll);
            RunSafely("clear transfer store", _transferStore.Clear);
            RunSafely("stop in-flight badge poll", _inFlight.Stop);
            RunSafely("clear the Links activity dot", _unseenLinks.Stop);
            RunSafely("forget device connections", _deviceConnections.Clear);
            RunSafely("clear billing", _billing.Clear);
        }

        /// <summary>
        /// Each step is wrapped so that a failing store only logs a warning and the remaining steps
        /// still run.
        /// </summary>
        private static void RunSafely(string what, Action action)
        {
            try { action(); }
            catch (Exception ex) { IxdalorLog.Warn(LogCategory, $"Session cleanup step '{what}' raised: {ex.Message}"); } // no-logs-ok
        }
    }
}
