using Ixdalor.GraphQL;

namespace Ixdalor.Core.Subscription;

/// <summary>
/// One load of the signed-in user's subscription: the features the server grants and a row per
/// workspace membership. Everything the app shows about the subscription is read from here, and a
/// feature counts only when the server listed it.
/// </summary>
public sealed record SubscriptionSnapshot(
    IReadOnlySet<FeatureEntitlement> Entitlements,
    IReadOnlyList<SubscriptionMembership> Memberships)
{
    private const long SecondsPerDay = 86_400;

    public static SubscriptionSnapshot From(ISubscriptionContext_Me me) => new(
        me.Entitlements.Select(entitlement => entitlement.Feature).ToHashSet(),
        me.WorkspaceUsers.Select(user => new SubscriptionMembership(
                user.Id.ToString(),
                user.Workspace.DisplayName,
                IsUnsubscribed: user.UnsubscribedAt is not null,
                DidAcknowledgeUnsubscribe: user.UserAckUnsubscribedAt is not null,
                user.LicenseWorks,
                user.LicenseWorksUntil,
                user.Subscription is { } subscription ? SubscriptionWireMapping.Status(subscription.Status) : null,
                user.Subscription?.TrialEnd,
                user.Price?.Product?.Metadata is { } metadata ? SubscriptionWireMapping.Tier(metadata.ProductType) : null))
            .ToList());

    /// <summary>
    /// Whole days from <paramref name="now"/> to the trial end, rounded down: a trial ending later
    /// today has 0 left, one already over a negative count.
    /// </summary>
    public static int DaysRemaining(long trialEndUnixSeconds, DateTimeOffset now) =>
        (int)Math.Floor((trialEndUnixSeconds - now.ToUnixTimeSeconds()) / (double)SecondsPerDay);

    /// <summary>A revocation the user has not acknowledged yet.</summary>
    public SubscriptionMembership? Revoked =>
        Memberships.FirstOrDefault(m => m.IsUnsubscribed && !m.DidAcknowledgeUnsubscribe);

    public SubscriptionMembership? PaymentFailed => Memberships.FirstOrDefault(m => m.HasPaymentFailure);

    /// <summary>Every licence that works is a trial.</summary>
    public bool IsOnTrial => Working.Any() && Working.All(IsTrial);

    /// <summary>Every licence that works is the free product.</summary>
    public bool IsFreeTier => Working.Any() && Working.All(m => m.ProductType == SubscriptionProductType.Free);

    /// <summary>
    /// With no working licence the app is blocked, for the first reason that explains it; with one,
    /// an unacknowledged revocation, then a failed payment, then a running trial takes the banner.
    /// </summary>
    public SubscriptionSurface Surface(DateTimeOffset now)
    {
        if (!Working.Any())
        {
            var reason = Revoked is not null ? SubscriptionBlockReason.Revoked
                : PaymentFailed is not null ? SubscriptionBlockReason.PaymentFailed
                : Memberships.Any(IsTrial) ? SubscriptionBlockReason.TrialEnded
                : SubscriptionBlockReason.Generic;
            return new SubscriptionSurface(SubscriptionSurfaceKind.Block, BlockReason: reason);
        }

        if (Revoked is not null) return new SubscriptionSurface(SubscriptionSurfaceKind.RevokeNotice);
        if (PaymentFailed is not null) return new SubscriptionSurface(SubscriptionSurfaceKind.PaymentFailedNotice);
        // The trial banner counts down to the latest trial end among the working trials.
        if (IsOnTrial && Working.Max(m => m.TrialEndEpochSeconds) is { } trialEnd)
            return new SubscriptionSurface(SubscriptionSurfaceKind.TrialBanner, Math.Max(0, DaysRemaining(trialEnd, now)));
        return SubscriptionSurface.None;
    }

    private IEnumerable<SubscriptionMembership> Working => Memberships.Where(m => m.LicenseWorks);

    private static bool IsTrial(SubscriptionMembership membership) =>
        membership.ProductType == SubscriptionProductType.Trial || membership.Status == SubscriptionStatus.Trialing;
}
