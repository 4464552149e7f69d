namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateTransferJob_Jobs_Create2_State_TransferLimit
{
    long JobSize { get; }

    long Quota { get; }
}
