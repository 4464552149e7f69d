/*
 * Turns the raw data of an invite-workspace-users mutation response into the typed result that
 * callers read. Create unwraps an InviteWorkspaceUsersResultInfo, maps its Workspaces object, then
 * maps each WorkspaceUserData in that object's InviteWorkspaceUsers list into an immutable
 * per-user model. Each mapping step checks the __typename before building anything. A missing
 * required field throws ArgumentNullException, and an unexpected type name throws
 * NotSupportedException, so a caller gets either a complete result or an exception.
 * InviteWorkspaceUsersResultInfo is only a carrier for the data and takes no part in entity
 * tracking.
 */
namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class InviteWorkspaceUsersResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<InviteWorkspaceUsersResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        public InviteWorkspaceUsersResultFactory()
        {
        }

        /// <summary>
        /// Reports the result interface rather than the concrete class, so code that looks up
        /// factories by result type finds this one under IInviteWorkspaceUsersResult.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType =>
            typeof(IInviteWorkspaceUsersResult);

        public InviteWorkspaceUsersResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Any other IOperationResultDataInfo is rejected with an ArgumentException, because
            // only this info type carries the Workspaces field that the mapping needs.
            if (dataInfo is InviteWorkspaceUsersResultInfo resultInfo)
            {
                return new InviteWorkspaceUsersResult(
                    MapNonNullableIInviteWorkspaceUsers_Workspaces(
resultInfo.Workspaces));
            }
            else
            {
                throw new global::System.ArgumentException("InviteWorkspaceUsersResultInfo expected.");
            }
        }

        private IInviteWorkspaceUsers_Workspaces MapNonNullableIInviteWorkspaceUsers_Workspaces(
            WorkspaceMutationsData data)
        {
            IInviteWorkspaceUsers_Workspaces model = default!;

            // The ordinal comparison is exact and case-sensitive, so a __typename of
            // "workspaceMutations" lands in the NotSupportedException branch.
            if (data.__typename.Equals("WorkspaceMutations", global::System.StringComparison.Ordinal))
            {
        // A null InviteWorkspaceUsers list is reported as ArgumentNullException before the list
        // mapper runs, so the mapper's own null check only fires on a direct call.
        model = new global::Ixdalor.GraphQL.InviteWorkspaceUsers_Workspaces_WorkspaceMutations(
                    MapNonNullableIInviteWorkspaceUsers_Workspaces_InviteWorkspaceUsersNonNullableArray(
                        data.InviteWorkspaceUsers ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }

        private global::System.Collections.Generic.IReadOnlyList<IInviteWorkspaceUsers_Workspaces_InviteWorkspaceUsers> MapNonNullableIInviteWorkspaceUsers_Workspaces_InviteWorkspaceUsersNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<WorkspaceUserData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<IInviteWorkspaceUsers_Workspaces_InviteWorkspaceUsers> children =
                new global::System.Collections.Generic.List<IInviteWorkspaceUsers_Workspaces_InviteWorkspaceUsers>();
            // Output order follows input order, and an empty list gives an empty result. If the
            // second of three users has a bad type name, the exception escapes and no partial list
            // is returned.
            foreach (WorkspaceUserData child in list)
            {
                children.Add(MapNonNullableIInviteWorkspaceUsers_Workspaces_InviteWorkspaceUsers(child));
            }
            return children;
        }

        private IInviteWorkspaceUsers_Workspaces_InviteWorkspaceUsers MapNonNullableIInviteWorkspaceUsers_Workspaces_InviteWorkspaceUsers(
            WorkspaceUserData data)
        {
            IInviteWorkspaceUsers_Workspaces_InviteWorkspaceUsers model = default!;

            // Id and Role arrive as nullable values; the null-coalescing throw runs first, and the
            // casts then unwrap them to Guid and WorkspaceUserRole.
            if (data.__typename.Equals("WorkspaceUser", global::System.StringComparison.Ordinal))
            {
        model = new global::Ixdalor.GraphQL.State.InviteWorkspaceUsers_Workspaces_InviteWorkspaceUsers_WorkspaceUser(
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
        /// The untyped interface entry point delegates to the typed Create, so both paths share the
        /// same checks and exceptions.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) =>
            Create(dataInfo, snapshot);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class InviteWorkspaceUsersResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public InviteWorkspaceUsersResultInfo(
            WorkspaceMutationsData workspaces)
        {
            Workspaces = workspaces;
        }

        public WorkspaceMutationsData Workspaces { get; }

        /// <summary>
        /// No entity ids are reported, so there is nothing to re-read from a store when this result
        /// is built.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds =>
            global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0;

        /// <summary>
        /// Builds a fresh info around the same Workspaces data; the version passed in is not
        /// stored, so Version stays 0.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version) =>
            new InviteWorkspaceUsersResultInfo(Workspaces);
    }
}
