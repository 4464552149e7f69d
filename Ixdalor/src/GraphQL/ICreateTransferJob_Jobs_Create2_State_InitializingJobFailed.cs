namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateTransferJob_Jobs_Create2_State_InitializingJobFailed : Ixdalor.GraphQL.ICreateTransferJob_Jobs_Create2_State
{
    string Error { get; }

    global::System.Nullable<Ixdalor.GraphQL.JobFailureReason> Reason { get; }

    string Message { get; }

    Ixdalor.GraphQL.ICreateTransferJob_Jobs_Create2_State_TransferLimit TransferLimit { get; }
}
