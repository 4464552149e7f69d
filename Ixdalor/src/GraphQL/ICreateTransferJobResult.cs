namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateTransferJobResult
{
    Ixdalor.GraphQL.ICreateTransferJob_Jobs Jobs { get; }
}
