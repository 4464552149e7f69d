namespace Ixdalor.Core.Subscription;

/// <summary>
/// What the subscription puts on screen: the banner or block kind, the trial's days left for the
/// trial banner, and why a block is up. <see cref="None"/> shows nothing.
/// </summary>
public sealed record SubscriptionSurface(
    SubscriptionSurfaceKind Kind,
    int TrialDaysRemaining = 0,
    SubscriptionBlockReason BlockReason = SubscriptionBlockReason.Generic)
{
    public static SubscriptionSurface None { get; } = new(SubscriptionSurfaceKind.None);
}
