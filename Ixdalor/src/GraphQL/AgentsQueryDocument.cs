/*
 * Carries one query's operation text as UTF-8 bytes with its fixed hash and its kind, through a
 * single shared instance. The private constructor makes Instance the only object, so every request
 * AgentsQuery builds refers to the same document.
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
    public class AgentsQueryDocument
        : IDocument
    {
        /// <summary>
        /// An algorithm label paired with a fixed hex value; AgentsQuery passes Value as the
        /// request identifier.
        /// </summary>
        public DocumentHash Hash { get; } =
            new DocumentHash("md5Hash", "bf0da0637bbf5744a1989b52445f52b0");
        
        private AgentsQueryDocument()
        {
        }

        public OperationKind Kind { get; } = OperationKind.Query;
            
        /// <summary>
        /// A new array is allocated on every access and wrapped in a read-only span, so callers
        /// never share one buffer.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => new byte[] { 113, 117, 101, 114, 121, 32, 65, 103, 101, 110, 116, 115, 32, 123, 32, 109, 101, 32, 123, 32, 95, 95, 116, 121, 112, 101, 110, 97, 109, 101, 32, 105, 100, 32, 97, 103, 101, 110, 116, 115, 32, 123, 32, 95, 95, 116, 121, 112, 101, 110, 97, 109, 101, 32, 105, 100, 32, 100, 105, 115, 112, 108, 97, 121, 78, 97, 109, 101, 32, 99, 114, 101, 97, 116, 111, 114, 73, 100, 32, 111, 110, 108, 105, 110, 101, 32, 110, 111, 100, 101, 73, 100, 32, 108, 97, 115, 116, 83, 101, 101, 110, 65, 116, 32, 97, 103, 101, 110, 116, 84, 121, 112, 101, 32, 125, 32, 125, 32, 125 };
        
        public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);

        public static AgentsQueryDocument Instance { get; } = new AgentsQueryDocument();
    }
}
