namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Replaces the billing contact name and email stored with Stripe.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IUpdateBillingContactMutation : global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// workspaceId selects the billing customer; name and email both replace the current
        /// values.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUpdateBillingContactResult>> ExecuteAsync(System.Guid workspaceId, string name, string email, global::System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Watch mirrors ExecuteAsync with a strategy in place of the token.
        /// </summary>
        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUpdateBillingContactResult>> Watch(System.Guid workspaceId, string name, string email, global::StrawberryShake.ExecutionStrategy? strategy = default);
        /// <summary>
        /// The fluent configurators return this operation type so calls can be chained.
        /// </summary>
        new global::Ixdalor.GraphQL.IUpdateBillingContactMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure);
        new global::Ixdalor.GraphQL.IUpdateBillingContactMutation WithRequestUri(global::System.Uri requestUri);
        new global::Ixdalor.GraphQL.IUpdateBillingContactMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient);
    }
}
