using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class ClearUploadLinkPasswordMutationDocument : IDocument
    {
        public DocumentHash Hash { get; } = new DocumentHash(
            "md5Hash",
            "3a5cd985d10c8b60d1952d14471b5f41");

        private ClearUploadLinkPasswordMutationDocument()
        {
        }

        public OperationKind Kind => OperationKind.Mutation;

        public ReadOnlySpan<byte> Body => "mutation ClearUploadLinkPassword($id: UUID!) { uploadLinks { __typename clearPassword(id: $id) { __typename id passwordRequired } } }"u8;

        public override string ToString()
            => Encoding.UTF8.GetString(Body);

        public static ClearUploadLinkPasswordMutationDocument Instance { get; }
            = new ClearUploadLinkPasswordMutationDocument();
    }
}
