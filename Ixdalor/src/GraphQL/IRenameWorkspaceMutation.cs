namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Changes a workspace's display name.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IRenameWorkspaceMutation : global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// workspaceId selects the workspace to rename; displayName is the new label shown to
        /// users.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IRenameWorkspaceResult>> ExecuteAsync(global::System.Guid workspaceId, string displayName, global::System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Watch mirrors ExecuteAsync with a strategy in place of the token.
        /// </summary>
        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IRenameWorkspaceResult>> Watch(global::System.Guid workspaceId, string displayName, global::StrawberryShake.ExecutionStrategy? strategy = default);
        new global::Ixdalor.GraphQL.IRenameWorkspaceMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure);
        new global::Ixdalor.GraphQL.IRenameWorkspaceMutation WithRequestUri(global::System.Uri requestUri);
        new global::Ixdalor.GraphQL.IRenameWorkspaceMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient);
    }
}
