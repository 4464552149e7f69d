using System.CodeDom.Compiler;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class AgentNavBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IAgentNavResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.FolderEntryStatus> _folderEntryStatusParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, string> _stringParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<bool, bool> _booleanParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, string> _agentTargetGraphqlWrapperParser;

        public AgentNavBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IAgentNavResult> resultDataFactory
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _folderEntryStatusParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.FolderEntryStatus>("FolderEntryStatus") ?? throw new global::System.ArgumentException("No serializer for type `FolderEntryStatus` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ?? throw new global::System.ArgumentException("No serializer for type `String` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<bool, bool>("Boolean") ?? throw new global::System.ArgumentException("No serializer for type `Boolean` found.");
            _agentTargetGraphqlWrapperParser = serializerResolver.GetLeafValueParser<string, string>("AgentTargetGraphqlWrapper") ?? throw new global::System.ArgumentException("No serializer for type `AgentTargetGraphqlWrapper` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IAgentNavResult> ResultDataFactory { get; }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(
            global::System.Text.Json.JsonElement obj)
        {
            return new AgentNavResultInfo(
                Deserialize_NonNullableIAgentNav_Agent(obj.GetPropertyOrNull("agent"))
            );
        }

        private global::Ixdalor.GraphQL.State.StorageProviderData Deserialize_NonNullableIAgentNav_Agent(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) throw new global::System.ArgumentNullException();
            global::System.String? typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals("StorageProvider", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.StorageProviderData(
                    typeName,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")),
                    Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("online")),
                    Deserialize_NonNullableIAgentNav_Agent_FolderEntriesNonNullableArray(obj.GetPropertyOrNull("folderEntries")),
                    default,
                    default,
                    default,
                    default,
                    default,
                    default
                );
            }


            throw new global::System.NotSupportedException();

        }

        private global::System.Guid Deserialize_NonNullableGuid(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) throw new global::System.ArgumentNullException();
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null) throw new global::System.ArgumentNullException();
            return _uUIDParser.Parse(obj.Value.GetString());

        }

        private global::System.String Deserialize_NonNullableString(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) throw new global::System.ArgumentNullException();
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null) throw new global::System.ArgumentNullException();
            return _stringParser.Parse(obj.Value.GetString());

        }

        private global::System.Boolean Deserialize_NonNullableBoolean(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) throw new global::System.ArgumentNullException();
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null) throw new global::System.ArgumentNullException();
            return _booleanParser.Parse(obj.Value.GetBoolean());

        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.FolderEntryResultData> Deserialize_NonNullableIAgentNav_Agent_FolderEntriesNonNullableArray(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) throw new global::System.ArgumentNullException();
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null) throw new global::System.ArgumentNullException();
            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.FolderEntryResultData>();

            foreach (var element in obj.Value.EnumerateArray())
            {
                list.Add(Deserialize_NonNullableIAgentNav_Agent_FolderEntries(element));
            }

            return list;
        }

        private global::Ixdalor.GraphQL.State.FolderEntryResultData Deserialize_NonNullableIAgentNav_Agent_FolderEntries(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) throw new global::System.ArgumentNullException();
            global::System.String? typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals("FolderEntryResult", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.FolderEntryResultData(
                    typeName,
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableFolderEntryStatus(obj.GetPropertyOrNull("status")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("path")),
                    default
                );
            }


            throw new global::System.NotSupportedException();

        }

        private global::Ixdalor.GraphQL.FolderEntryStatus Deserialize_NonNullableFolderEntryStatus(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) throw new global::System.ArgumentNullException();
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null) throw new global::System.ArgumentNullException();
            return _folderEntryStatusParser.Parse(obj.Value.GetString());

        }
    }
}
