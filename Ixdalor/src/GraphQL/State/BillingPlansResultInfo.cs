using StrawberryShake;

namespace Ixdalor.GraphQL.State
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingPlansResultInfo : IOperationResultDataInfo
    {
        public BillingPlansResultInfo(WorkspaceData workspace)
        {
            Workspace = workspace;
        }

        public WorkspaceData Workspace { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0ul;

        public IOperationResultDataInfo WithVersion(ulong version)
        {
            return new global::Ixdalor.GraphQL.State.BillingPlansResultInfo(Workspace);
        }
    }
}
