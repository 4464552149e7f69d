namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Releases seats in bulk; the idempotency key lets a retried call be recognised rather than
    /// applied twice.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IReleaseLicensesMutation : global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// Reuse the same idempotencyKey when retrying after a timeout, so a release that already
        /// succeeded is not repeated.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IReleaseLicensesResult>> ExecuteAsync(global::System.Guid workspaceId, global::Ixdalor.GraphQL.ReleaseLicensesIntent intent, string idempotencyKey, global::System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Watch takes the same variables as ExecuteAsync; strategy picks how the cache and the
        /// network are combined.
        /// </summary>
        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IReleaseLicensesResult>> Watch(global::System.Guid workspaceId, global::Ixdalor.GraphQL.ReleaseLicensesIntent intent, string idempotencyKey, global::StrawberryShake.ExecutionStrategy? strategy = default);
        /// <summary>
        /// With, WithRequestUri and WithHttpClient return this operation type, so calls can be
        /// chained.
        /// </summary>
        new global::Ixdalor.GraphQL.IReleaseLicensesMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure);
        new global::Ixdalor.GraphQL.IReleaseLicensesMutation WithRequestUri(global::System.Uri requestUri);
        new global::Ixdalor.GraphQL.IReleaseLicensesMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient);
    }
}
