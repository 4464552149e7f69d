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
    public class LinkDetailsQueryDocument : global::StrawberryShake.IDocument
    {
        public DocumentHash Hash { get; } = new DocumentHash("md5Hash", "fa72ded6ccb5578d09353f543203fb25");

        private LinkDetailsQueryDocument()
        {
        }

        public OperationKind Kind => OperationKind.Query;
        public ReadOnlySpan<byte> Body => "query LinkDetails($id: UUID!) { link(id: $id) { __typename id name allowComments allowDownloads allowUploads requireFolderName keepFolderStructure activity { __typename opens comments downloads downloadedBytes uploadedFiles uploadedBytes visitors { __typename opens comments downloads downloadedBytes uploadedFiles uploadedBytes lastActiveAt user { __typename id displayName email profilePictureUrl } } } } }"u8;

        public override string ToString() => Encoding.UTF8.GetString(Body);

        public static LinkDetailsQueryDocument Instance { get; } = new LinkDetailsQueryDocument();
    }
}
