using Ixdalor.Core.Subscription;
using Ixdalor.GraphQL;

namespace Ixdalor.Tests.Auth;

public class SubscriptionSurfaceTests
{
    private static readonly DateTimeOffset Now = new(2026, 3, 1, 12, 0, 0, TimeSpan.Zero);

    private static SubscriptionMembership Member(
        bool works = true, bool revoked = false, bool acked = false, SubscriptionStatus? status = SubscriptionStatus.Active,
        SubscriptionProductType? product = SubscriptionProductType.Workspace, long? trialEnd = null) =>
        new("id", "Studio", revoked, acked, works, null, status, trialEnd, product);

    private static SubscriptionSurface Surface(params SubscriptionMembership[] members) =>
        new SubscriptionSnapshot(new HashSet<FeatureEntitlement>(), members).Surface(Now);

    [Fact]
    public void With_no_working_licence_the_app_is_blocked_for_the_first_reason_that_explains_it()
    {
        Assert.Equal(SubscriptionBlockReason.Generic, Surface().BlockReason);
        Assert.Equal(SubscriptionBlockReason.Revoked,
            Surface(Member(works: false, revoked: true), Member(works: false, status: SubscriptionStatus.Unpaid)).BlockReason);
        Assert.Equal(SubscriptionBlockReason.PaymentFailed, Surface(Member(works: false, status: SubscriptionStatus.Unpaid)).BlockReason);
        Assert.Equal(SubscriptionBlockReason.TrialEnded,
            Surface(Member(works: false, status: SubscriptionStatus.Canceled, product: SubscriptionProductType.Trial)).BlockReason);
        Assert.All([Surface(), Surface(Member(works: false, revoked: true, acked: true))],
            surface => Assert.Equal(SubscriptionSurfaceKind.Block, surface.Kind));
    }

    [Fact]
    public void A_working_licence_shows_a_notice_or_the_trial_countdown_and_never_blocks()
    {
        Assert.Equal(SubscriptionSurfaceKind.RevokeNotice, Surface(Member(), Member(works: false, revoked: true)).Kind);
        Assert.Equal(SubscriptionSurfaceKind.None, Surface(Member(), Member(works: false, revoked: true, acked: true)).Kind);
        Assert.Equal(SubscriptionSurfaceKind.PaymentFailedNotice, Surface(Member(status: SubscriptionStatus.PastDue)).Kind);

        var trial = Surface(Member(status: SubscriptionStatus.Trialing, product: SubscriptionProductType.Trial,
            trialEnd: Now.AddDays(3).AddHours(5).ToUnixTimeSeconds()));
        Assert.Equal((SubscriptionSurfaceKind.TrialBanner, 3), (trial.Kind, trial.TrialDaysRemaining));
        // A paid licence beside the trial: no countdown.
        Assert.Equal(SubscriptionSurfaceKind.None, Surface(Member(),
            Member(status: SubscriptionStatus.Trialing, trialEnd: Now.AddDays(3).ToUnixTimeSeconds())).Kind);
    }
}
