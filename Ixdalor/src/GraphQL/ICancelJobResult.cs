namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICancelJobResult
{
    Ixdalor.GraphQL.ICancelJob_Jobs Jobs { get; }
}
