namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Pool counts after the unassign; Unassigned should rise by one.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IUnassignLicense_Licenses_Unassign
    {
        /// <summary>
        /// Total seats in the workspace's license pool (assigned + unassigned).
        /// </summary>
        int Quantity { get; }

        /// <summary>
        /// Seats currently held by an active user in this workspace.
        /// </summary>
        int Assigned { get; }

        /// <summary>
        /// Seats reserved by an unanswered invite — these count against quantity
        /// so a workspace can't over-invite past its purchased limit.
        /// </summary>
        int Invited { get; }

        /// <summary>
        /// Seats freed by removed users or cancelled invites, available to assign.
        /// </summary>
        int Unassigned { get; }
    }
}
