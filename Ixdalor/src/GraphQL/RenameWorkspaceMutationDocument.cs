/*
 * Holds the RenameWorkspace mutation text as one shared IDocument. It has a fixed hash used as the
 * request id and sets Kind to Mutation. The text takes a non-null UUID workspaceId and a non-null
 * String displayName and calls workspaces.update, building the attrs input object inline from
 * displayName alone. The result is read through the BillingWorkspaceFields fragment, defined in
 * the same string.
 */
#nullable enable

using System;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class RenameWorkspaceMutationDocument
        : global::StrawberryShake.IDocument
    {
        private RenameWorkspaceMutationDocument()
        {
        }

        public static RenameWorkspaceMutationDocument Instance { get; } = new RenameWorkspaceMutationDocument();

        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash("md5Hash", "1d93eb56b41766fc39911a0969a91658");

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// attrs is written inline with only displayName. Sending any other attribute would mean
        /// changing this text together with the variables RenameWorkspaceMutation builds.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => global::System.Text.Encoding.UTF8.GetBytes("mutation RenameWorkspace($workspaceId: UUID!, $displayName: String!) { workspaces { __typename update(workspaceId: $workspaceId, attrs: { displayName: $displayName }) { __typename ...BillingWorkspaceFields } } } fragment BillingWorkspaceFields on Workspace { id displayName isEnterprise isPurchaseOrder ownerId logoUrl memberCount subdomain }");

        public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);
    }
}
