namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateTransferJob_Jobs
{
    Ixdalor.GraphQL.ICreateTransferJob_Jobs_Create2 Create2 { get; }
}
