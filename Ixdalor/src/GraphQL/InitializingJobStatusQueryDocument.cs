/*
 * Holds the InitializingJobStatus query text as UTF-8 bytes, with its md5 DocumentHash, as a
 * single shared instance. The query fetches initializingJob by UUID and reads its state as a union
 * of three shapes. A running Job carries progress. InitializingJobFailed carries an error, a
 * message and a transfer limit. InitializingJobPending carries calculatingEntries.
 */
#pragma warning disable CS1591

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class InitializingJobStatusQueryDocument : global::StrawberryShake.IDocument
    {
        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash("md5Hash", "4e8a32e6c13e55428ce02e0caa9ed5e7");

        /// <summary>
        /// Because the constructor is private, the static Instance is the only object of this
        /// class.
        /// </summary>
        private InitializingJobStatusQueryDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Query;

        /// <summary>
        /// The u8 raw literal gives a span over constant bytes, so reading Body allocates nothing.
        /// ToString decodes those bytes into a new string on each call.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => """
            query InitializingJobStatus($id: UUID!) { initializingJob(id: $id) { __typename id state { __typename ... on Job { id status totalSizeBytes progress { __typename bytesCompleted bytesTotal estRemainingTimeSeconds } } ... on InitializingJobFailed { error reason message transferLimit { __typename jobSize quota } } ... on InitializingJobPending { calculatingEntries } } } }
            """u8;

        public override string ToString()
            => global::System.Text.Encoding.UTF8.GetString(Body);

        public static global::Ixdalor.GraphQL.InitializingJobStatusQueryDocument Instance { get; } = new();
    }
}
#pragma warning restore
