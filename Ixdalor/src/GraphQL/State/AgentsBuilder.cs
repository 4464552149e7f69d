using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class AgentsBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IAgentsResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.AgentType> _agentTypeParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, string> _stringParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<bool, bool> _booleanParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;

        public AgentsBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IAgentsResult> resultDataFactory
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _agentTypeParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.AgentType>("AgentType") ?? throw new global::System.ArgumentException("No serializer for type `AgentType` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ?? throw new global::System.ArgumentException("No serializer for type `String` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<bool, bool>("Boolean") ?? throw new global::System.ArgumentException("No serializer for type `Boolean` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime") ?? throw new global::System.ArgumentException("No serializer for type `DateTime` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IAgentsResult> ResultDataFactory { get; }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(
            global::System.Text.Json.JsonElement obj)
        {
            return new AgentsResultInfo(
                Deserialize_NonNullableIAgents_Me(obj.GetPropertyOrNull("me"))
            );
        }

        private global::Ixdalor.GraphQL.State.UserData Deserialize_NonNullableIAgents_Me(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) throw new global::System.ArgumentNullException();
            global::System.String? typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals("User", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.UserData(
                    typeName,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    default,
                    Deserialize_NonNullableIAgents_Me_AgentsNonNullableArray(obj.GetPropertyOrNull("agents")),
                    default,
                    default,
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

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.StorageProviderData> Deserialize_NonNullableIAgents_Me_AgentsNonNullableArray(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) throw new global::System.ArgumentNullException();
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null) throw new global::System.ArgumentNullException();
            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.StorageProviderData>();

            foreach (var element in obj.Value.EnumerateArray())
            {
                list.Add(Deserialize_NonNullableIAgents_Me_Agents(element));
            }

            return list;
        }

        private global::Ixdalor.GraphQL.State.StorageProviderData Deserialize_NonNullableIAgents_Me_Agents(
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
                    default,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("creatorId")),
                    Deserialize_String(obj.GetPropertyOrNull("nodeId")),
                    Deserialize_DateTimeOffset(obj.GetPropertyOrNull("lastSeenAt")),
                    Deserialize_NonNullableAgentType(obj.GetPropertyOrNull("agentType")),
                    default,
                    default
                );
            }


            throw new global::System.NotSupportedException();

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

        private global::System.String? Deserialize_String(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) return default;
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null) return default;
            return _stringParser.Parse(obj.Value.GetString());

        }

        private global::System.DateTimeOffset? Deserialize_DateTimeOffset(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) return default;
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null) return default;
            return _dateTimeParser.Parse(obj.Value.GetString());

        }

        private global::Ixdalor.GraphQL.AgentType Deserialize_NonNullableAgentType(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) throw new global::System.ArgumentNullException();
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null) throw new global::System.ArgumentNullException();
            return _agentTypeParser.Parse(obj.Value.GetString());

        }
    }
}
