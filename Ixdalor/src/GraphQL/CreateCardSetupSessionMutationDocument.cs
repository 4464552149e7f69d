/*
 * Carries one mutation's operation text as UTF-8 bytes, with its fixed hash and its operation
 * kind, and exposes them through a single shared instance. The private constructor makes Instance
 * the only object of this type, so any request built from it reads the same Hash, Kind and Body.
 * ToString gives the same text back as a string by decoding Body as UTF-8.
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
    public class CreateCardSetupSessionMutationDocument
        : IDocument
    {
        /// <summary>
        /// An algorithm label paired with a fixed hex value; the operation classes shown here pass
        /// Value as the request identifier.
        /// </summary>
        public DocumentHash Hash { get; } =
            new DocumentHash("md5Hash", "5ec160c1866e72854db6291a8cc7df49");
        
        private CreateCardSetupSessionMutationDocument()
        {
        }

        /// <summary>
        /// Marks this document as a mutation rather than a query.
        /// </summary>
        public OperationKind Kind { get; } = OperationKind.Mutation;
            
        /// <summary>
        /// Each access allocates a new array and wraps it in a read-only span, so callers never
        /// share or change one stored buffer.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => new byte[] { 109, 117, 116, 97, 116, 105, 111, 110, 32, 67, 114, 101, 97, 116, 101, 67, 97, 114, 100, 83, 101, 116, 117, 112, 83, 101, 115, 115, 105, 111, 110, 40, 36, 119, 111, 114, 107, 115, 112, 97, 99, 101, 73, 100, 58, 32, 85, 85, 73, 68, 33, 41, 32, 123, 32, 98, 105, 108, 108, 105, 110, 103, 32, 123, 32, 95, 95, 116, 121, 112, 101, 110, 97, 109, 101, 32, 99, 114, 101, 97, 116, 101, 67, 97, 114, 100, 83, 101, 116, 117, 112, 83, 101, 115, 115, 105, 111, 110, 40, 119, 111, 114, 107, 115, 112, 97, 99, 101, 73, 100, 58, 32, 36, 119, 111, 114, 107, 115, 112, 97, 99, 101, 73, 100, 41, 32, 123, 32, 95, 95, 116, 121, 112, 101, 110, 97, 109, 101, 32, 117, 114, 108, 32, 115, 101, 115, 115, 105, 111, 110, 73, 100, 32, 101, 120, 112, 105, 114, 101, 115, 65, 116, 32, 125, 32, 125, 32, 125 };
        
        public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);

        /// <summary>
        /// Built once when the type is first used; since the constructor is private, this is the
        /// only instance there is.
        /// </summary>
        public static CreateCardSetupSessionMutationDocument Instance { get; } = new CreateCardSetupSessionMutationDocument();
    }
}
