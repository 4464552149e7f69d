/*
 * Keeps the CreateOwnWorkspace mutation text in one shared IDocument reached through Instance. It
 * has a fixed hash used as the request id and sets Kind to Mutation. The text calls
 * createDefaultWorkspace with no arguments and reads its fields through the BillingWorkspaceFields
 * fragment: id, displayName, isEnterprise, isPurchaseOrder, ownerId, logoUrl, memberCount and
 * subdomain.
 */
#nullable enable

using System;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class CreateOwnWorkspaceMutationDocument
        : global::StrawberryShake.IDocument
    {
        private CreateOwnWorkspaceMutationDocument()
        {
        }

        public static CreateOwnWorkspaceMutationDocument Instance { get; } = new CreateOwnWorkspaceMutationDocument();

        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash("md5Hash", "6f971dda5cf3ed3aaccc5cdb8c0e0dbf");

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// The fragment definition has to stay in this string because the operation spreads it by
        /// name, and GraphQL requires a spread fragment to be defined in the same document.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => global::System.Text.Encoding.UTF8.GetBytes("mutation CreateOwnWorkspace { createDefaultWorkspace { __typename ...BillingWorkspaceFields } } fragment BillingWorkspaceFields on Workspace { id displayName isEnterprise isPurchaseOrder ownerId logoUrl memberCount subdomain }");

        public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);
    }
}
