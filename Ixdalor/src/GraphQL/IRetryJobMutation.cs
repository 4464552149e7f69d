namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Re-runs a transfer job by its id.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IRetryJobMutation : global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// id is the job's Guid and the result carries that job's new status.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IRetryJobResult>> ExecuteAsync(System.Guid id, global::System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Watch mirrors ExecuteAsync with a strategy in place of the token.
        /// </summary>
        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IRetryJobResult>> Watch(System.Guid id, global::StrawberryShake.ExecutionStrategy? strategy = default);
        new global::Ixdalor.GraphQL.IRetryJobMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure);
        new global::Ixdalor.GraphQL.IRetryJobMutation WithRequestUri(global::System.Uri requestUri);
        new global::Ixdalor.GraphQL.IRetryJobMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient);
    }
}
