/*
 * Holds the CreateTransferJob mutation text as one shared IDocument. It has a fixed hash used as
 * the request id and sets Kind to Mutation. The text passes $attrs to jobs.create2 and reads id
 * and state. The state field is read through inline fragments. Job yields id, status,
 * totalSizeBytes and progress counters. InitializingJobFailed yields error, reason, message and
 * transferLimit. InitializingJobPending yields calculatingEntries.
 */
#nullable enable

using System;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class CreateTransferJobMutationDocument
        : global::StrawberryShake.IDocument
    {
        private CreateTransferJobMutationDocument()
        {
        }

        public static CreateTransferJobMutationDocument Instance { get; } = new CreateTransferJobMutationDocument();

        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash("md5Hash", "f8994684b1e45cf982b2881e26dc17af");

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// Fields appear only for the fragment whose type matches, so the __typename requested on
        /// state is what tells which of the three branches applies.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => global::System.Text.Encoding.UTF8.GetBytes("mutation CreateTransferJob($attrs: JobCreateAttrs!) { jobs { __typename create2(attrs: $attrs) { __typename id state { __typename ... on Job { id status totalSizeBytes progress { __typename bytesCompleted bytesTotal estRemainingTimeSeconds } } ... on InitializingJobFailed { error reason message transferLimit { __typename jobSize quota } } ... on InitializingJobPending { calculatingEntries } } } } }");

        public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);
    }
}
