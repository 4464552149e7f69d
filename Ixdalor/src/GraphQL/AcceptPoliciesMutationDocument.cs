/*
 * Holds one mutation's operation text as UTF-8 bytes, with its fixed hash and its operation kind,
 * behind a single shared instance. The private constructor leaves Instance as the only object, so
 * every request built from it sees the same Hash and Body.
 */
#pragma warning disable CS1591

namespace Ixdalor.GraphQL
{
    using System;
    using System.Collections.Immutable;
    using StrawberryShake;
    using StrawberryShake.Transport;
    using StrawberryShake.Transport.Http;
    using StrawberryShake.Serialization;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class AcceptPoliciesMutationDocument
        : IDocument
    {
        /// <summary>
        /// The pair is an algorithm label and a fixed hex value; AcceptPoliciesMutation passes
        /// Value as the request identifier.
        /// </summary>
        public DocumentHash Hash { get; } =
            new DocumentHash("md5Hash", "c797a0895c100bc827b66820f7b83d3f");
        
        private AcceptPoliciesMutationDocument()
        {
        }

        public OperationKind Kind { get; } = OperationKind.Mutation;
            
        /// <summary>
        /// The getter allocates a new array on each access, so no two callers' spans share memory.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => new byte[] { 109, 117, 116, 97, 116, 105, 111, 110, 32, 65, 99, 99, 101, 112, 116, 80, 111, 108, 105, 99, 105, 101, 115, 32, 123, 32, 97, 99, 99, 101, 112, 116, 80, 111, 108, 105, 99, 105, 101, 115, 32, 123, 32, 95, 95, 116, 121, 112, 101, 110, 97, 109, 101, 32, 105, 100, 32, 116, 101, 114, 109, 115, 79, 102, 85, 115, 101, 65, 99, 99, 101, 112, 116, 101, 100, 65, 116, 32, 125, 32, 125 };
        
        public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);

        public static AcceptPoliciesMutationDocument Instance { get; } = new AcceptPoliciesMutationDocument();
    }
}
