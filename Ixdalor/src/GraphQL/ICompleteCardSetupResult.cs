namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICompleteCardSetupResult
{
    Ixdalor.GraphQL.ICompleteCardSetup_Billing Billing { get; }
}
