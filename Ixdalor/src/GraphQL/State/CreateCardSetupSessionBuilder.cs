using System.CodeDom.Compiler;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class CreateCardSetupSessionBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.ICreateCardSetupSessionResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, string> _stringParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;

        public CreateCardSetupSessionBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.ICreateCardSetupSessionResult> resultDataFactory
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ?? throw new global::System.ArgumentException("No serializer for type `String` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime") ?? throw new global::System.ArgumentException("No serializer for type `DateTime` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.ICreateCardSetupSessionResult> ResultDataFactory { get; }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(
            global::System.Text.Json.JsonElement obj)
        {
            return new CreateCardSetupSessionResultInfo(
                Deserialize_NonNullableICreateCardSetupSession_Billing(obj.GetPropertyOrNull("billing"))
            );
        }

        private global::Ixdalor.GraphQL.State.BillingMutationsData Deserialize_NonNullableICreateCardSetupSession_Billing(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) throw new global::System.ArgumentNullException();
            global::System.String? typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals("BillingMutations", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.BillingMutationsData(
                    typeName,
                    Deserialize_NonNullableICreateCardSetupSession_Billing_CreateCardSetupSession(obj.GetPropertyOrNull("createCardSetupSession")),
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

        private global::Ixdalor.GraphQL.State.CardSetupSessionData Deserialize_NonNullableICreateCardSetupSession_Billing_CreateCardSetupSession(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) throw new global::System.ArgumentNullException();
            global::System.String? typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals("CardSetupSession", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.CardSetupSessionData(
                    typeName,
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("url")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("sessionId")),
                    Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull("expiresAt"))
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

        private global::System.DateTimeOffset Deserialize_NonNullableDateTimeOffset(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) throw new global::System.ArgumentNullException();
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null) throw new global::System.ArgumentNullException();
            return _dateTimeParser.Parse(obj.Value.GetString());

        }
    }
}
