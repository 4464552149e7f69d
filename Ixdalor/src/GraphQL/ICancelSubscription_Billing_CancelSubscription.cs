namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICancelSubscription_Billing_CancelSubscription
{
    string Id { get; }

    Ixdalor.GraphQL.SubscriptionStatusType Status { get; }

    global::System.Nullable<int> CancelAt { get; }

    bool CancelAtPeriodEnd { get; }
}
