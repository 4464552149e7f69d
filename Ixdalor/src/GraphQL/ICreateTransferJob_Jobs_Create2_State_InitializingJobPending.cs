namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateTransferJob_Jobs_Create2_State_InitializingJobPending : Ixdalor.GraphQL.ICreateTransferJob_Jobs_Create2_State
{
    int CalculatingEntries { get; }
}
