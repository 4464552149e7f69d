namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICancelSubscription_Billing
{
    Ixdalor.GraphQL.ICancelSubscription_Billing_CancelSubscription CancelSubscription { get; }
}
