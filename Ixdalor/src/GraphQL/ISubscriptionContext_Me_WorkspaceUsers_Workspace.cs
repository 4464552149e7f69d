namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Only the display name is selected.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISubscriptionContext_Me_WorkspaceUsers_Workspace
    {
        /// <summary>
        /// Display name shown to users for their workspace.
        /// </summary>
        string DisplayName { get; }
    }
}
