namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICancelJob_Jobs_Cancel
{
    System.Guid Id { get; }

    Ixdalor.GraphQL.JobStatus Status { get; }
}
