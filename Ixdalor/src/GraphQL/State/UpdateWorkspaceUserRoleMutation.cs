/*
 * Maps the raw data of an update-workspace-user-role mutation response into a typed result. Create
 * accepts only an UpdateWorkspaceUserRoleResultInfo. It maps its WorkspaceUsers object, then the
 * single user in UpdateRole, into models that hold the user's Id and Role. Every level checks
 * __typename with an exact ordinal match, and every required field is checked for null, so a
 * malformed response ends in an exception rather than a half-built model.
 */
namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class UpdateWorkspaceUserRoleResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<UpdateWorkspaceUserRoleResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        public UpdateWorkspaceUserRoleResultFactory()
        {
        }

        /// <summary>
        /// Exposes the IUpdateWorkspaceUserRoleResult interface as the result type, not the
        /// UpdateWorkspaceUserRoleResult class that Create returns.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType =>
            typeof(IUpdateWorkspaceUserRoleResult);

        public UpdateWorkspaceUserRoleResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Other info types throw an ArgumentException whose message names the expected type.
            if (dataInfo is UpdateWorkspaceUserRoleResultInfo resultInfo)
            {
                return new UpdateWorkspaceUserRoleResult(
                    MapNonNullableIUpdateWorkspaceUserRole_WorkspaceUsers(
resultInfo.WorkspaceUsers));
            }
            else
            {
                throw new global::System.ArgumentException("UpdateWorkspaceUserRoleResultInfo expected.");
            }
        }

        private IUpdateWorkspaceUserRole_WorkspaceUsers MapNonNullableIUpdateWorkspaceUserRole_WorkspaceUsers(
            WorkspaceUserMutationsData data)
        {
            IUpdateWorkspaceUserRole_WorkspaceUsers model = default!;

            // Only the exact name "WorkspaceUserMutations" is accepted; any other value, including
            // a different casing, throws NotSupportedException.
            if (data.__typename.Equals("WorkspaceUserMutations", global::System.StringComparison.Ordinal))
            {
        // UpdateRole is a single object rather than a list, so it is checked for null here and
        // passed straight to the user mapper.
        model = new global::Ixdalor.GraphQL.State.UpdateWorkspaceUserRole_WorkspaceUsers_WorkspaceUserMutations(
                    MapNonNullableIUpdateWorkspaceUserRole_WorkspaceUsers_UpdateRole(
                        data.UpdateRole ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }

        private IUpdateWorkspaceUserRole_WorkspaceUsers_UpdateRole MapNonNullableIUpdateWorkspaceUserRole_WorkspaceUsers_UpdateRole(
            WorkspaceUserData data)
        {
            IUpdateWorkspaceUserRole_WorkspaceUsers_UpdateRole model = default!;

            // Id is unwrapped to Guid and Role to WorkspaceUserRole. A null in either throws
            // ArgumentNullException before the model's constructor runs.
            if (data.__typename.Equals("WorkspaceUser", global::System.StringComparison.Ordinal))
            {
        model = new global::Ixdalor.GraphQL.State.UpdateWorkspaceUserRole_WorkspaceUsers_UpdateRole_WorkspaceUser(
                    (global::System.Guid)(data.Id ?? throw new global::System.ArgumentNullException()),
                    (global::Ixdalor.GraphQL.WorkspaceUserRole)(data.Role ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }

        /// <summary>
        /// Returns the typed result as object for callers that hold only the non-generic factory
        /// interface.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) =>
            Create(dataInfo, snapshot);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class UpdateWorkspaceUserRoleResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public UpdateWorkspaceUserRoleResultInfo(
            WorkspaceUserMutationsData workspaceUsers)
        {
            WorkspaceUsers = workspaceUsers;
        }

        public WorkspaceUserMutationsData WorkspaceUsers { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds =>
            global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0;

        /// <summary>
        /// Returns a new info that wraps the same WorkspaceUsers data and ignores the version
        /// passed in; Version is always 0 and EntityIds is always empty.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version) =>
            new UpdateWorkspaceUserRoleResultInfo(WorkspaceUsers);
    }
}
