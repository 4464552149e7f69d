namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Renames a file or folder identified by SRI.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IRenameEntryMutation : global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// sri names the entry to change and newName replaces its last path segment.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IRenameEntryResult>> ExecuteAsync(string sri, string newName, global::System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Watch mirrors ExecuteAsync with a strategy in place of the token.
        /// </summary>
        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IRenameEntryResult>> Watch(string sri, string newName, global::StrawberryShake.ExecutionStrategy? strategy = default);
        new global::Ixdalor.GraphQL.IRenameEntryMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure);
        new global::Ixdalor.GraphQL.IRenameEntryMutation WithRequestUri(global::System.Uri requestUri);
        new global::Ixdalor.GraphQL.IRenameEntryMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient);
    }
}
