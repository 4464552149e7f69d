#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class WorkspaceUserMutationsData
    {
        public WorkspaceUserMutationsData(
            string __typename,
            global::Ixdalor.GraphQL.State.WorkspaceUserData? ackUnsubscribed = default,
            global::Ixdalor.GraphQL.State.WorkspaceUserData? updateRole = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            AckUnsubscribed = ackUnsubscribed;
            UpdateRole = updateRole;
        }

        public string __typename { get; }

        public global::Ixdalor.GraphQL.State.WorkspaceUserData? AckUnsubscribed { get; }

        public global::Ixdalor.GraphQL.State.WorkspaceUserData? UpdateRole { get; }
    }
}
