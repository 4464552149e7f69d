/*
 * Carries one query's operation text as UTF-8 bytes together with its fixed hash and its kind,
 * behind a single shared instance. The private constructor makes Instance the only object, so
 * AgentNavQuery reads the same Hash and Body for every request it builds.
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
    public class AgentNavQueryDocument
        : IDocument
    {
        /// <summary>
        /// An algorithm label paired with a fixed hex value; AgentNavQuery passes Value as the
        /// request identifier.
        /// </summary>
        public DocumentHash Hash { get; } =
            new DocumentHash("md5Hash", "9e63e628a050694c85af8b5bc9dd91e1");
        
        private AgentNavQueryDocument()
        {
        }

        /// <summary>
        /// Marks this document as a query, where the other documents shown here are mutations.
        /// </summary>
        public OperationKind Kind { get; } = OperationKind.Query;
            
        /// <summary>
        /// Each access allocates a new array and wraps it in a read-only span, so callers never
        /// share one buffer.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => new byte[] { 113, 117, 101, 114, 121, 32, 65, 103, 101, 110, 116, 78, 97, 118, 40, 36, 97, 103, 101, 110, 116, 73, 100, 58, 32, 85, 85, 73, 68, 33, 41, 32, 123, 32, 97, 103, 101, 110, 116, 40, 105, 100, 58, 32, 36, 97, 103, 101, 110, 116, 73, 100, 41, 32, 123, 32, 95, 95, 116, 121, 112, 101, 110, 97, 109, 101, 32, 105, 100, 32, 100, 105, 115, 112, 108, 97, 121, 78, 97, 109, 101, 32, 111, 110, 108, 105, 110, 101, 32, 102, 111, 108, 100, 101, 114, 69, 110, 116, 114, 105, 101, 115, 32, 123, 32, 95, 95, 116, 121, 112, 101, 110, 97, 109, 101, 32, 105, 100, 32, 115, 116, 97, 116, 117, 115, 32, 100, 105, 115, 112, 108, 97, 121, 78, 97, 109, 101, 32, 112, 97, 116, 104, 32, 125, 32, 125, 32, 125 };
        
        /// <summary>
        /// Decodes Body as UTF-8 on each call, producing a new string every time.
        /// </summary>
        public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);

        public static AgentNavQueryDocument Instance { get; } = new AgentNavQueryDocument();
    }
}
