/*
 * Holds the licenses unassign mutation as a single shared document instance with its md5-labelled
 * hash, and selects quantity, assigned, invited and unassigned.
 */
#pragma warning disable 1591
#nullable enable

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class UnassignLicenseMutationDocument : StrawberryShake.IDocument
    {
        public StrawberryShake.DocumentHash Hash { get; } = new(
            "md5Hash",
            "48c7650eb976a592e4067f0d681d72f1");

        private UnassignLicenseMutationDocument()
        {
        }
        public StrawberryShake.OperationKind Kind => StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// Declares only $assignmentId, with no workspace id and no idempotency key, so any request
        /// built for this document carries one variable with that key.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => global::System.Text.Encoding.UTF8.GetBytes("mutation UnassignLicense($assignmentId: UUID!) { licenses { __typename unassign(assignmentId: $assignmentId) { __typename quantity assigned invited unassigned } } }");
        public override string ToString()
            => global::System.Text.Encoding.UTF8.GetString(Body);
        public static UnassignLicenseMutationDocument Instance { get; } = new UnassignLicenseMutationDocument();
    }
}
#pragma warning restore 1591
