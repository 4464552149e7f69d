/*
 * Holds one mutation's operation text as UTF-8 bytes, with its fixed hash and its operation kind,
 * behind one shared instance. The private constructor leaves Instance as the only object, so
 * AckUnsubscribedMutation and any other user of this document read the same Hash and Body.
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
    public class AckUnsubscribedMutationDocument
        : IDocument
    {
        /// <summary>
        /// An algorithm label paired with a fixed hex value; AckUnsubscribedMutation passes Value
        /// as the request identifier for every call.
        /// </summary>
        public DocumentHash Hash { get; } =
            new DocumentHash("md5Hash", "e49419798535eb26ec0b6b611b160d21");
        
        private AckUnsubscribedMutationDocument()
        {
        }

        public OperationKind Kind { get; } = OperationKind.Mutation;
            
        /// <summary>
        /// A new array is allocated on each access and wrapped in a read-only span, so callers
        /// never share or alter one stored buffer.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => new byte[] { 109, 117, 116, 97, 116, 105, 111, 110, 32, 65, 99, 107, 85, 110, 115, 117, 98, 115, 99, 114, 105, 98, 101, 100, 40, 36, 119, 111, 114, 107, 115, 112, 97, 99, 101, 85, 115, 101, 114, 73, 100, 58, 32, 85, 85, 73, 68, 33, 41, 32, 123, 32, 119, 111, 114, 107, 115, 112, 97, 99, 101, 85, 115, 101, 114, 115, 32, 123, 32, 95, 95, 116, 121, 112, 101, 110, 97, 109, 101, 32, 97, 99, 107, 85, 110, 115, 117, 98, 115, 99, 114, 105, 98, 101, 100, 40, 119, 111, 114, 107, 115, 112, 97, 99, 101, 85, 115, 101, 114, 73, 100, 58, 32, 36, 119, 111, 114, 107, 115, 112, 97, 99, 101, 85, 115, 101, 114, 73, 100, 41, 32, 123, 32, 95, 95, 116, 121, 112, 101, 110, 97, 109, 101, 32, 105, 100, 32, 125, 32, 125, 32, 125 };
        
        /// <summary>
        /// Decodes the bytes as UTF-8 on every call, returning a new string each time rather than a
        /// cached one.
        /// </summary>
        public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);

        public static AckUnsubscribedMutationDocument Instance { get; } = new AckUnsubscribedMutationDocument();
    }
}
