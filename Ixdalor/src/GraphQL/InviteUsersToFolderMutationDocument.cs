/*
 * Holds the InviteUsersToFolder mutation text as UTF-8 bytes, with its md5 DocumentHash, as a
 * single shared instance. The mutation calls userInvites.bulkInviteUsers with $params. It reads
 * back the created invites through the UserInviteFields fragment and any pending invites through
 * PendingUserInviteFields.
 */
#pragma warning disable CS1591

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class InviteUsersToFolderMutationDocument : global::StrawberryShake.IDocument
    {
        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash("md5Hash", "42418a185bc06985ad6263cd0f78649f");

        /// <summary>
        /// Because the constructor is private, Instance is the only object of this class.
        /// </summary>
        private InviteUsersToFolderMutationDocument()
        {
        }

        /// <summary>
        /// Kind is Mutation, unlike the query documents alongside it.
        /// </summary>
        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// Both fragment definitions are in the same body, so the text sent is complete on its own.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => """
            mutation InviteUsersToFolder($params: BulkInviteUsersParams!) { userInvites { __typename bulkInviteUsers(params: $params) { __typename invites { __typename ...UserInviteFields } pendingUserInvites { __typename ...PendingUserInviteFields } } } } fragment UserInviteFields on UserInvite { id userRole path user { __typename id primaryEmail displayName profilePictureUrl } } fragment PendingUserInviteFields on PendingUserInvite { id email userRole path }
            """u8;

        public override string ToString()
            => global::System.Text.Encoding.UTF8.GetString(Body);

        public static global::Ixdalor.GraphQL.InviteUsersToFolderMutationDocument Instance { get; } = new();
    }
}
#pragma warning restore
