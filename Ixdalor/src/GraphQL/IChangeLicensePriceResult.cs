namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IChangeLicensePriceResult
{
    Ixdalor.GraphQL.IChangeLicensePrice_Licenses Licenses { get; }
}
