using System;
using System.CodeDom.Compiler;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateLinkBuilder
        : OperationResultBuilder<IUpdateLinkResult>
    {
        private readonly ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly ILeafValueParser<string, string> _stringParser;
        private readonly ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;
        private readonly ILeafValueParser<bool, bool> _booleanParser;

        public UpdateLinkBuilder(
            IOperationResultDataFactory<IUpdateLinkResult> resultDataFactory,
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

        protected override IOperationResultDataFactory<IUpdateLinkResult> ResultDataFactory { get; }

        protected override IOperationResultDataInfo BuildData(JsonElement obj)
        {
            global::Ixdalor.GraphQL.State.LinkMutationsData links0 = Deserialize_NonNullableIUpdateLink_Links(
                obj.GetPropertyOrNull("links"));
            return new UpdateLinkResultInfo(links0);
        }

        private global::Ixdalor.GraphQL.State.LinkMutationsData Deserialize_NonNullableIUpdateLink_Links(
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

            if (typename?.Equals("LinkMutations", global::System.StringComparison.Ordinal) == true)
            {
                string? __typename0 = typename;
                global::Ixdalor.GraphQL.State.LinkData? update0 = Deserialize_NonNullableIUpdateLink_Links_Update(
                    obj.GetPropertyOrNull("update"));
                return new global::Ixdalor.GraphQL.State.LinkMutationsData(__typename0, default, default, default, default, update0);
            }

            throw new NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.LinkData? Deserialize_NonNullableIUpdateLink_Links_Update(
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

            if (typename?.Equals("Link", global::System.StringComparison.Ordinal) == true)
            {
                string? __typename0 = typename;
                global::System.Guid? id0 = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                string? name0 = Deserialize_NonNullableString(obj.GetPropertyOrNull("name"));
                bool? allowComments0 = Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("allowComments"));
                bool? allowDownloads0 = Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("allowDownloads"));
                bool? allowUploads0 = Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("allowUploads"));
                bool? requireFolderName0 = Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("requireFolderName"));
                bool? keepFolderStructure0 = Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("keepFolderStructure"));
                return new global::Ixdalor.GraphQL.State.LinkData(__typename0, id0, name0, default, default, default, default, allowComments0, allowDownloads0, allowUploads0, requireFolderName0, keepFolderStructure0, default, default, default, default, default, default, default, default, default);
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
