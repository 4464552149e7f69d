#pragma warning disable CS0105
using global::System;
using global::System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Json.Serialization;
using StrawberryShake.Serialization;
#pragma warning restore CS0105

namespace Ixdalor.GraphQL.State
{

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class UserInviteMutationsData
    {
        public UserInviteMutationsData(
            global::System.String __typename,
            global::System.Guid? deletePendingUserInvite = null,
            global::Ixdalor.GraphQL.State.UserInviteData deleteUserInvite = null,
            global::Ixdalor.GraphQL.State.BulkUserInviteResponseData bulkInviteUsers = null,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.UserInviteData> leaveForAgent = null,
            global::Ixdalor.GraphQL.State.UserInviteData leaveUserInvite = null,
            global::Ixdalor.GraphQL.State.UserInviteData update = null)
        {
            // Only __typename is required; null throws ArgumentNullException and every result
            // defaults to null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.DeletePendingUserInvite = deletePendingUserInvite;
            this.DeleteUserInvite = deleteUserInvite;
            this.BulkInviteUsers = bulkInviteUsers;
            this.LeaveForAgent = leaveForAgent;
            this.LeaveUserInvite = leaveUserInvite;
            this.Update = update;
        }

        public global::System.String __typename { get; }

        /// <summary>
        /// DeletePendingUserInvite holds just a Guid?, not a PendingUserInviteData, so only the id
        /// is available afterwards.
        /// </summary>
        public global::System.Guid? DeletePendingUserInvite { get; }

        public global::Ixdalor.GraphQL.State.UserInviteData DeleteUserInvite { get; }

        /// <summary>
        /// Bulk results are split into Invites and PendingUserInvites inside
        /// BulkUserInviteResponseData.
        /// </summary>
        public global::Ixdalor.GraphQL.State.BulkUserInviteResponseData BulkInviteUsers { get; }

        /// <summary>
        /// LeaveForAgent is a list, unlike the single-invite results beside it, and it is stored as
        /// passed.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.UserInviteData> LeaveForAgent { get; }

        public global::Ixdalor.GraphQL.State.UserInviteData LeaveUserInvite { get; }

        public global::Ixdalor.GraphQL.State.UserInviteData Update { get; }
    }
}
