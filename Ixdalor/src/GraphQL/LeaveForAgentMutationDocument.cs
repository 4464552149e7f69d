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
    public class LeaveForAgentMutationDocument : global::StrawberryShake.IDocument
    {
        public DocumentHash Hash { get; } = new DocumentHash("md5Hash", "a942887a49460b99a0dc2a63d8f6f6d2");

        private LeaveForAgentMutationDocument()
        {
        }

        public OperationKind Kind => OperationKind.Mutation;
        public ReadOnlySpan<byte> Body => "mutation LeaveForAgent($agentId: UUID!) { userInvites { __typename leaveForAgent(agentId: $agentId) { __typename id } } }"u8;

        public override string ToString() => Encoding.UTF8.GetString(Body);

        public static LeaveForAgentMutationDocument Instance { get; } = new LeaveForAgentMutationDocument();
    }
}
