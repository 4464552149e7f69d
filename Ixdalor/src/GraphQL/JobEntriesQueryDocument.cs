/*
 * Holds the JobEntries query text as UTF-8 bytes, with its md5 DocumentHash, as a single shared
 * instance. The query fetches a job by UUID and lists each entry's source and destination SRI,
 * status and hash. It also reads the folder entry's display name, file size and entry type.
 */
#pragma warning disable CS1591

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class JobEntriesQueryDocument : global::StrawberryShake.IDocument
    {
        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash("md5Hash", "702394971ef8b19c4822021bf2b4f166");

        /// <summary>
        /// Because the constructor is private, Instance is the only object of this class.
        /// </summary>
        private JobEntriesQueryDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Query;

        /// <summary>
        /// Body is a span over constant UTF-8 bytes. ToString decodes it anew on each call.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => """
            query JobEntries($id: UUID!) { job(id: $id) { __typename id entries { __typename id sourceSri destinationSri status hash folderEntry { __typename displayName entry { __typename filesizeBytes entryType } } } } }
            """u8;

        public override string ToString()
            => global::System.Text.Encoding.UTF8.GetString(Body);

        public static global::Ixdalor.GraphQL.JobEntriesQueryDocument Instance { get; } = new();
    }
}
#pragma warning restore
