using System;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using Ixdalor.GraphQL.State;

namespace Ixdalor.GraphQL.State
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class TermsAcceptanceBuilder
        : OperationResultBuilder<ITermsAcceptanceResult>
    {
        private readonly ILeafValueParser<string, global::System.Guid> _uUIDParser;

        private readonly ILeafValueParser<string, string> _naiveDateTimeParser;

        public TermsAcceptanceBuilder(
            IOperationResultDataFactory<ITermsAcceptanceResult> resultDataFactory,
            ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ??
                throw new ArgumentNullException(nameof(resultDataFactory));
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ??
                throw new ArgumentException(
                    "No serializer for type `UUID` found.");
            _naiveDateTimeParser = serializerResolver.GetLeafValueParser<string, string>("NaiveDateTime") ??
                throw new ArgumentException(
                    "No serializer for type `NaiveDateTime` found.");
        }

        protected override IOperationResultDataFactory<ITermsAcceptanceResult> ResultDataFactory { get; }

        protected override IOperationResultDataInfo BuildData(
            global::System.Text.Json.JsonElement obj)
        {
            return new global::Ixdalor.GraphQL.State.TermsAcceptanceResultInfo(
                Deserialize_NonNullableITermsAcceptance_Me(
                    obj.GetPropertyOrNull("me")));
        }

        private global::Ixdalor.GraphQL.State.UserData Deserialize_NonNullableITermsAcceptance_Me(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return obj.Value.GetProperty("__typename").GetString() switch
            {
                "User" => new global::Ixdalor.GraphQL.State.UserData(
                    __typename: "User"!,
                    id: Deserialize_NonNullableGuid(
                        obj.GetPropertyOrNull("id")),
                    termsOfUseAcceptedAt: Deserialize_String(
                        obj.GetPropertyOrNull("termsOfUseAcceptedAt"))),
                _ => throw new NotSupportedException()
            };
        }

        private global::System.Guid Deserialize_NonNullableGuid(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            global::System.Guid result;
            result = _uUIDParser.Parse(obj.Value.GetString()!);
            return result;
        }

        private string? Deserialize_String(
            JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }

            string result;
            result = _naiveDateTimeParser.Parse(obj.Value.GetString()!);
            return result;
        }
    }
}
