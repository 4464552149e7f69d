namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateTransferJob_Jobs_Create2
{
    System.Guid Id { get; }

    Ixdalor.GraphQL.ICreateTransferJob_Jobs_Create2_State State { get; }
}
