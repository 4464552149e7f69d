using System.CodeDom.Compiler;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class CompleteCardSetupBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.ICompleteCardSetupResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, string> _stringParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<int, int> _intParser;

        public CompleteCardSetupBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.ICompleteCardSetupResult> resultDataFactory
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ?? throw new global::System.ArgumentException("No serializer for type `String` found.");
            _intParser = serializerResolver.GetLeafValueParser<int, int>("Int") ?? throw new global::System.ArgumentException("No serializer for type `Int` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.ICompleteCardSetupResult> ResultDataFactory { get; }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(
            global::System.Text.Json.JsonElement obj)
        {
            return new CompleteCardSetupResultInfo(
                Deserialize_NonNullableICompleteCardSetup_Billing(obj.GetPropertyOrNull("billing"))
            );
        }

        private global::Ixdalor.GraphQL.State.BillingMutationsData Deserialize_NonNullableICompleteCardSetup_Billing(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) throw new global::System.ArgumentNullException();
            global::System.String? typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals("BillingMutations", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.BillingMutationsData(
                    typeName,
                    default,
                    Deserialize_NonNullableICompleteCardSetup_Billing_CompleteCardSetup(obj.GetPropertyOrNull("completeCardSetup")),
                    default,
                    default,
                    default,
                    default,
                    default
                );
            }


            throw new global::System.NotSupportedException();

        }

        private global::Ixdalor.GraphQL.State.PaymentMethodData Deserialize_NonNullableICompleteCardSetup_Billing_CompleteCardSetup(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) throw new global::System.ArgumentNullException();
            global::System.String? typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals("PaymentMethod", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.PaymentMethodData(
                    typeName,
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableICompleteCardSetup_Billing_CompleteCardSetup_Card(obj.GetPropertyOrNull("card"))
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

        private global::Ixdalor.GraphQL.State.CardDetailsData Deserialize_NonNullableICompleteCardSetup_Billing_CompleteCardSetup_Card(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) throw new global::System.ArgumentNullException();
            global::System.String? typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals("CardDetails", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.CardDetailsData(
                    typeName,
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("brand")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("last4")),
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("expMonth")),
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("expYear"))
                );
            }


            throw new global::System.NotSupportedException();

        }

        private global::System.Int32 Deserialize_NonNullableInt32(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue) throw new global::System.ArgumentNullException();
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null) throw new global::System.ArgumentNullException();
            return _intParser.Parse(obj.Value.GetInt32());

        }
    }
}
