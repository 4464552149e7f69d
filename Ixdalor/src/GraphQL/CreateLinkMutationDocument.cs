/*
 * Holds the CreateLink mutation text as one shared IDocument, created only through the private
 * constructor and exposed as Instance. It carries a fixed hash used as the request id and sets
 * Kind to Mutation. The text passes $attrs to links.create and selects id, name, linkType and url.
 */
#nullable enable

using System;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class CreateLinkMutationDocument
        : global::StrawberryShake.IDocument
    {
        private CreateLinkMutationDocument()
        {
        }

        public static CreateLinkMutationDocument Instance { get; } = new CreateLinkMutationDocument();

        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash("md5Hash", "d251213258b7222f3f4ec5750e929167");

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// Encodes the string again on every read, so each access allocates a new byte array.
        /// ToString decodes it back.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => global::System.Text.Encoding.UTF8.GetBytes("mutation CreateLink($attrs: LinkCreateAttrs!) { links { __typename create(attrs: $attrs) { __typename id name linkType url } } }");

        public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);
    }
}
