namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Turns an agent-local path into an entry, together with its owning agent.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IResolveEntryQuery : global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// path is local to the given agent, so the same path under another agentId resolves to a
        /// different entry.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IResolveEntryResult>> ExecuteAsync(global::System.Guid agentId, string path, global::System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Watch mirrors ExecuteAsync with a strategy in place of the token.
        /// </summary>
        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IResolveEntryResult>> Watch(global::System.Guid agentId, string path, global::StrawberryShake.ExecutionStrategy? strategy = default);
        new global::Ixdalor.GraphQL.IResolveEntryQuery With(global::System.Action<global::StrawberryShake.OperationRequest> configure);
        new global::Ixdalor.GraphQL.IResolveEntryQuery WithRequestUri(global::System.Uri requestUri);
        new global::Ixdalor.GraphQL.IResolveEntryQuery WithHttpClient(global::System.Net.Http.HttpClient httpClient);
    }
}
