namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICompleteCardSetup_Billing_CompleteCardSetup_Card
{
    string Brand { get; }

    string Last4 { get; }

    int ExpMonth { get; }

    int ExpYear { get; }
}
