namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICancelSubscriptionResult
{
    Ixdalor.GraphQL.ICancelSubscription_Billing Billing { get; }
}
