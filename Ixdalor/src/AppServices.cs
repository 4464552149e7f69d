using Ixdalor.Features.Comments;
using Ixdalor.Features.RecentLinks;
using Ixdalor.Features.Sidebar;
using Ixdalor.Features.Transfers;
using Ixdalor.Features.UploadLinks;
using Ixdalor.Services;

namespace Ixdalor;

// Shared services instantiated once at startup. The helper AgentService streams live over their
// lifetime; Auth/User/Subscription are app-scoped (single session).
public sealed class AppServices
{
    /// <summary>
    /// These are set once with init and never replaced, so every window sees the same instances for
    /// the whole app session.
    /// </summary>
    public required HelperManager Helper { get; init; }
    public required LegacyAgentMigrator Migrator { get; init; }
    public required AuthManager Auth { get; init; }
    public required UserManager User { get; init; }
    public required SubscriptionManager Subscription { get; init; }

    /// <summary>Workspace (my-agents) billing subscription detail — the plan headline and the
    /// activity page's payment-method rows. Not part of SubscriptionManager: that one powers the
    /// feature gates and loads for any signed-in user, while this read is workspace-gated and
    /// UI-only.</summary>
    public required WorkspaceBillingStore Billing { get; init; }

    // App-scoped: long-lived across the connection/re-seed cycle, so the reveal cache and
    // in-flight controls survive a helper restart.
    public required TransferRouter TransferRouter { get; init; }

    /// <summary>Live local verdicts (spec tiers 2–3). Owned by TransferRouter.</summary>
    public required TransferStore TransferStore { get; init; }

    /// <summary>Orphan awareness for the ▲ tray badge — see its header for the clear rule.</summary>
    public required InFlightTransfersStore InFlight { get; init; }

    /// <summary>Cross-window comment state for every preview surface: one cache per node honoring
    /// the state spec's invariants, one forced-fresh network read per (connection, sri), and
    /// one local post connected to every open thread wherever it was started.</summary>
    public required CommentsService Comments { get; init; }

    /// <summary>Device connection workspace-validity, app-global one tick behind the peers poll
    /// the agent already runs — every window observes it, not just the Devices
    /// page that happens to be open.</summary>
    public required DeviceConnectionMonitor DeviceConnections { get; init; }

    /// <summary>App-wide "Recents" memory (display prefs by loose flags; never a data cache) that
    /// pre-seeds each window's ShellViewModel on the new-window menu path. Read via
    /// <see cref="ShellViewModel.SeedFromRecent"/> so ViewMode/LinksOnly/InlinePreview stay
    /// privately owned; Sort/Sidebar apply via each window's own settings path. Eligibility is
    /// beta-gated (see the type's header); the store no-ops while it's ungated.</summary>
    public required RecentLinksStore RecentLinks { get; init; }

    /// <summary>App-wide memory of unseen transfer / comment / new-member link activity, persisted
    /// to the settings file as soon as anything is recorded — ahead of any download or upload
    /// starting. Every window marks its own item viewed the moment it shows it there
    /// (<see cref="LinkMemoryCoordinator"/>), so the badges clear window-to-window.
    /// Never pruned on startup: link history is meant to persist until the user acts.</summary>
    public required UnseenLinkActivityStore UnseenLinks { get; init; }
}
