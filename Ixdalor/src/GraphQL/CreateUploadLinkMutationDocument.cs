/*
 * Holds the CreateUploadLink mutation text as one shared IDocument reached through Instance. It
 * has a fixed hash used as the request id and sets Kind to Mutation. The text takes a non-null
 * UploadLinkCreateAttrs as $attrs, passes it to uploadLinks.create and selects only the returned
 * object's id and name.
 */
#nullable enable

using System;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class CreateUploadLinkMutationDocument
        : global::StrawberryShake.IDocument
    {
        private CreateUploadLinkMutationDocument()
        {
        }

        public static CreateUploadLinkMutationDocument Instance { get; } = new CreateUploadLinkMutationDocument();

        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash("md5Hash", "4bf6842f548e0cb03c52f1fd85461d85");

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// Builds a new byte array from the string on every read, and ToString decodes it back to
        /// text.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => global::System.Text.Encoding.UTF8.GetBytes("mutation CreateUploadLink($attrs: UploadLinkCreateAttrs!) { uploadLinks { __typename create(attrs: $attrs) { __typename id name } } }");

        public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);
    }
}
