namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICompleteCardSetup_Billing
{
    Ixdalor.GraphQL.State.ICompleteCardSetup_Billing_CompleteCardSetup CompleteCardSetup { get; }
}
