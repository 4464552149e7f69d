/*
 * Maps the stored data of a rename-workspace mutation response to the typed RenameWorkspaceResult.
 * Create checks for a RenameWorkspaceResultInfo and unwraps its WorkspaceMutationsData container
 * to the Update field. It then copies the updated workspace's fields into the result. Each level
 * compares __typename ordinally, and an unknown name throws NotSupportedException. Missing
 * required fields throw ArgumentNullException, while LogoUrl and Subdomain may be null. The
 * snapshot argument is unused.
 */
using System;
using System.Text.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// A factory for <see cref="RenameWorkspaceResult"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class RenameWorkspaceResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<RenameWorkspaceResult>
    {
        /// <summary>
        /// Stateless; every mapping depends only on the info argument.
        /// </summary>
        public RenameWorkspaceResultFactory()
        {
        }

        /// <inheritdoc />
        Type global::StrawberryShake.IOperationResultDataFactory.ResultType =>
            typeof(IRenameWorkspaceResult);

        /// <inheritdoc />
        public RenameWorkspaceResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Any other info type throws ArgumentException rather than being mapped.
            if (dataInfo is RenameWorkspaceResultInfo resultInfo)
            {
                return new RenameWorkspaceResult(
                    MapNonNullableIRenameWorkspace_Workspaces(resultInfo.Workspaces));
            }
            else
            {
                throw new ArgumentException("RenameWorkspaceResultInfo expected.");
            }
        }

        private global::Ixdalor.GraphQL.IRenameWorkspace_Workspaces
            MapNonNullableIRenameWorkspace_Workspaces(
                global::Ixdalor.GraphQL.State.WorkspaceMutationsData data)
        {
            global::Ixdalor.GraphQL.IRenameWorkspace_Workspaces result = null;

            // A name other than exactly "WorkspaceMutations" is not accepted, so the mapping stops
            // with NotSupportedException.
            if (data.__typename.Equals("WorkspaceMutations", global::System.StringComparison.Ordinal))
            {
                // Update must be non-null; a null field throws before the workspace mapper is
                // reached.
                result = new RenameWorkspace_Workspaces_WorkspaceMutations(
                    MapNonNullableIRenameWorkspace_Workspaces_Update(
                        data.Update ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return result;
        }

        private global::Ixdalor.GraphQL.State.IRenameWorkspace_Workspaces_Update
            MapNonNullableIRenameWorkspace_Workspaces_Update(
                global::Ixdalor.GraphQL.State.WorkspaceData data)
        {
            global::Ixdalor.GraphQL.State.IRenameWorkspace_Workspaces_Update result = null;

            if (data.__typename.Equals("Workspace", global::System.StringComparison.Ordinal))
            {
                // DisplayName, the flags, OwnerId and MemberCount are required. A workspace with a
                // null LogoUrl or Subdomain still maps, with those values left null.
                result = new RenameWorkspace_Workspaces_Update_Workspace(
                    data.Id ?? throw new ArgumentNullException(),
                    data.DisplayName ?? throw new ArgumentNullException(),
                    data.IsEnterprise ?? throw new ArgumentNullException(),
                    data.IsPurchaseOrder ?? throw new ArgumentNullException(),
                    data.OwnerId ?? throw new ArgumentNullException(),
                    data.LogoUrl,
                    data.MemberCount ?? throw new ArgumentNullException(),
                    data.Subdomain);
            }
            else
            {
                throw new NotSupportedException();
            }

            return result;
        }

        /// <summary>
        /// Forwards the non-generic interface call to the typed Create, so both share one set of
        /// checks.
        /// </summary>
        object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo info,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) =>
            Create(info, snapshot);
    }
}
