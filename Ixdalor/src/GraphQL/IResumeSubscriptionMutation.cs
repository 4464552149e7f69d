namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Undoes a pending end-of-period cancellation.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IResumeSubscriptionMutation : global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// The idempotency key guards against a double apply when the call is retried.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IResumeSubscriptionResult>> ExecuteAsync(global::System.Guid workspaceId, string idempotencyKey, global::System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Watch mirrors ExecuteAsync with a strategy in place of the token.
        /// </summary>
        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IResumeSubscriptionResult>> Watch(global::System.Guid workspaceId, string idempotencyKey, global::StrawberryShake.ExecutionStrategy? strategy = default);
        new global::Ixdalor.GraphQL.IResumeSubscriptionMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure);
        new global::Ixdalor.GraphQL.IResumeSubscriptionMutation WithRequestUri(global::System.Uri requestUri);
        new global::Ixdalor.GraphQL.IResumeSubscriptionMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient);
    }
}
