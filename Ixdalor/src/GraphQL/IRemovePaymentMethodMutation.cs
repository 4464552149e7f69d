namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Detaches a card; refusal for an in-use default card comes back as an error in the result.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IRemovePaymentMethodMutation : global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// workspaceId scopes the call to one workspace; paymentMethodId is the Stripe id of the
        /// card to detach.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IRemovePaymentMethodResult>> ExecuteAsync(global::System.Guid workspaceId, string paymentMethodId, global::System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Watch takes the same variables as ExecuteAsync, with a cache strategy in place of the
        /// token.
        /// </summary>
        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IRemovePaymentMethodResult>> Watch(global::System.Guid workspaceId, string paymentMethodId, global::StrawberryShake.ExecutionStrategy? strategy = default);
        new global::Ixdalor.GraphQL.IRemovePaymentMethodMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure);
        new global::Ixdalor.GraphQL.IRemovePaymentMethodMutation WithRequestUri(global::System.Uri requestUri);
        new global::Ixdalor.GraphQL.IRemovePaymentMethodMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient);
    }
}
