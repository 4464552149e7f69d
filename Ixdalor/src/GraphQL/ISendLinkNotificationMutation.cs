namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Emails a share link to a list of recipients with an optional message.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISendLinkNotificationMutation : global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// id is the share link; the result lists the addresses actually emailed, which may be
        /// fewer than the input.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ISendLinkNotificationResult>> ExecuteAsync(System.Guid id, System.Collections.Generic.IReadOnlyList<string> emails, string message, global::System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Watch mirrors ExecuteAsync with a strategy in place of the token.
        /// </summary>
        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ISendLinkNotificationResult>> Watch(System.Guid id, System.Collections.Generic.IReadOnlyList<string> emails, string message, global::StrawberryShake.ExecutionStrategy? strategy = default);
        new global::Ixdalor.GraphQL.ISendLinkNotificationMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure);
        new global::Ixdalor.GraphQL.ISendLinkNotificationMutation WithRequestUri(global::System.Uri requestUri);
        new global::Ixdalor.GraphQL.ISendLinkNotificationMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient);
    }
}
