namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateTransferJob_Jobs_Create2_State_Job : Ixdalor.GraphQL.ICreateTransferJob_Jobs_Create2_State
{
    System.Guid Id { get; }

    Ixdalor.GraphQL.JobStatus Status { get; }

    long TotalSizeBytes { get; }

    Ixdalor.GraphQL.ICreateTransferJob_Jobs_Create2_State_Progress Progress { get; }
}
