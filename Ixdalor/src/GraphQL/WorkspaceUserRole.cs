using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Workspace-wide roles; distinct from the per-path UserRole.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public enum WorkspaceUserRole
    {
        /// <summary>
        /// Workspace admins. The maximum number of workspace admins is 3.
        /// </summary>
        Admin,

        /// <summary>
        /// Workspace managers.
        /// </summary>
        Manager,

        /// <summary>
        /// Workspace members.
        /// </summary>
        Member,
    }
}
