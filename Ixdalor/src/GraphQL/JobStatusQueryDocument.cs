/*
 * Holds the JobStatus query text as UTF-8 bytes, with its md5 DocumentHash, as a single shared
 * instance. The query fetches a job by UUID with its status, total size and progress figures.
 */
#pragma warning disable CS1591

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class JobStatusQueryDocument : global::StrawberryShake.IDocument
    {
        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash("md5Hash", "4042428cfea606110882d28aef583515");

        /// <summary>
        /// Because the constructor is private, Instance is the only object.
        /// </summary>
        private JobStatusQueryDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Query;

        /// <summary>
        /// Reading Body allocates nothing. ToString decodes the bytes into a new string each time.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => """
            query JobStatus($id: UUID!) { job(id: $id) { __typename id status totalSizeBytes progress { __typename bytesCompleted bytesTotal estRemainingTimeSeconds } } }
            """u8;

        public override string ToString()
            => global::System.Text.Encoding.UTF8.GetString(Body);

        public static global::Ixdalor.GraphQL.JobStatusQueryDocument Instance { get; } = new();
    }
}
#pragma warning restore
