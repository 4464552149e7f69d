using Ixdalor.Core;
using Ixdalor.Core.Subscription;
using Ixdalor.Features.Billing;
using Ixdalor.Features.Billing.Core;
using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Billing;

/// <summary>
/// The browser's card form comes home as <c>ixdalor://billing/card?…</c>: the link routes to
/// the billing section once, and the workspace that opened the form completes it with the server.
/// </summary>
[Collection("LocalApi")]
public class CardSetupReturnTests(LocalApi api)
{
    private const string WorkspaceId = "8a3c1f00-0000-4000-8000-000000000011";

    private static BillingViewModel Billing(WorkspaceBillingStore store)
    {
        store.BeginCardSetup(new PendingCardSetup(WorkspaceId, new Uri("https://checkout.example/c/cs_1"), null));
        var subscription = new SubscriptionManager(new AuthManager(new HelperClient(FakeHelper.NewPipeName())));
        return new BillingViewModel(store, subscription, () => 0);
    }

    private static CardSetupReturn Routed(string link)
    {
        var destination = Assert.IsType<DeepLink.Destination.CardSetup>(
            DeepLink.Parse(new Uri(link), "ixdalor", "app.example"));
        UpgradeRouter.ReturnFromCardSetup(destination.Outcome);
        var claimed = UpgradeRouter.ClaimCardSetupReturn();
        Assert.Null(UpgradeRouter.ClaimCardSetupReturn());
        return claimed!;
    }

    [Fact]
    public async Task A_finished_card_form_is_completed_for_the_workspace_that_opened_it()
    {
        api.Answer = request => request.OperationName switch
        {
            "CompleteCardSetup" => """
                {"data":{"billing":{"__typename":"BillingMutations","completeCardSetup":{"__typename":"PaymentMethod","id":"pm_9",
                  "card":{"__typename":"CardDetails","brand":"visa","last4":"4242","expMonth":12,"expYear":2099}}}}}
                """,
            "WorkspacePaymentSummary" => $$$"""
                {"data":{"workspace":{"__typename":"Workspace","id":"{{{WorkspaceId}}}","stripeCustomer":{"__typename":"Customer",
                  "id":"cus_1","defaultPaymentMethodId":"pm_9","email":"ada@example.com","name":"Ada",
                  "paymentMethods":[{"__typename":"PaymentMethod","id":"pm_9","card":{"__typename":"CardDetails","brand":"visa","last4":"4242","expMonth":12,"expYear":2099}}]
                """ + "}}}}",
            _ => """{"data":null}""",
        };
        var store = new WorkspaceBillingStore();
        var billing = Billing(store);

        await billing.FinishCardSetupAsync(Routed("ixdalor://billing/card?session_id=cs_1"));

        var complete = Assert.Single(api.Requests, request => request.OperationName == "CompleteCardSetup"
            && request.Variables.GetProperty("sessionId").GetString() == "cs_1");
        Assert.Equal(WorkspaceId, complete.Variables.GetProperty("workspaceId").GetString());
        Assert.Null(billing.PendingCardSetup);
        Assert.Null(billing.PaymentMethodError);
        Assert.True(store.PaymentDetails[WorkspaceId].Data!.HasCardOnFile);
    }

    [Fact]
    public async Task A_cancelled_form_is_forgotten_and_an_unreadable_return_goes_nowhere()
    {
        api.Answer = _ => """{"data":null}""";
        var store = new WorkspaceBillingStore();
        var billing = Billing(store);
        var sent = api.Requests.Count;

        await billing.FinishCardSetupAsync(Routed("ixdalor://billing/card?status=cancelled"));

        Assert.Null(billing.PendingCardSetup);
        Assert.DoesNotContain(api.Requests.Skip(sent), request => request.OperationName == "CompleteCardSetup");
        Assert.Null(DeepLink.Parse(new Uri("ixdalor://billing/card?status=done"), "ixdalor", "app.example"));
    }
}
