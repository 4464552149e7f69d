namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Sets or clears a comment's resolved flag.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISetCommentResolvedMutation : global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// viewingSri gives the entry being viewed, and resolved is the new flag value.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ISetCommentResolvedResult>> ExecuteAsync(System.Guid id, bool resolved, string viewingSri, global::System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Watch mirrors ExecuteAsync with a strategy in place of the token.
        /// </summary>
        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ISetCommentResolvedResult>> Watch(System.Guid id, bool resolved, string viewingSri, global::StrawberryShake.ExecutionStrategy? strategy = default);
        new global::Ixdalor.GraphQL.ISetCommentResolvedMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure);
        new global::Ixdalor.GraphQL.ISetCommentResolvedMutation WithRequestUri(global::System.Uri requestUri);
        new global::Ixdalor.GraphQL.ISetCommentResolvedMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient);
    }
}
