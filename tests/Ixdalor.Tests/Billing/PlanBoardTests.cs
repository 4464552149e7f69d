using Ixdalor.Core.Subscription;
using Ixdalor.Features.Billing.Core;

namespace Ixdalor.Tests.Billing;

/// <summary>
/// What the plan board draws: which plans at which interval, in what order, and what each
/// card's button does, as the page and the change dialog resolve it.
/// </summary>
public class PlanBoardTests
{
    private static readonly BillingPrice ProMonth = Price("price_pro_month", "prod_pro", "Pro", 1500, BillingInterval.Month);
    private static readonly BillingPrice ProYear = Price("price_pro_year", "prod_pro", "Pro", 14400, BillingInterval.Year);

    private static readonly IReadOnlyList<BillingPlan> Catalog =
    [
        new("prod_studio", "Studio", SubscriptionProductType.Workspace, [],
            [Price("price_studio_month", "prod_studio", "Studio", 3000, BillingInterval.Month)]),
        new("prod_pro", "Pro", SubscriptionProductType.Workspace, ["Team licences"], [ProMonth, ProYear]),
        new("prod_free", "Free", SubscriptionProductType.Free, [], []),
    ];

    private static BillingPrice Price(string id, string productId, string name, long cents, BillingInterval interval) =>
        new(id, "usd", cents, interval, 1, productId, name, SubscriptionProductType.Workspace);

    private static BillingMembership Viewer(WorkspaceRole role) => new(
        "wu_1", role, false, false, null,
        new BillingWorkspace("ws_1", "Studio", false, false, true, null, 3, null, null));

    private static BillingPlanSection? Section(BillingMembership viewer, IReadOnlyList<BillingPlan>? catalog,
        bool catalogFailed = false) =>
        BillingPlanSection.Resolve(viewer, BillingLicenseCard.Resolve(viewer, null, DateTimeOffset.UtcNow),
            catalog, BillingInterval.Year, catalogFailed, managing: true);

    [Fact]
    public void An_admin_on_no_plan_sees_the_plans_priced_at_the_interval_cheapest_first()
    {
        var board = Assert.IsType<BillingPlanSection.Board>(Section(Viewer(WorkspaceRole.Admin), Catalog)).PlanBoard;

        Assert.True(board.OffersIntervalChoice);
        Assert.Equal(["Free", "Pro"], board.VisiblePlans.Select(plan => plan.Name));
        var free = board.CardFor(board.VisiblePlans[0]);
        var pro = board.CardFor(board.VisiblePlans[1]);
        Assert.Equal(new PlanCardEnding.Button("Choose Free", true), free.Ending);
        Assert.Null(free.Badge);
        Assert.Equal(ProYear, pro.Price);
        Assert.Contains("12.00", pro.Footnote);
        Assert.EndsWith("/ mo, billed annually", pro.Footnote);
        Assert.Equal(new PlanCardEnding.Button("Choose Pro", true), pro.Ending);
    }

    [Fact]
    public void The_current_monthly_plan_offers_the_annual_switch_and_free_cancels_it()
    {
        var board = new BillingPlanBoard(Catalog, BillingInterval.Year, "prod_pro", "", "price_pro_month",
            IsWorkspaceOnAPlan: true);

        var pro = board.CardFor(Catalog[1]);
        Assert.Equal("CURRENT PLAN", pro.Badge);
        Assert.Equal(new PlanCardEnding.Button("Switch to annual", true), pro.Ending);
        Assert.Equal(new PlanCardEnding.Button("Cancel plan", true), board.CardFor(Catalog[2]).Ending);
    }

    [Fact]
    public void Members_see_no_board_and_a_missing_or_empty_catalog_says_why()
    {
        Assert.Null(Section(Viewer(WorkspaceRole.Member), Catalog));
        Assert.Null(Section(Viewer(WorkspaceRole.Admin), null));
        Assert.IsType<BillingPlanSection.Unavailable>(Section(Viewer(WorkspaceRole.Admin), null, catalogFailed: true));
        Assert.IsType<BillingPlanSection.ArrangedWithIxdalor>(Section(Viewer(WorkspaceRole.Admin), []));
    }
}
