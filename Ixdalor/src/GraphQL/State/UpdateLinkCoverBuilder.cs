using System;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using Ixdalor.GraphQL.State;

namespace Ixdalor.GraphQL.State
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateLinkCoverBuilder
        : OperationResultBuilder<IUpdateLinkCoverResult>
    {
        private readonly ILeafValueParser<string, global::System.Guid> _uUIDParser;

        private readonly ILeafValueParser<string, string> _stringParser;

        public UpdateLinkCoverBuilder(
            IOperationResultDataFactory<IUpdateLinkCoverResult> resultDataFactory,
            ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ??
                throw new ArgumentNullException(nameof(resultDataFactory));
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ??
                throw new ArgumentException(
                    "No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ??
                throw new ArgumentException(
                    "No serializer for type `String` found.");
        }

        protected override IOperationResultDataFactory<IUpdateLinkCoverResult> ResultDataFactory { get; }

        protected override IOperationResultDataInfo BuildData(
            global::System.Text.Json.JsonElement obj)
        {
            return new global::Ixdalor.GraphQL.State.UpdateLinkCoverResultInfo(
                Deserialize_NonNullableIUpdateLinkCover_Links(
                    obj.GetPropertyOrNull("links")));
        }

        private global::Ixdalor.GraphQL.State.LinkMutationsData Deserialize_NonNullableIUpdateLinkCover_Links(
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
                "LinkMutations" => new global::Ixdalor.GraphQL.State.LinkMutationsData(
                    __typename: "LinkMutations"!,
                    update: Deserialize_NonNullableIUpdateLinkCover_Links_Update(
                        obj.GetPropertyOrNull("update"))),
                _ => throw new NotSupportedException()
            };
        }

        private global::Ixdalor.GraphQL.State.LinkData Deserialize_NonNullableIUpdateLinkCover_Links_Update(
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
                "Link" => new global::Ixdalor.GraphQL.State.LinkData(
                    __typename: "Link"!,
                    id: Deserialize_NonNullableGuid(
                        obj.GetPropertyOrNull("id")),
                    cover: Deserialize_StringNonNullableArray(
                        obj.GetPropertyOrNull("cover"))),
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

        private global::System.Collections.Generic.IReadOnlyList<string>? Deserialize_StringNonNullableArray(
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

            global::System.Collections.Generic.List<string> list = new global::System.Collections.Generic.List<string>();
            foreach (global::System.Text.Json.JsonElement item in obj.Value.EnumerateArray())
            {
                list.Add(Deserialize_NonNullableString(item));
            }

            return list;
        }

        private string Deserialize_NonNullableString(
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

            string result;
            result = _stringParser.Parse(obj.Value.GetString()!);
            return result;
        }
    }
}
