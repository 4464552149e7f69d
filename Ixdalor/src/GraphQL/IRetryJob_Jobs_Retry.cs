namespace Ixdalor.GraphQL
{
    /// <summary>
    /// The job's id and its status after the retry was accepted.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IRetryJob_Jobs_Retry
    {
        System.Guid Id { get; }

        global::Ixdalor.GraphQL.JobStatus Status { get; }
    }
}
