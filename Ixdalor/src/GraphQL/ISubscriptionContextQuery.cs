namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Reads the caller's entitlements and per-workspace subscription state for offboarding.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISubscriptionContextQuery : global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// Takes no variables, so the result is always for the signed-in user.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ISubscriptionContextResult>> ExecuteAsync(global::System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Watch takes only a strategy.
        /// </summary>
        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ISubscriptionContextResult>> Watch(global::StrawberryShake.ExecutionStrategy? strategy = default);
        new global::Ixdalor.GraphQL.ISubscriptionContextQuery With(global::System.Action<global::StrawberryShake.OperationRequest> configure);
        new global::Ixdalor.GraphQL.ISubscriptionContextQuery WithRequestUri(global::System.Uri requestUri);
        new global::Ixdalor.GraphQL.ISubscriptionContextQuery WithHttpClient(global::System.Net.Http.HttpClient httpClient);
    }
}
