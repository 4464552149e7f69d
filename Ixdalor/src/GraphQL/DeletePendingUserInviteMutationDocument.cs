/*
 * Holds the DeletePendingUserInvite mutation text as one shared instance, with a fixed hash that
 * the mutation class uses as the request id.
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
    /// DeletePendingUserInvite<br />
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class DeletePendingUserInviteMutationDocument : IDocument
    {
        /// <summary>
        /// A literal value, not derived from Body, so it has to be replaced whenever the query text
        /// changes.
        /// </summary>
        public DocumentHash Hash { get; } = new DocumentHash("md5Hash", "af6c6f89413f0818bfb69a20d355499e");

        private DeletePendingUserInviteMutationDocument()
        {
        }

        public OperationKind Kind => OperationKind.Mutation;

        /// <summary>
        /// The mutation field here has no selection set, so it returns a plain scalar, unlike the
        /// other delete documents, which return an object with an id. Each read of Body allocates
        /// new bytes.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => global::System.Text.Encoding.UTF8.GetBytes("mutation DeletePendingUserInvite($pendingUserInviteId: UUID!) { userInvites { __typename deletePendingUserInvite(id: $pendingUserInviteId) } }");

        public override string ToString()
        {
            return global::System.Text.Encoding.UTF8.GetString(Body);
        }

        /// <summary>
        /// The constructor is private, so this property holds the only instance, and every request
        /// refers to it.
        /// </summary>
        public static DeletePendingUserInviteMutationDocument Instance { get; } = new DeletePendingUserInviteMutationDocument();
    }
}
