using System.CodeDom.Compiler;
using System.Collections.Generic;
using StrawberryShake;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class WithdrawWorkspaceInviteResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public WithdrawWorkspaceInviteResultInfo(
            global::Ixdalor.GraphQL.State.WorkspaceMutationsData workspaces)
        {
            Workspaces = workspaces;
        }

        public global::Ixdalor.GraphQL.State.WorkspaceMutationsData Workspaces { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds
            => global::System.Array.Empty<EntityId>();

        /// <inheritdoc />
        public global::System.UInt64 Version { get; } = 0;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(global::System.UInt64 version)
            => new WithdrawWorkspaceInviteResultInfo(Workspaces);
    }
}
