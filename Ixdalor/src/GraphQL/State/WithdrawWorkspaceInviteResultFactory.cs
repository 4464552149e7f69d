using System.CodeDom.Compiler;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class WithdrawWorkspaceInviteResultFactory : global::StrawberryShake.IOperationResultDataFactory<WithdrawWorkspaceInviteResult>
    {
        public WithdrawWorkspaceInviteResultFactory()
        {
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType { get; } = typeof(IWithdrawWorkspaceInviteResult);

        public WithdrawWorkspaceInviteResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is WithdrawWorkspaceInviteResultInfo resultInfo)
            {
                return new WithdrawWorkspaceInviteResult(MapNonNullableIWithdrawWorkspaceInvite_Workspaces(resultInfo.Workspaces));
            }
            else
            {
                throw new global::System.ArgumentException("WithdrawWorkspaceInviteResultInfo expected.");
            }
        }

        private global::Ixdalor.GraphQL.IWithdrawWorkspaceInvite_Workspaces MapNonNullableIWithdrawWorkspaceInvite_Workspaces(global::Ixdalor.GraphQL.State.WorkspaceMutationsData data)
        {
            global::Ixdalor.GraphQL.IWithdrawWorkspaceInvite_Workspaces return_value = default!;
            if (data.__typename.Equals("WorkspaceMutations", global::System.StringComparison.Ordinal))
            {
                bool? __revokePendingWorkspaceInvite = data.RevokePendingWorkspaceInvite;

                if (__revokePendingWorkspaceInvite == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                return_value = new global::Ixdalor.GraphQL.State.WithdrawWorkspaceInvite_Workspaces_WorkspaceMutations(__revokePendingWorkspaceInvite.GetValueOrDefault());
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return return_value;
        }

        object global::StrawberryShake.IOperationResultDataFactory.Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }
}
