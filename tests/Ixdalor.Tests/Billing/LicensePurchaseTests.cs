using Ixdalor.Core.Subscription;
using Ixdalor.Features.Billing;
using Ixdalor.Features.Billing.Core;
using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Billing;

/// <summary>
/// Buying a licence: the confirmation prices it with the server, reprices it with a code the
/// server knows, and sends the purchase only once confirmed on that quote with a card to take it.
/// </summary>
[Collection("LocalApi")]
public class LicensePurchaseTests(LocalApi api)
{
    private const string WorkspaceId = "8a3c1f00-0000-4000-8000-000000000001";
    private const string WorkspaceUserId = "8a3c1f00-0000-4000-8000-000000000002";

    private static readonly BillingPrice Pro = new("price_pro_month", "usd", 1500, BillingInterval.Month, 1,
        "prod_pro", "Pro", SubscriptionProductType.Workspace);

    private static string Money(long cents) => $$"""{"__typename":"Money","amountCents":{{cents}},"currency":"usd"}""";

    private static string Answer(LocalApi.Request request, bool hasCard) => request.OperationName switch
    {
        "WorkspacePaymentSummary" => $$"""
            {"data":{"workspace":{"__typename":"Workspace","id":"{{WorkspaceId}}","stripeCustomer":{"__typename":"Customer",
              "id":"cus_1","defaultPaymentMethodId":"pm_1","email":"ada@example.com","name":"Ada",
              "paymentMethods":
            """ + (hasCard ? """[{"__typename":"PaymentMethod","id":"pm_1","card":{"__typename":"CardDetails","brand":"visa","last4":"4242","expMonth":12,"expYear":2099}}]""" : "[]") + "}}}}",
        "BillingDiscountCode" => """{"data":{"billing":{"__typename":"BillingQuery","discount":"""
            + (request.Variables.GetProperty("code").GetString() == "SAVE20" ? Discount : "null") + "}}}",
        "BillingChargePreview" => Preview(request.Variables.GetProperty("intent").GetProperty("purchaseLicenses")
            .TryGetProperty("discountCode", out var code) && code.GetString() == "SAVE20"),
        "PurchaseLicenses" => """
            {"data":{"licenses":{"__typename":"LicenseMutations","purchase":{"__typename":"LicensePool","quantity":1,"assigned":0,"invited":0,"unassigned":1}}}}
            """,
        _ => """{"data":null}""",
    };

    private const string Discount = """
        {"__typename":"Discount","code":"SAVE20","percentOff":20,"amountOff":null,"duration":"FOREVER","durationInMonths":null,"startedAt":null,"endsAt":null}
        """;

    private static string Preview(bool discounted) => $$"""
        {"data":{"billing":{"__typename":"BillingQuery","preview":{"__typename":"ChargePreview",
          "dueToday":{{Money(discounted ? 1200 : 1500)}},"prorationCredit":{{Money(0)}},
          "discount":{{(discounted ? Discount : "null")}},"nextChargeAmount":{{Money(discounted ? 1200 : 1500)}},
          "nextChargeAt":"2027-01-13T00:00:00Z","trialEndsAt":null,"lines":[],"prorationDate":"2026-12-13T00:00:00Z"
        """ + "}}}}";

    private static BillingConfirmationViewModel Confirmation(List<BillingConfirmationViewModel.Outcome> settled) => new(
        new BillingChange.BuyLicense(Pro), WorkspaceId, WorkspaceUserId, new WorkspaceBillingStore(),
        new BillingConfirmationViewModel.CardSetupHandle(() => Task.CompletedTask, () => null, () => false),
        outcome => { settled.Add(outcome); return Task.CompletedTask; });

    [Fact]
    public async Task A_licence_is_bought_at_the_servers_discounted_quote_once_confirmed()
    {
        api.Answer = request => Answer(request, hasCard: true);
        var settled = new List<BillingConfirmationViewModel.Outcome>();
        var confirmation = Confirmation(settled);
        var sent = api.Requests.Count;

        await confirmation.OpenAsync();
        Assert.Equal(1500, confirmation.Quote!.DueTodayCents);
        Assert.True(confirmation.CanCommit);

        confirmation.DiscountCode = " SAVE20 ";
        await confirmation.ApplyDiscountCodeAsync();

        Assert.Equal("SAVE20", confirmation.AppliedCode);
        Assert.Equal(1200, confirmation.Quote!.DueTodayCents);
        Assert.Equal("20% off every invoice", confirmation.DiscountSummary);
        Assert.DoesNotContain(api.Requests.Skip(sent), request => request.OperationName == "PurchaseLicenses");

        await confirmation.CommitAsync();

        var purchase = api.Last;
        Assert.Equal("PurchaseLicenses", purchase.OperationName);
        var intent = purchase.Variables.GetProperty("intent");
        Assert.Equal("price_pro_month", intent.GetProperty("priceId").GetString());
        Assert.Equal("SAVE20", intent.GetProperty("discountCode").GetString());
        Assert.False(string.IsNullOrEmpty(purchase.Variables.GetProperty("idempotencyKey").GetString()));
        Assert.Equal([BillingConfirmationViewModel.Outcome.Committed], settled);
    }

    [Fact]
    public async Task Without_a_card_or_with_an_unknown_code_nothing_is_charged()
    {
        api.Answer = request => Answer(request, hasCard: false);
        var settled = new List<BillingConfirmationViewModel.Outcome>();
        var confirmation = Confirmation(settled);
        var sent = api.Requests.Count;

        await confirmation.OpenAsync();
        confirmation.DiscountCode = "NOPE";
        await confirmation.ApplyDiscountCodeAsync();

        Assert.Equal("We couldn't find that code.", confirmation.CodeFailure);
        Assert.Null(confirmation.AppliedCode);
        Assert.True(confirmation.NeedsCard);
        Assert.False(confirmation.CanCommit);

        await confirmation.CommitAsync();

        Assert.DoesNotContain(api.Requests.Skip(sent), request => request.OperationName == "PurchaseLicenses");
        Assert.Empty(settled);
    }
}
