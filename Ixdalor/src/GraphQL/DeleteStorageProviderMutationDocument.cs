/*
 * Holds the DeleteStorageProvider mutation text as one shared instance, with the fixed hash that
 * the mutation class sends as its request id.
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
    /// DeleteStorageProvider<br />
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class DeleteStorageProviderMutationDocument : IDocument
    {
        /// <summary>
        /// Written as a literal rather than computed, so it must be updated by hand whenever Body
        /// changes.
        /// </summary>
        public DocumentHash Hash { get; } = new DocumentHash("md5Hash", "85563006187836bbd8a3a449641fd1ce");

        private DeleteStorageProviderMutationDocument()
        {
        }

        public OperationKind Kind => OperationKind.Mutation;

        /// <summary>
        /// Takes a required UUID $id and selects the deleted provider's id, with __typename at each
        /// level. Each access encodes the string again into a fresh byte array.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => global::System.Text.Encoding.UTF8.GetBytes("mutation DeleteStorageProvider($id: UUID!) { storageProviders { __typename delete(id: $id) { __typename id } } }");

        public override string ToString()
        {
            return global::System.Text.Encoding.UTF8.GetString(Body);
        }

        /// <summary>
        /// The private constructor makes this property the only instance.
        /// </summary>
        public static DeleteStorageProviderMutationDocument Instance { get; } = new DeleteStorageProviderMutationDocument();
    }
}
