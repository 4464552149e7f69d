namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IChangeLicensePrice_Licenses_ChangePrice
{
    int Quantity { get; }

    int Assigned { get; }

    int Invited { get; }

    int Unassigned { get; }
}
