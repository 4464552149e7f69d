#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class WorkspaceUserData
    {
        public WorkspaceUserData(
            string __typename,
            global::System.Guid? id = default,
            global::Ixdalor.GraphQL.WorkspaceUserRole? role = default,
            global::System.DateTimeOffset? unsubscribedAt = default,
            global::System.DateTimeOffset? userAckUnsubscribedAt = default,
            bool? licenseWorks = default,
            global::System.DateTimeOffset? licenseWorksUntil = default,
            global::Ixdalor.GraphQL.State.SubscriptionData? subscription = default,
            global::Ixdalor.GraphQL.State.PriceData? price = default,
            global::Ixdalor.GraphQL.State.WorkspaceData? workspace = default,
            global::Ixdalor.GraphQL.State.WorkspaceData? workspaceBilling = default,
            global::Ixdalor.GraphQL.State.PublicUserData? publicUser = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Id = id;
            Role = role;
            UnsubscribedAt = unsubscribedAt;
            UserAckUnsubscribedAt = userAckUnsubscribedAt;
            LicenseWorks = licenseWorks;
            LicenseWorksUntil = licenseWorksUntil;
            Subscription = subscription;
            Price = price;
            Workspace = workspace;
            WorkspaceBilling = workspaceBilling;
            PublicUser = publicUser;
        }

        public string __typename { get; }

        public global::System.Guid? Id { get; }

        public global::Ixdalor.GraphQL.WorkspaceUserRole? Role { get; }

        public global::System.DateTimeOffset? UnsubscribedAt { get; }

        public global::System.DateTimeOffset? UserAckUnsubscribedAt { get; }

        public bool? LicenseWorks { get; }

        public global::System.DateTimeOffset? LicenseWorksUntil { get; }

        public global::Ixdalor.GraphQL.State.SubscriptionData? Subscription { get; }

        public global::Ixdalor.GraphQL.State.PriceData? Price { get; }

        public global::Ixdalor.GraphQL.State.WorkspaceData? Workspace { get; }

        public global::Ixdalor.GraphQL.State.WorkspaceData? WorkspaceBilling { get; }

        public global::Ixdalor.GraphQL.State.PublicUserData? PublicUser { get; }
    }
}
