using Ixdalor.Core.Logging;
using Ixdalor.Features.Billing.Core;

namespace Ixdalor.Core.Subscription;

/// <summary>
/// Routes every "upgrade" or "go to billing" to the billing section of the shell listening for it.
/// A request made while no shell listens is kept until one claims it, and a card-setup return is
/// handed out once.
/// </summary>
public static class UpgradeRouter
{
    private const string LogCategory = "UpgradeRouter";

    /// <summary>Where the request came from, for the log.</summary>
    public enum Source
    {
        UploadLinks,
        TransferNoEntitlement,
        PaymentFailed,
        EnhancedPermissions,
        AppBlock,
        TrialBanner,
        TitleBarUpgradeButton,
        RevokeNotice,
        PrivateComments,
        IxdalorConnectVfs,
    }

    private static bool s_pendingRequest;
    private static CardSetupReturn? s_cardSetupReturn;

    /// <summary>Raised to show the billing section.</summary>
    public static event Action? BillingSectionRequested;

    /// <summary>Raised after a card-setup return was stored, for a billing section already shown.</summary>
    public static event Action? CardSetupReturned;

    public static void OpenBilling(Source? source = null)
    {
        IxdalorLog.Info(LogCategory, $"billing requested from {source?.ToString() ?? "a link"}");
        if (BillingSectionRequested is { } handler)
        {
            handler();
            return;
        }

        // No shell listens yet: the first one to subscribe claims this.
        s_pendingRequest = true;
    }

    /// <summary>True once for a request made while no shell listened.</summary>
    public static bool ClaimPendingRequest()
    {
        var pending = s_pendingRequest;
        s_pendingRequest = false;
        return pending;
    }

    /// <summary>
    /// Keeps the return for the billing section, shows the section, then tells a section already
    /// shown; whichever claims it first finishes the setup.
    /// </summary>
    public static void ReturnFromCardSetup(CardSetupReturn details)
    {
        s_cardSetupReturn = details;
        OpenBilling();
        CardSetupReturned?.Invoke();
    }

    /// <summary>The stored card-setup return, once; null after it was claimed.</summary>
    public static CardSetupReturn? ClaimCardSetupReturn()
    {
        var details = s_cardSetupReturn;
        s_cardSetupReturn = null;
        return details;
    }
}
