namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IChangeLicensePrice_Licenses
{
    System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.IChangeLicensePrice_Licenses_ChangePrice> ChangePrice { get; }
}
