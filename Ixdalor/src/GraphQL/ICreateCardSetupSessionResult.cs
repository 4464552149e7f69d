namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateCardSetupSessionResult
{
    Ixdalor.GraphQL.ICreateCardSetupSession_Billing Billing { get; }
}
