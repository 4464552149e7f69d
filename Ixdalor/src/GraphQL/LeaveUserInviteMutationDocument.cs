using System;
using System.CodeDom.Compiler;
using System.Collections.Immutable;
using System.Net.Http;
using System.Text;
using global::StrawberryShake;
using global::StrawberryShake.Serialization;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class LeaveUserInviteMutationDocument : global::StrawberryShake.IDocument
    {
        public DocumentHash Hash { get; } = new DocumentHash("md5Hash", "f6133d93ecab2aa08c8fc699ee46c5e6");

        private LeaveUserInviteMutationDocument()
        {
        }

        public OperationKind Kind => OperationKind.Mutation;
        public ReadOnlySpan<byte> Body => "mutation LeaveUserInvite($agentId: UUID!, $path: String!) { userInvites { __typename leaveUserInvite(agentId: $agentId, path: $path) { __typename id } } }"u8;

        public override string ToString() => Encoding.UTF8.GetString(Body);

        public static LeaveUserInviteMutationDocument Instance { get; } = new LeaveUserInviteMutationDocument();
    }
}
