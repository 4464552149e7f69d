/*
 * Holds the DeleteLink mutation text as one shared instance, together with a fixed hash that the
 * mutation class sends as the request id.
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
    /// DeleteLink<br />
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class DeleteLinkMutationDocument : IDocument
    {
        /// <summary>
        /// The hash is a literal, not computed from Body, so changing the query text without
        /// changing this value leaves the two out of step.
        /// </summary>
        public DocumentHash Hash { get; } = new DocumentHash("md5Hash", "1e25eff698b6c223ac404573866b432a");

        private DeleteLinkMutationDocument()
        {
        }

        public OperationKind Kind => OperationKind.Mutation;

        /// <summary>
        /// The text declares $id as a required UUID and asks for the deleted link's id, with
        /// __typename requested at each level. Each read encodes the string again into new bytes.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => global::System.Text.Encoding.UTF8.GetBytes("mutation DeleteLink($id: UUID!) { links { __typename delete(id: $id) { __typename id } } }");

        public override string ToString()
        {
            return global::System.Text.Encoding.UTF8.GetString(Body);
        }

        /// <summary>
        /// The constructor is private, so this property is the only instance, and it is shared by
        /// every request that is built.
        /// </summary>
        public static DeleteLinkMutationDocument Instance { get; } = new DeleteLinkMutationDocument();
    }
}
