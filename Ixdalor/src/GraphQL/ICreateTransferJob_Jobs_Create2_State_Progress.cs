namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateTransferJob_Jobs_Create2_State_Progress
{
    long BytesCompleted { get; }

    long BytesTotal { get; }

    global::System.Nullable<int> EstRemainingTimeSeconds { get; }
}
