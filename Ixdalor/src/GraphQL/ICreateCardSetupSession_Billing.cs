namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateCardSetupSession_Billing
{
    Ixdalor.GraphQL.ICreateCardSetupSession_Billing_CreateCardSetupSession CreateCardSetupSession { get; }
}
