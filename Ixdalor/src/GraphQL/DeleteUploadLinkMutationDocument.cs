/*
 * Holds the DeleteUploadLink mutation text as one shared instance, along with the fixed hash that
 * the mutation class sends as the request id.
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
    /// DeleteUploadLink<br />
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class DeleteUploadLinkMutationDocument : IDocument
    {
        /// <summary>
        /// A literal value, so it no longer matches the text if Body is edited without changing it.
        /// </summary>
        public DocumentHash Hash { get; } = new DocumentHash("md5Hash", "0859ff3632ce06a1497c38ca48090839");

        private DeleteUploadLinkMutationDocument()
        {
        }

        public OperationKind Kind => OperationKind.Mutation;

        /// <summary>
        /// Besides the id, the selection asks for softDeletedAt on the deleted upload link. Each
        /// read of Body encodes the string into new bytes.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => global::System.Text.Encoding.UTF8.GetBytes("mutation DeleteUploadLink($id: UUID!) { uploadLinks { __typename delete(id: $id) { __typename id softDeletedAt } } }");

        public override string ToString()
        {
            return global::System.Text.Encoding.UTF8.GetString(Body);
        }

        /// <summary>
        /// This is the only instance, because the constructor is private.
        /// </summary>
        public static DeleteUploadLinkMutationDocument Instance { get; } = new DeleteUploadLinkMutationDocument();
    }
}
