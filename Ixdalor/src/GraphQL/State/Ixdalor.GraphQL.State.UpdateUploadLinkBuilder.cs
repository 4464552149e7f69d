using System;
using System.CodeDom.Compiler;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateUploadLinkBuilder
        : OperationResultBuilder<IUpdateUploadLinkResult>
    {
        private readonly ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly ILeafValueParser<string, string> _stringParser;
        private readonly ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;
        private readonly ILeafValueParser<bool, bool> _booleanParser;

        public UpdateUploadLinkBuilder(
            IOperationResultDataFactory<IUpdateUploadLinkResult> resultDataFactory,
            ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory
                ?? throw new ArgumentNullException(nameof(resultDataFactory));
            _uUIDParser = serializerResolver
                .GetLeafValueParser<string, global::System.Guid>("UUID")
                ?? throw new ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver
                .GetLeafValueParser<string, string>("String")
                ?? throw new ArgumentException("No serializer for type `String` found.");
            _dateTimeParser = serializerResolver
                .GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime")
                ?? throw new ArgumentException("No serializer for type `DateTime` found.");
            _booleanParser = serializerResolver
                .GetLeafValueParser<bool, bool>("Boolean")
                ?? throw new ArgumentException("No serializer for type `Boolean` found.");
        }

        protected override IOperationResultDataFactory<IUpdateUploadLinkResult> ResultDataFactory { get; }

        protected override IOperationResultDataInfo BuildData(JsonElement obj)
        {
            global::Ixdalor.GraphQL.State.UploadLinkMutationsData uploadLinks0 = Deserialize_NonNullableIUpdateUploadLink_UploadLinks(
                obj.GetPropertyOrNull("uploadLinks"));
            return new UpdateUploadLinkResultInfo(uploadLinks0);
        }

        private global::Ixdalor.GraphQL.State.UploadLinkMutationsData Deserialize_NonNullableIUpdateUploadLink_UploadLinks(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            string? typename = default;
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            typename = obj.Value.GetProperty("__typename").GetString();

            if (typename?.Equals("UploadLinkMutations", global::System.StringComparison.Ordinal) == true)
            {
                string? __typename0 = typename;
                global::Ixdalor.GraphQL.State.UploadLinkData? update0 = Deserialize_NonNullableIUpdateUploadLink_UploadLinks_Update(
                    obj.GetPropertyOrNull("update"));
                return new global::Ixdalor.GraphQL.State.UploadLinkMutationsData(__typename0, default, default, default, default, default, default, update0);
            }

            throw new NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.UploadLinkData Deserialize_NonNullableIUpdateUploadLink_UploadLinks_Update(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            string? typename = default;
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            typename = obj.Value.GetProperty("__typename").GetString();

            if (typename?.Equals("UploadLink", global::System.StringComparison.Ordinal) == true)
            {
                string? __typename0 = typename;
                global::System.Guid? id0 = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                string? name0 = Deserialize_NonNullableString(obj.GetPropertyOrNull("name"));
                global::System.DateTimeOffset? expiresAt0 = Deserialize_DateTimeOffset(obj.GetPropertyOrNull("expiresAt"));
                bool? passwordRequired0 = Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("passwordRequired"));
                return new global::Ixdalor.GraphQL.State.UploadLinkData(__typename0, id0, expiresAt0, passwordRequired0, name0, default, default, default, default, default, default);
            }

            throw new NotSupportedException();
        }

        private global::System.Guid Deserialize_NonNullableGuid(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _uUIDParser.Parse(obj.Value.GetString());
        }

        private string? Deserialize_NonNullableString(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _stringParser.Parse(obj.Value.GetString());
        }

        private global::System.DateTimeOffset? Deserialize_DateTimeOffset(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                return null;
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }

            return _dateTimeParser.Parse(obj.Value.GetString());
        }

        private bool? Deserialize_NonNullableBoolean(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _booleanParser.Parse(obj.Value.GetBoolean());
        }
    }
}
