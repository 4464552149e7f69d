namespace Ixdalor.GraphQL.State
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class LeaveUserInviteResultFactory : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.LeaveUserInviteResult>
    {
        public LeaveUserInviteResultFactory()
        {
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.ILeaveUserInviteResult);

        public global::Ixdalor.GraphQL.State.LeaveUserInviteResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            global::Ixdalor.GraphQL.State.LeaveUserInviteResultInfo typedDataInfo;

            if (dataInfo is global::Ixdalor.GraphQL.State.LeaveUserInviteResultInfo r1)
            {
                typedDataInfo = r1;
            }
            else
            {
                throw new System.ArgumentException("LeaveUserInviteResultInfo expected.");
            }

            return new global::Ixdalor.GraphQL.State.LeaveUserInviteResult
            (
                userInvites: MapNonNullableILeaveUserInvite_UserInvites(typedDataInfo.UserInvites)
            );
        }

        private global::Ixdalor.GraphQL.ILeaveUserInvite_UserInvites MapNonNullableILeaveUserInvite_UserInvites(global::Ixdalor.GraphQL.State.UserInviteMutationsData data)
        {
            global::Ixdalor.GraphQL.ILeaveUserInvite_UserInvites entity = default!;

            switch (data.__typename)
            {
                case "UserInviteMutations":
                    entity = new global::Ixdalor.GraphQL.State.LeaveUserInvite_UserInvites_UserInviteMutations
                    (
                        leaveUserInvite: MapNonNullableILeaveUserInvite_UserInvites_LeaveUserInvite(data.LeaveUserInvite ?? throw new System.ArgumentNullException())
                    );
                    break;

                default:
                    throw new System.NotSupportedException();
            }

            return entity;
        }

        private global::Ixdalor.GraphQL.ILeaveUserInvite_UserInvites_LeaveUserInvite MapNonNullableILeaveUserInvite_UserInvites_LeaveUserInvite(global::Ixdalor.GraphQL.State.UserInviteData data)
        {
            global::Ixdalor.GraphQL.ILeaveUserInvite_UserInvites_LeaveUserInvite entity = default!;

            switch (data.__typename)
            {
                case "UserInvite":
                    entity = new global::Ixdalor.GraphQL.State.LeaveUserInvite_UserInvites_LeaveUserInvite_UserInvite
                    (
                        id: data.Id ?? throw new System.ArgumentNullException()
                    );
                    break;

                default:
                    throw new System.NotSupportedException();
            }

            return entity;
        }

        object global::StrawberryShake.IOperationResultDataFactory.Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot) => Create(dataInfo, snapshot);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class LeaveUserInviteResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public LeaveUserInviteResultInfo(global::Ixdalor.GraphQL.State.UserInviteMutationsData userInvites)
        {
            UserInvites = userInvites;
        }

        public global::Ixdalor.GraphQL.State.UserInviteMutationsData UserInvites { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; }

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            return new global::Ixdalor.GraphQL.State.LeaveUserInviteResultInfo(UserInvites);
        }
    }
}
