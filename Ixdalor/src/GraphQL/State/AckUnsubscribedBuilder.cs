using System.CodeDom.Compiler;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class AckUnsubscribedBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IAckUnsubscribedResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;

        public AckUnsubscribedBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IAckUnsubscribedResult> resultDataFactory
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IAckUnsubscribedResult> ResultDataFactory { get; }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(
            global::System.Text.Json.JsonElement obj)
        {
            return new AckUnsubscribedResultInfo(
                Deserialize_NonNullableIAckUnsubscribed_WorkspaceUsers(obj.GetPropertyOrNull("workspaceUsers"))
            );
        }

        private global::Ixdalor.GraphQL.State.WorkspaceUserMutationsData Deserialize_NonNullableIAckUnsubscribed_WorkspaceUsers(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) throw new global::System.ArgumentNullException();
            global::System.String? typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals("WorkspaceUserMutations", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.WorkspaceUserMutationsData(
                    typeName,
                    Deserialize_NonNullableIAckUnsubscribed_WorkspaceUsers_AckUnsubscribed(obj.GetPropertyOrNull("ackUnsubscribed")),
                    default
                );
            }


            throw new global::System.NotSupportedException();

        }

        private global::Ixdalor.GraphQL.State.WorkspaceUserData Deserialize_NonNullableIAckUnsubscribed_WorkspaceUsers_AckUnsubscribed(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) throw new global::System.ArgumentNullException();
            global::System.String? typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals("WorkspaceUser", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.WorkspaceUserData(
                    typeName,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    default,
                    default,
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
    }
}
