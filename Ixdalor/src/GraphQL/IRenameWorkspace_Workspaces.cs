namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Workspaces namespace wrapper; Update carries the renamed workspace.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IRenameWorkspace_Workspaces
    {
        global::Ixdalor.GraphQL.State.IRenameWorkspace_Workspaces_Update Update { get; }
    }
}
