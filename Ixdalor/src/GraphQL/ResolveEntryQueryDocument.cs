using System;
using System.Collections.Immutable;
using System.Net.Http;
using StrawberryShake;
using StrawberryShake.Serialization;

#nullable enable

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Document that resolves an entry by agent id and path. The same $agentId feeds both the agent
    /// and entry root fields.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ResolveEntryQueryDocument : global::StrawberryShake.IDocument
    {

        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash("md5Hash", "f8b5ba6ad492dce9d6a30b091073bce9");

        private ResolveEntryQueryDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Query;

        /// <summary>
        /// Breadcrumbs carry the navigation fields for each ancestor but no thumbnail, size or
        /// modified date. Those are returned only for the entry itself.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body =>
            "query ResolveEntry($agentId: UUID!, $path: String!) { agent(id: $agentId) { __typename displayName } entry(agentId: $agentId, path: $path) { __typename displayName entryType bundleAssetType fullPath sri thumbnailUrl filesizeBytes dateModified breadcrumbs { __typename displayName entryType bundleAssetType fullPath sri } } }"u8;

        public override string ToString() =>
            global::System.Text.Encoding.UTF8.GetString(Body);

        public static global::Ixdalor.GraphQL.ResolveEntryQueryDocument Instance { get; } = new ResolveEntryQueryDocument();
    }
}
