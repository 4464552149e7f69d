/*
 * Holds the DeleteUserInvite mutation text as one shared instance, with a fixed hash that can
 * serve as the request id.
 */
using System;
using System.Net.Http;
using System.Collections.Immutable;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport.Http;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// DeleteUserInvite<br />
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class DeleteUserInviteMutationDocument : IDocument
    {
        /// <summary>
        /// Hard-coded rather than computed from Body, so the two must be kept matching by hand.
        /// </summary>
        public DocumentHash Hash { get; } = new DocumentHash("md5Hash", "fd0db69b34b621429584a6f8650060df");

        private DeleteUserInviteMutationDocument()
        {
        }

        public OperationKind Kind => OperationKind.Mutation;

        /// <summary>
        /// Declares a required UUID $userInviteId, passes it as the deleteUserInvite field's id
        /// argument, and selects the deleted invite's id with __typename at each level.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => global::System.Text.Encoding.UTF8.GetBytes("mutation DeleteUserInvite($userInviteId: UUID!) { userInvites { __typename deleteUserInvite(id: $userInviteId) { __typename id } } }");

        public override string ToString()
        {
            return global::System.Text.Encoding.UTF8.GetString(Body);
        }

        /// <summary>
        /// The constructor is private, so every use refers to this one instance.
        /// </summary>
        public static DeleteUserInviteMutationDocument Instance { get; } = new DeleteUserInviteMutationDocument();
    }
}
