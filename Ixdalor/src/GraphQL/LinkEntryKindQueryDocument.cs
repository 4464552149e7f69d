using System;
using System.CodeDom.Compiler;
using System.Collections.Immutable;
using System.Net.Http;
using System.Text;
using global::StrawberryShake;
using global::StrawberryShake.Serialization;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class LinkEntryKindQueryDocument : global::StrawberryShake.IDocument
    {
        public DocumentHash Hash { get; } = new DocumentHash("md5Hash", "41ec459c2e1beda6b4e76fac578a7a6c");

        private LinkEntryKindQueryDocument()
        {
        }

        public OperationKind Kind => OperationKind.Query;
        public ReadOnlySpan<byte> Body => "query LinkEntryKind($id: UUID!) { link(id: $id) { __typename id entries { __typename id } destination { __typename entry { __typename id entryType } } } }"u8;

        public override string ToString() => Encoding.UTF8.GetString(Body);

        public static LinkEntryKindQueryDocument Instance { get; } = new LinkEntryKindQueryDocument();
    }
}
