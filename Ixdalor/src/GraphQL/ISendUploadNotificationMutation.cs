namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Emails an upload-link notification to recipients.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISendUploadNotificationMutation : global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// id is the upload link; the result is a single success flag with no per-recipient detail.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ISendUploadNotificationResult>> ExecuteAsync(System.Guid id, System.Collections.Generic.IReadOnlyList<string> emails, string message, global::System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Watch mirrors ExecuteAsync with a strategy in place of the token.
        /// </summary>
        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ISendUploadNotificationResult>> Watch(System.Guid id, System.Collections.Generic.IReadOnlyList<string> emails, string message, global::StrawberryShake.ExecutionStrategy? strategy = default);
        new global::Ixdalor.GraphQL.ISendUploadNotificationMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure);
        new global::Ixdalor.GraphQL.ISendUploadNotificationMutation WithRequestUri(global::System.Uri requestUri);
        new global::Ixdalor.GraphQL.ISendUploadNotificationMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient);
    }
}
