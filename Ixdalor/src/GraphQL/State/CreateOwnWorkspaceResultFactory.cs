/*
 * Maps the stored data of a create-own-workspace mutation response to the typed
 * CreateOwnWorkspaceResult. Unlike the mutation-container results, this one has a single level.
 * The CreateDefaultWorkspace WorkspaceData is checked by __typename and copied field by field into
 * the result. Most fields must be non-null or ArgumentNullException is thrown. LogoUrl and
 * Subdomain pass through even when null.
 */
using System;
using System.Text.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// A factory for <see cref="CreateOwnWorkspaceResult"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateOwnWorkspaceResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<CreateOwnWorkspaceResult>
    {
        /// <summary>
        /// Stateless; nothing is shared between calls.
        /// </summary>
        public CreateOwnWorkspaceResultFactory()
        {
        }

        /// <inheritdoc />
        Type global::StrawberryShake.IOperationResultDataFactory.ResultType =>
            typeof(ICreateOwnWorkspaceResult);

        /// <inheritdoc />
        public CreateOwnWorkspaceResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Only a CreateOwnWorkspaceResultInfo can be mapped; anything else throws
            // ArgumentException.
            if (dataInfo is CreateOwnWorkspaceResultInfo resultInfo)
            {
                return new CreateOwnWorkspaceResult(
                    MapNonNullableICreateOwnWorkspace_CreateDefaultWorkspace(resultInfo.CreateDefaultWorkspace));
            }
            else
            {
                throw new ArgumentException("CreateOwnWorkspaceResultInfo expected.");
            }
        }

        private global::Ixdalor.GraphQL.State.ICreateOwnWorkspace_CreateDefaultWorkspace
            MapNonNullableICreateOwnWorkspace_CreateDefaultWorkspace(
                global::Ixdalor.GraphQL.State.WorkspaceData data)
        {
            global::Ixdalor.GraphQL.State.ICreateOwnWorkspace_CreateDefaultWorkspace result = null;

            if (data.__typename.Equals("Workspace", global::System.StringComparison.Ordinal))
            {
                // Required fields use a throwing null check. LogoUrl and Subdomain are passed as
                // is, so a workspace with no logo or subdomain still maps.
                result = new CreateOwnWorkspace_CreateDefaultWorkspace_Workspace(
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
        /// Non-generic interface form of Create; it returns the same object as the typed overload.
        /// </summary>
        object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo info,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) =>
            Create(info, snapshot);
    }
}
