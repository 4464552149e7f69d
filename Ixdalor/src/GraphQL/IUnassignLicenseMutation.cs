namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Removes one seat, identified by its assignment id.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IUnassignLicenseMutation : global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// assignmentId identifies the seat assignment, not the user; it has no idempotency key,
        /// unlike ReleaseLicenses.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUnassignLicenseResult>> ExecuteAsync(System.Guid assignmentId, global::System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Watch mirrors ExecuteAsync with a strategy in place of the token.
        /// </summary>
        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUnassignLicenseResult>> Watch(System.Guid assignmentId, global::StrawberryShake.ExecutionStrategy? strategy = default);
        new global::Ixdalor.GraphQL.IUnassignLicenseMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure);
        new global::Ixdalor.GraphQL.IUnassignLicenseMutation WithRequestUri(global::System.Uri requestUri);
        new global::Ixdalor.GraphQL.IUnassignLicenseMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient);
    }
}
