#pragma warning disable IDE1006
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class StorageProviderData
    {
        public StorageProviderData(
            string __typename,
            global::System.Guid? id = default,
            string? displayName = default,
            bool? online = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.FolderEntryResultData>? folderEntries = default,
            global::System.Guid? creatorId = default,
            string? nodeId = default,
            global::System.DateTimeOffset? lastSeenAt = default,
            global::Ixdalor.GraphQL.AgentType? agentType = default,
            global::Ixdalor.GraphQL.State.BandwidthReportData? bandwidthReport = default,
            global::Ixdalor.GraphQL.State.PublicUserData? creator = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Id = id;
            DisplayName = displayName;
            Online = online;
            FolderEntries = folderEntries;
            CreatorId = creatorId;
            NodeId = nodeId;
            LastSeenAt = lastSeenAt;
            AgentType = agentType;
            BandwidthReport = bandwidthReport;
            Creator = creator;
        }

        public string __typename { get; }

        public global::System.Guid? Id { get; }

        public string? DisplayName { get; }

        public bool? Online { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.FolderEntryResultData>? FolderEntries { get; }

        public global::System.Guid? CreatorId { get; }

        public string? NodeId { get; }

        public global::System.DateTimeOffset? LastSeenAt { get; }

        public global::Ixdalor.GraphQL.AgentType? AgentType { get; }

        public global::Ixdalor.GraphQL.State.BandwidthReportData? BandwidthReport { get; }

        public global::Ixdalor.GraphQL.State.PublicUserData? Creator { get; }
    }
}
