namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Root of the rename-workspace response.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IRenameWorkspaceResult
    {
        /// <summary>
        /// Routes that mutate the multi-tenant workspace shape — creating,
        /// renaming, and other lifecycle operations on user-owned workspaces.
        /// </summary>
        global::Ixdalor.GraphQL.IRenameWorkspace_Workspaces Workspaces { get; }
    }
}
