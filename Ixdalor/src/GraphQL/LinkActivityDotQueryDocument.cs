using System;
using System.CodeDom.Compiler;
using System.Collections.Immutable;
using System.Net.Http;
using System.Text;
using global::StrawberryShake;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class LinkActivityDotQueryDocument : global::StrawberryShake.IDocument
    {
        public DocumentHash Hash { get; } = new DocumentHash("md5Hash", "06d1c25a2f1246f4bd95f0ddccbba613");

        private LinkActivityDotQueryDocument()
        {
        }

        public OperationKind Kind => OperationKind.Query;
        public ReadOnlySpan<byte> Body => "query LinkActivityDot { me { __typename id links { __typename ...LinkActivityTotalsFields } } } fragment LinkActivityTotalsFields on Link { id creator { __typename id } activity { __typename opens comments downloads uploadedFiles } }"u8;

        public override string ToString() => Encoding.UTF8.GetString(Body);

        public static LinkActivityDotQueryDocument Instance { get; } = new LinkActivityDotQueryDocument();
    }
}
