using Microsoft.Windows.AppLifecycle;
using Ixdalor.Core;
using Ixdalor.Core.Logging;

namespace Ixdalor.Services
{
    /// <summary>Registers the app's deep-link protocol for unpackaged installs; packaged installs get it from their manifest.</summary>
    public static class ProtocolRegistration
    {
        public static void EnsureRegistered()
        {
            // Packaged: the manifest registers the protocol.
            if (HasPackageIdentity()) return;
            try {
                string iconPath = Path.Combine(AppContext.BaseDirectory, "Assets", "Ixdalor.ico");
                // Runs on every call for unpackaged installs. The icon falls back to an empty
                // string when the file is absent.
                ActivationRegistrationManager.RegisterForProtocolActivation(
                    DeepLink.Scheme,
                    File.Exists(iconPath) ? iconPath : "",
                    DisplayName(),
                    "");
                IxdalorLog.Info("ProtocolRegistration", $"{DeepLink.Scheme}:// registered to this exe");
            }
            catch (Exception ex) {
                // Any failure is only logged, so startup continues without the protocol.
                IxdalorLog.Warn("ProtocolRegistration", $"{DeepLink.Scheme}:// registration failed: {ex.Message}"); // no-logs-ok: best-effort — deep links just stay unregistered
            }
        }

        /// <summary>Display name with the environment as suffix; no suffix for prod.</summary>
        private static string DisplayName()
        {
            string? env = HelperIdentifier.ResolveEnv();
            // Null, empty and "prod" all give the plain name. Other values are appended as given,
            // so "qa" gives "Ixdalorqa".
            return env switch { null or "" or "prod" => "Ixdalor", "dev" => "IxdalorDev", "local" => "IxdalorLocal", _ => "Ixdalor" + env };
        }

        // Package.Current throws when the process has no package identity.
        private static bool HasPackageIdentity()
        {
            // Reading Id is what forces the throw for unpackaged processes.
            try { _ = Windows.ApplicationModel.Package.Current.Id; return true; }
            catch { return false; }
        }
    }
}
