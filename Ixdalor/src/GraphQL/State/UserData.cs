#pragma warning disable IDE1006
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class UserData
    {
        public UserData(
            string __typename,
            global::System.Guid? id = default,
            string? termsOfUseAcceptedAt = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.StorageProviderData>? agents = default,
            string? displayName = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.WorkspaceUserData>? workspaceUsers = default,
            global::Ixdalor.GraphQL.State.WorkspaceUserData? workspaceUser = default,
            global::Ixdalor.GraphQL.State.JobConnectionData? jobs = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LinkData>? links = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.EntitlementData>? entitlements = default,
            global::Ixdalor.GraphQL.State.JobConnectionData? othersJobs = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.UploadLinkData>? uploadLinks = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Id = id;
            TermsOfUseAcceptedAt = termsOfUseAcceptedAt;
            Agents = agents;
            DisplayName = displayName;
            WorkspaceUsers = workspaceUsers;
            WorkspaceUser = workspaceUser;
            Jobs = jobs;
            Links = links;
            Entitlements = entitlements;
            OthersJobs = othersJobs;
            UploadLinks = uploadLinks;
        }

        public string __typename { get; }

        public global::System.Guid? Id { get; }

        public string? TermsOfUseAcceptedAt { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.StorageProviderData>? Agents { get; }

        public string? DisplayName { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.WorkspaceUserData>? WorkspaceUsers { get; }

        public global::Ixdalor.GraphQL.State.WorkspaceUserData? WorkspaceUser { get; }

        public global::Ixdalor.GraphQL.State.JobConnectionData? Jobs { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LinkData>? Links { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.EntitlementData>? Entitlements { get; }

        public global::Ixdalor.GraphQL.State.JobConnectionData? OthersJobs { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.UploadLinkData>? UploadLinks { get; }
    }
}
