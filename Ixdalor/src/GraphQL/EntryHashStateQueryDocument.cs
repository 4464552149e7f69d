using System;
using System.Net.Http;
using System.CodeDom.Compiler;
using System.Collections.Immutable;
using StrawberryShake;
using StrawberryShake.Transport;
using StrawberryShake.Serialization;
using StrawberryShake.Transport.Http;
using Ixdalor.GraphQL;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class EntryHashStateQueryDocument : IDocument
    {
        public DocumentHash Hash { get; } = new DocumentHash("md5Hash", "51f23568ff9b26b6b9a87e52c8266672");

        private EntryHashStateQueryDocument()
        {
        }

        public OperationKind Kind => OperationKind.Query;

        public ReadOnlySpan<byte> Body => "query EntryHashState($agentId: UUID!, $path: String!) { entry(agentId: $agentId, path: $path) { __typename id hashState } }"u8;

        public override string ToString() => System.Text.Encoding.UTF8.GetString(Body);

        public static EntryHashStateQueryDocument Instance { get; } = new EntryHashStateQueryDocument();
    }
}
