namespace Ixdalor.GraphQL.State
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class LeaveForAgentResultFactory : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.LeaveForAgentResult>
    {
        public LeaveForAgentResultFactory()
        {
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.ILeaveForAgentResult);

        public global::Ixdalor.GraphQL.State.LeaveForAgentResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            global::Ixdalor.GraphQL.State.LeaveForAgentResultInfo typedDataInfo;

            if (dataInfo is global::Ixdalor.GraphQL.State.LeaveForAgentResultInfo r1)
            {
                typedDataInfo = r1;
            }
            else
            {
                throw new System.ArgumentException("LeaveForAgentResultInfo expected.");
            }

            return new global::Ixdalor.GraphQL.State.LeaveForAgentResult
            (
                userInvites: MapNonNullableILeaveForAgent_UserInvites(typedDataInfo.UserInvites)
            );
        }

        private global::Ixdalor.GraphQL.ILeaveForAgent_UserInvites MapNonNullableILeaveForAgent_UserInvites(global::Ixdalor.GraphQL.State.UserInviteMutationsData data)
        {
            global::Ixdalor.GraphQL.ILeaveForAgent_UserInvites entity = default!;

            switch (data.__typename)
            {
                case "UserInviteMutations":
                    entity = new global::Ixdalor.GraphQL.LeaveForAgent_UserInvites_UserInviteMutations
                    (
                        leaveForAgent: MapNonNullableILeaveForAgent_UserInvites_LeaveForAgentNonNullableArray(data.LeaveForAgent ?? throw new System.ArgumentNullException())
                    );
                    break;

                default:
                    throw new System.NotSupportedException();
            }

            return entity;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ILeaveForAgent_UserInvites_LeaveForAgent> MapNonNullableILeaveForAgent_UserInvites_LeaveForAgentNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.UserInviteData> list)
        {
            if (list is null)
            {
                throw new System.ArgumentNullException();
            }

            var l = new System.Collections.Generic.List<global::Ixdalor.GraphQL.ILeaveForAgent_UserInvites_LeaveForAgent>();
            foreach (var item in list)
            {
                l.Add(MapNonNullableILeaveForAgent_UserInvites_LeaveForAgent(item));
            }

            return l;
        }

        private global::Ixdalor.GraphQL.ILeaveForAgent_UserInvites_LeaveForAgent MapNonNullableILeaveForAgent_UserInvites_LeaveForAgent(global::Ixdalor.GraphQL.State.UserInviteData data)
        {
            global::Ixdalor.GraphQL.ILeaveForAgent_UserInvites_LeaveForAgent entity = default!;

            switch (data.__typename)
            {
                case "UserInvite":
                    entity = new global::Ixdalor.GraphQL.State.LeaveForAgent_UserInvites_LeaveForAgent_UserInvite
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
    public class LeaveForAgentResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public LeaveForAgentResultInfo(global::Ixdalor.GraphQL.State.UserInviteMutationsData userInvites)
        {
            UserInvites = userInvites;
        }

        public global::Ixdalor.GraphQL.State.UserInviteMutationsData UserInvites { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; }

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            return new global::Ixdalor.GraphQL.State.LeaveForAgentResultInfo(UserInvites);
        }
    }
}
