using StrawberryShake;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Ixdalor.GraphQL;
using Ixdalor.GraphQL.State;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Result factory for GraphQL operation
    /// </summary>
    [GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class AckUnsubscribedResultFactory
        : global::StrawberryShake.IOperationResultDataFactory
        , global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.AckUnsubscribedResult>
    {
        public AckUnsubscribedResultFactory()
        {
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.IAckUnsubscribedResult);

        public global::Ixdalor.GraphQL.State.AckUnsubscribedResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is global::Ixdalor.GraphQL.State.AckUnsubscribedResultInfo typedInfo)
            {
                return new global::Ixdalor.GraphQL.State.AckUnsubscribedResult(
                    MapNonNullableIAckUnsubscribed_WorkspaceUsers(typedInfo.WorkspaceUsers)
                );
            }

            throw new global::System.ArgumentException("AckUnsubscribedResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IAckUnsubscribed_WorkspaceUsers MapNonNullableIAckUnsubscribed_WorkspaceUsers(global::Ixdalor.GraphQL.State.WorkspaceUserMutationsData data)
        {
            global::Ixdalor.GraphQL.IAckUnsubscribed_WorkspaceUsers? value = null;
            if (data.__typename.Equals("WorkspaceUserMutations", global::System.StringComparison.Ordinal))
            {
                value = new global::Ixdalor.GraphQL.State.AckUnsubscribed_WorkspaceUsers_WorkspaceUserMutations(
                    MapNonNullableIAckUnsubscribed_WorkspaceUsers_AckUnsubscribed(data.AckUnsubscribed ?? throw new global::System.ArgumentNullException())
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return value;
        }

        private global::Ixdalor.GraphQL.IAckUnsubscribed_WorkspaceUsers_AckUnsubscribed MapNonNullableIAckUnsubscribed_WorkspaceUsers_AckUnsubscribed(global::Ixdalor.GraphQL.State.WorkspaceUserData data)
        {
            global::Ixdalor.GraphQL.IAckUnsubscribed_WorkspaceUsers_AckUnsubscribed? value = null;
            if (data.__typename.Equals("WorkspaceUser", global::System.StringComparison.Ordinal))
            {
                global::System.Guid id = data.Id ?? throw new global::System.ArgumentNullException();
                value = new global::Ixdalor.GraphQL.State.AckUnsubscribed_WorkspaceUsers_AckUnsubscribed_WorkspaceUser(id);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return value;
        }

        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) => Create(dataInfo, snapshot);
    }
}

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Result info for GraphQL operation
    /// </summary>
    [GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class AckUnsubscribedResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public AckUnsubscribedResultInfo(
            global::Ixdalor.GraphQL.State.WorkspaceUserMutationsData workspaceUsers)
        {
            WorkspaceUsers = workspaceUsers;
        }

        public global::Ixdalor.GraphQL.State.WorkspaceUserMutationsData WorkspaceUsers { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0ul;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new global::Ixdalor.GraphQL.State.AckUnsubscribedResultInfo(
                WorkspaceUsers
            );
    }
}

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Result factory for GraphQL operation
    /// </summary>
    [GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class AgentNavResultFactory
        : global::StrawberryShake.IOperationResultDataFactory
        , global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.AgentNavResult>
    {
        public AgentNavResultFactory()
        {
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.IAgentNavResult);

        public global::Ixdalor.GraphQL.State.AgentNavResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is global::Ixdalor.GraphQL.State.AgentNavResultInfo typedInfo)
            {
                return new global::Ixdalor.GraphQL.State.AgentNavResult(
                    MapNonNullableIAgentNav_Agent(typedInfo.Agent)
                );
            }

            throw new global::System.ArgumentException("AgentNavResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IAgentNav_Agent MapNonNullableIAgentNav_Agent(global::Ixdalor.GraphQL.State.StorageProviderData data)
        {
            global::Ixdalor.GraphQL.IAgentNav_Agent? value = null;
            if (data.__typename.Equals("StorageProvider", global::System.StringComparison.Ordinal))
            {
                global::System.Guid id = data.Id ?? throw new global::System.ArgumentNullException();
                string displayName = data.DisplayName ?? throw new global::System.ArgumentNullException();
                bool online = data.Online ?? throw new global::System.ArgumentNullException();
                value = new global::Ixdalor.GraphQL.State.AgentNav_Agent_StorageProvider(
                    id,
                    displayName,
                    online,
                    MapNonNullableIAgentNav_Agent_FolderEntriesNonNullableArray(data.FolderEntries ?? throw new global::System.ArgumentNullException())
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return value;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IAgentNav_Agent_FolderEntries> MapNonNullableIAgentNav_Agent_FolderEntriesNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.FolderEntryResultData> list)
        {
            if (list == null) {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.IAgentNav_Agent_FolderEntries> retVal = new();
            foreach (global::Ixdalor.GraphQL.State.FolderEntryResultData child in list)
            {
                retVal.Add(MapNonNullableIAgentNav_Agent_FolderEntries(child));
            }

            return retVal;
        }

        private global::Ixdalor.GraphQL.IAgentNav_Agent_FolderEntries MapNonNullableIAgentNav_Agent_FolderEntries(global::Ixdalor.GraphQL.State.FolderEntryResultData data)
        {
            global::Ixdalor.GraphQL.IAgentNav_Agent_FolderEntries? value = null;
            if (data.__typename.Equals("FolderEntryResult", global::System.StringComparison.Ordinal))
            {
                string id = data.Id ?? throw new global::System.ArgumentNullException();
                global::Ixdalor.GraphQL.FolderEntryStatus status = data.Status ?? throw new global::System.ArgumentNullException();
                value = new global::Ixdalor.GraphQL.State.AgentNav_Agent_FolderEntries_FolderEntryResult(
                    id,
                    status,
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    data.Path ?? throw new global::System.ArgumentNullException()
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return value;
        }

        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) => Create(dataInfo, snapshot);
    }
}

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Result info for GraphQL operation
    /// </summary>
    [GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class AgentNavResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public AgentNavResultInfo(
            global::Ixdalor.GraphQL.State.StorageProviderData agent)
        {
            Agent = agent;
        }

        public global::Ixdalor.GraphQL.State.StorageProviderData Agent { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0ul;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new global::Ixdalor.GraphQL.State.AgentNavResultInfo(
                Agent
            );
    }
}

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Result factory for GraphQL operation
    /// </summary>
    [GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class AgentsResultFactory
        : global::StrawberryShake.IOperationResultDataFactory
        , global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.AgentsResult>
    {
        public AgentsResultFactory()
        {
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.IAgentsResult);

        public global::Ixdalor.GraphQL.State.AgentsResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is global::Ixdalor.GraphQL.State.AgentsResultInfo typedInfo)
            {
                return new global::Ixdalor.GraphQL.State.AgentsResult(
                    MapNonNullableIAgents_Me(typedInfo.Me)
                );
            }

            throw new global::System.ArgumentException("AgentsResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IAgents_Me MapNonNullableIAgents_Me(global::Ixdalor.GraphQL.State.UserData data)
        {
            global::Ixdalor.GraphQL.IAgents_Me? value = null;
            if (data.__typename.Equals("User", global::System.StringComparison.Ordinal))
            {
                global::System.Guid id = data.Id ?? throw new global::System.ArgumentNullException();
                value = new global::Ixdalor.GraphQL.State.Agents_Me_User(
                    id,
                    MapNonNullableIAgents_Me_AgentsNonNullableArray(data.Agents ?? throw new global::System.ArgumentNullException())
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return value;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IAgents_Me_Agents> MapNonNullableIAgents_Me_AgentsNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.StorageProviderData> list)
        {
            if (list == null) {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.IAgents_Me_Agents> retVal = new();
            foreach (global::Ixdalor.GraphQL.State.StorageProviderData child in list)
            {
                retVal.Add(MapNonNullableIAgents_Me_Agents(child));
            }

            return retVal;
        }

        private global::Ixdalor.GraphQL.IAgents_Me_Agents MapNonNullableIAgents_Me_Agents(global::Ixdalor.GraphQL.State.StorageProviderData data)
        {
            global::Ixdalor.GraphQL.IAgents_Me_Agents? value = null;
            if (data.__typename.Equals("StorageProvider", global::System.StringComparison.Ordinal))
            {
                global::System.Guid id = data.Id ?? throw new global::System.ArgumentNullException();
                string displayName = data.DisplayName ?? throw new global::System.ArgumentNullException();
                global::System.Guid creatorId = data.CreatorId ?? throw new global::System.ArgumentNullException();
                bool online = data.Online ?? throw new global::System.ArgumentNullException();
                string? nodeId = data.NodeId;
                global::System.DateTimeOffset? lastSeenAt = data.LastSeenAt;
                global::Ixdalor.GraphQL.AgentType agentType = data.AgentType ?? throw new global::System.ArgumentNullException();
                value = new global::Ixdalor.GraphQL.State.Agents_Me_Agents_StorageProvider(
                    id,
                    displayName,
                    creatorId,
                    online,
                    nodeId,
                    lastSeenAt,
                    agentType
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return value;
        }

        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) => Create(dataInfo, snapshot);
    }
}

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Result info for GraphQL operation
    /// </summary>
    [GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class AgentsResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public AgentsResultInfo(
            global::Ixdalor.GraphQL.State.UserData me)
        {
            Me = me;
        }

        public global::Ixdalor.GraphQL.State.UserData Me { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0ul;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new global::Ixdalor.GraphQL.State.AgentsResultInfo(
                Me
            );
    }
}

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Result factory for GraphQL operation
    /// </summary>
    [GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateCardSetupSessionResultFactory
        : global::StrawberryShake.IOperationResultDataFactory
        , global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.CreateCardSetupSessionResult>
    {
        public CreateCardSetupSessionResultFactory()
        {
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.ICreateCardSetupSessionResult);

        public global::Ixdalor.GraphQL.State.CreateCardSetupSessionResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is global::Ixdalor.GraphQL.State.CreateCardSetupSessionResultInfo typedInfo)
            {
                return new global::Ixdalor.GraphQL.State.CreateCardSetupSessionResult(
                    MapNonNullableICreateCardSetupSession_Billing(typedInfo.Billing)
                );
            }

            throw new global::System.ArgumentException("CreateCardSetupSessionResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.ICreateCardSetupSession_Billing MapNonNullableICreateCardSetupSession_Billing(global::Ixdalor.GraphQL.State.BillingMutationsData data)
        {
            global::Ixdalor.GraphQL.ICreateCardSetupSession_Billing? value = null;
            if (data.__typename.Equals("BillingMutations", global::System.StringComparison.Ordinal))
            {
                value = new global::Ixdalor.GraphQL.State.CreateCardSetupSession_Billing_BillingMutations(
                    MapNonNullableICreateCardSetupSession_Billing_CreateCardSetupSession(data.CreateCardSetupSession ?? throw new global::System.ArgumentNullException())
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return value;
        }

        private global::Ixdalor.GraphQL.ICreateCardSetupSession_Billing_CreateCardSetupSession MapNonNullableICreateCardSetupSession_Billing_CreateCardSetupSession(global::Ixdalor.GraphQL.State.CardSetupSessionData data)
        {
            global::Ixdalor.GraphQL.ICreateCardSetupSession_Billing_CreateCardSetupSession? value = null;
            if (data.__typename.Equals("CardSetupSession", global::System.StringComparison.Ordinal))
            {
                string url = data.Url ?? throw new global::System.ArgumentNullException();
                string sessionId = data.SessionId ?? throw new global::System.ArgumentNullException();
                global::System.DateTimeOffset expiresAt = data.ExpiresAt ?? throw new global::System.ArgumentNullException();
                value = new global::Ixdalor.GraphQL.CreateCardSetupSession_Billing_CreateCardSetupSession_CardSetupSession(
                    url,
                    sessionId,
                    expiresAt
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return value;
        }

        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) => Create(dataInfo, snapshot);
    }
}

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Result info for GraphQL operation
    /// </summary>
    [GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateCardSetupSessionResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public CreateCardSetupSessionResultInfo(
            global::Ixdalor.GraphQL.State.BillingMutationsData billing)
        {
            Billing = billing;
        }

        public global::Ixdalor.GraphQL.State.BillingMutationsData Billing { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0ul;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new global::Ixdalor.GraphQL.State.CreateCardSetupSessionResultInfo(
                Billing
            );
    }
}

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Result factory for GraphQL operation
    /// </summary>
    [GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CompleteCardSetupResultFactory
        : global::StrawberryShake.IOperationResultDataFactory
        , global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.CompleteCardSetupResult>
    {
        public CompleteCardSetupResultFactory()
        {
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.ICompleteCardSetupResult);

        public global::Ixdalor.GraphQL.State.CompleteCardSetupResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is global::Ixdalor.GraphQL.State.CompleteCardSetupResultInfo typedInfo)
            {
                return new global::Ixdalor.GraphQL.State.CompleteCardSetupResult(
                    MapNonNullableICompleteCardSetup_Billing(typedInfo.Billing)
                );
            }

            throw new global::System.ArgumentException("CompleteCardSetupResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.ICompleteCardSetup_Billing MapNonNullableICompleteCardSetup_Billing(global::Ixdalor.GraphQL.State.BillingMutationsData data)
        {
            global::Ixdalor.GraphQL.ICompleteCardSetup_Billing? value = null;
            if (data.__typename.Equals("BillingMutations", global::System.StringComparison.Ordinal))
            {
                value = new global::Ixdalor.GraphQL.State.CompleteCardSetup_Billing_BillingMutations(
                    MapNonNullableICompleteCardSetup_Billing_CompleteCardSetup(data.CompleteCardSetup ?? throw new global::System.ArgumentNullException())
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return value;
        }

        private global::Ixdalor.GraphQL.State.ICompleteCardSetup_Billing_CompleteCardSetup MapNonNullableICompleteCardSetup_Billing_CompleteCardSetup(global::Ixdalor.GraphQL.State.PaymentMethodData data)
        {
            global::Ixdalor.GraphQL.State.ICompleteCardSetup_Billing_CompleteCardSetup? value = null;
            if (data.__typename.Equals("PaymentMethod", global::System.StringComparison.Ordinal))
            {
                string id = data.Id ?? throw new global::System.ArgumentNullException();
                value = new global::Ixdalor.GraphQL.State.CompleteCardSetup_Billing_CompleteCardSetup_PaymentMethod(
                    id,
                    MapNonNullableICompleteCardSetup_Billing_CompleteCardSetup_Card(data.Card ?? throw new global::System.ArgumentNullException())
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return value;
        }

        private global::Ixdalor.GraphQL.ICompleteCardSetup_Billing_CompleteCardSetup_Card MapNonNullableICompleteCardSetup_Billing_CompleteCardSetup_Card(global::Ixdalor.GraphQL.State.CardDetailsData data)
        {
            global::Ixdalor.GraphQL.ICompleteCardSetup_Billing_CompleteCardSetup_Card? value = null;
            if (data.__typename.Equals("CardDetails", global::System.StringComparison.Ordinal))
            {
                string brand = data.Brand ?? throw new global::System.ArgumentNullException();
                string last4 = data.Last4 ?? throw new global::System.ArgumentNullException();
                int expMonth = data.ExpMonth ?? throw new global::System.ArgumentNullException();
                int expYear = data.ExpYear ?? throw new global::System.ArgumentNullException();
                value = new global::Ixdalor.GraphQL.CompleteCardSetup_Billing_CompleteCardSetup_Card_CardDetails(
                    brand,
                    last4,
                    expMonth,
                    expYear
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return value;
        }

        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) => Create(dataInfo, snapshot);
    }
}

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Result info for GraphQL operation
    /// </summary>
    [GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CompleteCardSetupResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public CompleteCardSetupResultInfo(
            global::Ixdalor.GraphQL.State.BillingMutationsData billing)
        {
            Billing = billing;
        }

        public global::Ixdalor.GraphQL.State.BillingMutationsData Billing { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0ul;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new global::Ixdalor.GraphQL.State.CompleteCardSetupResultInfo(
                Billing
            );
    }
}

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Result factory for GraphQL operation
    /// </summary>
    [GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class RemovePaymentMethodResultFactory
        : global::StrawberryShake.IOperationResultDataFactory
        , global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.RemovePaymentMethodResult>
    {
        public RemovePaymentMethodResultFactory()
        {
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.IRemovePaymentMethodResult);

        public global::Ixdalor.GraphQL.State.RemovePaymentMethodResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is global::Ixdalor.GraphQL.State.RemovePaymentMethodResultInfo typedInfo)
            {
                return new global::Ixdalor.GraphQL.State.RemovePaymentMethodResult(
                    MapNonNullableIRemovePaymentMethod_Billing(typedInfo.Billing)
                );
            }

            throw new global::System.ArgumentException("RemovePaymentMethodResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IRemovePaymentMethod_Billing MapNonNullableIRemovePaymentMethod_Billing(global::Ixdalor.GraphQL.State.BillingMutationsData data)
        {
            global::Ixdalor.GraphQL.IRemovePaymentMethod_Billing? value = null;
            if (data.__typename.Equals("BillingMutations", global::System.StringComparison.Ordinal))
            {
                value = new global::Ixdalor.GraphQL.State.RemovePaymentMethod_Billing_BillingMutations(
                    MapNonNullableIRemovePaymentMethod_Billing_RemovePaymentMethod(data.RemovePaymentMethod ?? throw new global::System.ArgumentNullException())
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return value;
        }

        private global::Ixdalor.GraphQL.IRemovePaymentMethod_Billing_RemovePaymentMethod MapNonNullableIRemovePaymentMethod_Billing_RemovePaymentMethod(global::Ixdalor.GraphQL.State.PaymentMethodData data)
        {
            global::Ixdalor.GraphQL.IRemovePaymentMethod_Billing_RemovePaymentMethod? value = null;
            if (data.__typename.Equals("PaymentMethod", global::System.StringComparison.Ordinal))
            {
                string id = data.Id ?? throw new global::System.ArgumentNullException();
                value = new global::Ixdalor.GraphQL.State.RemovePaymentMethod_Billing_RemovePaymentMethod_PaymentMethod(
                    id
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return value;
        }

        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) => Create(dataInfo, snapshot);
    }
}

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Result info for GraphQL operation
    /// </summary>
    [GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class RemovePaymentMethodResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public RemovePaymentMethodResultInfo(
            global::Ixdalor.GraphQL.State.BillingMutationsData billing)
        {
            Billing = billing;
        }

        public global::Ixdalor.GraphQL.State.BillingMutationsData Billing { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0ul;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new global::Ixdalor.GraphQL.State.RemovePaymentMethodResultInfo(
                Billing
            );
    }
}

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Result factory for GraphQL operation
    /// </summary>
    [GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class MakeDefaultPaymentMethodResultFactory
        : global::StrawberryShake.IOperationResultDataFactory
        , global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.MakeDefaultPaymentMethodResult>
    {
        public MakeDefaultPaymentMethodResultFactory()
        {
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.IMakeDefaultPaymentMethodResult);

        public global::Ixdalor.GraphQL.State.MakeDefaultPaymentMethodResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is global::Ixdalor.GraphQL.State.MakeDefaultPaymentMethodResultInfo typedInfo)
            {
                return new global::Ixdalor.GraphQL.State.MakeDefaultPaymentMethodResult(
                    MapNonNullableIMakeDefaultPaymentMethod_Billing(typedInfo.Billing)
                );
            }

            throw new global::System.ArgumentException("MakeDefaultPaymentMethodResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IMakeDefaultPaymentMethod_Billing MapNonNullableIMakeDefaultPaymentMethod_Billing(global::Ixdalor.GraphQL.State.BillingMutationsData data)
        {
            global::Ixdalor.GraphQL.IMakeDefaultPaymentMethod_Billing? value = null;
            if (data.__typename.Equals("BillingMutations", global::System.StringComparison.Ordinal))
            {
                value = new global::Ixdalor.GraphQL.State.MakeDefaultPaymentMethod_Billing_BillingMutations(
                    MapNonNullableIMakeDefaultPaymentMethod_Billing_MakeDefaultPaymentMethod(data.MakeDefaultPaymentMethod ?? throw new global::System.ArgumentNullException())
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return value;
        }

        private global::Ixdalor.GraphQL.IMakeDefaultPaymentMethod_Billing_MakeDefaultPaymentMethod MapNonNullableIMakeDefaultPaymentMethod_Billing_MakeDefaultPaymentMethod(global::Ixdalor.GraphQL.State.CustomerData data)
        {
            global::Ixdalor.GraphQL.IMakeDefaultPaymentMethod_Billing_MakeDefaultPaymentMethod? value = null;
            if (data.__typename.Equals("Customer", global::System.StringComparison.Ordinal))
            {
                string id = data.Id ?? throw new global::System.ArgumentNullException();
                string? defaultPaymentMethodId = data.DefaultPaymentMethodId;
                value = new global::Ixdalor.GraphQL.State.MakeDefaultPaymentMethod_Billing_MakeDefaultPaymentMethod_Customer(
                    id,
                    defaultPaymentMethodId
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return value;
        }

        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) => Create(dataInfo, snapshot);
    }
}

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Result info for GraphQL operation
    /// </summary>
    [GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class MakeDefaultPaymentMethodResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public MakeDefaultPaymentMethodResultInfo(
            global::Ixdalor.GraphQL.State.BillingMutationsData billing)
        {
            Billing = billing;
        }

        public global::Ixdalor.GraphQL.State.BillingMutationsData Billing { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0ul;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new global::Ixdalor.GraphQL.State.MakeDefaultPaymentMethodResultInfo(
                Billing
            );
    }
}

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Result factory for GraphQL operation
    /// </summary>
    [GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class UpdateBillingContactResultFactory
        : global::StrawberryShake.IOperationResultDataFactory
        , global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.UpdateBillingContactResult>
    {
        public UpdateBillingContactResultFactory()
        {
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.IUpdateBillingContactResult);

        public global::Ixdalor.GraphQL.State.UpdateBillingContactResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is global::Ixdalor.GraphQL.State.UpdateBillingContactResultInfo typedInfo)
            {
                return new global::Ixdalor.GraphQL.State.UpdateBillingContactResult(
                    MapNonNullableIUpdateBillingContact_Billing(typedInfo.Billing)
                );
            }

            throw new global::System.ArgumentException("UpdateBillingContactResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IUpdateBillingContact_Billing MapNonNullableIUpdateBillingContact_Billing(global::Ixdalor.GraphQL.State.BillingMutationsData data)
        {
            global::Ixdalor.GraphQL.IUpdateBillingContact_Billing? value = null;
            if (data.__typename.Equals("BillingMutations", global::System.StringComparison.Ordinal))
            {
                value = new global::Ixdalor.GraphQL.State.UpdateBillingContact_Billing_BillingMutations(
                    MapNonNullableIUpdateBillingContact_Billing_UpdateBillingContact(data.UpdateBillingContact ?? throw new global::System.ArgumentNullException())
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return value;
        }

        private global::Ixdalor.GraphQL.IUpdateBillingContact_Billing_UpdateBillingContact MapNonNullableIUpdateBillingContact_Billing_UpdateBillingContact(global::Ixdalor.GraphQL.State.CustomerData data)
        {
            global::Ixdalor.GraphQL.IUpdateBillingContact_Billing_UpdateBillingContact? value = null;
            if (data.__typename.Equals("Customer", global::System.StringComparison.Ordinal))
            {
                string id = data.Id ?? throw new global::System.ArgumentNullException();
                string email = data.Email ?? throw new global::System.ArgumentNullException();
                string name = data.Name ?? throw new global::System.ArgumentNullException();
                value = new global::Ixdalor.GraphQL.State.UpdateBillingContact_Billing_UpdateBillingContact_Customer(
                    id,
                    email,
                    name
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return value;
        }

        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) => Create(dataInfo, snapshot);
    }
}

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Result info for GraphQL operation
    /// </summary>
    [GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class UpdateBillingContactResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public UpdateBillingContactResultInfo(
            global::Ixdalor.GraphQL.State.BillingMutationsData billing)
        {
            Billing = billing;
        }

        public global::Ixdalor.GraphQL.State.BillingMutationsData Billing { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0ul;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new global::Ixdalor.GraphQL.State.UpdateBillingContactResultInfo(
                Billing
            );
    }
}
