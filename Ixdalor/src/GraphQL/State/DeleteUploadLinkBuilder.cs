/*
 * Builds the stored result of the delete-upload-link mutation from its JSON response. BuildData
 * reads the uploadLinks object and verifies its __typename. It then reads that object's delete
 * field as an UploadLink that carries an id and a softDeletedAt time. The mutations object, the
 * link and its id must be present and non-null, or ArgumentNullException is thrown; an unknown
 * __typename throws NotSupportedException. softDeletedAt, by contrast, may be absent or null and
 * then becomes a null DateTimeOffset. Both scalar parsers are resolved by name in the constructor
 * and reused for every response this builder handles.
 */
using System;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

#nullable enable

namespace Ixdalor.GraphQL.State
{
    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class DeleteUploadLinkBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IDeleteUploadLinkResult>
    {

        /// <summary>
        /// Parses UUID scalar strings into Guid for the link id.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;
        /// <summary>
        /// Parses DateTime scalar strings into DateTimeOffset for the softDeletedAt field.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, System.DateTimeOffset> _dateTimeParser;

        public DeleteUploadLinkBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IDeleteUploadLinkResult> resultDataFactory
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver
        )
        {
            ResultDataFactory = resultDataFactory ?? throw new System.ArgumentNullException(nameof(resultDataFactory));

            _uUIDParser = serializerResolver.GetLeafValueParser<string, System.Guid>("UUID") ?? throw new System.ArgumentException("No serializer for type `UUID` found.");
            // As with the UUID lookup, a missing DateTime serializer stops construction with
            // ArgumentException rather than failing later during parsing.
            _dateTimeParser = serializerResolver.GetLeafValueParser<string, System.DateTimeOffset>("DateTime") ?? throw new System.ArgumentException("No serializer for type `DateTime` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IDeleteUploadLinkResult> ResultDataFactory
        {
            get;
        }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            // For
            // {"uploadLinks":{"__typename":"UploadLinkMutations","delete":{"__typename":"UploadLink","id":"…","softDeletedAt":null}}},
            // the result holds an UploadLinkData whose id is parsed and whose softDeletedAt is
            // null.
            return new global::Ixdalor.GraphQL.State.DeleteUploadLinkResultInfo(Deserialize_NonNullableIDeleteUploadLink_UploadLinks(obj.GetPropertyOrNull("uploadLinks")));
        }

        private global::Ixdalor.GraphQL.State.UploadLinkMutationsData Deserialize_NonNullableIDeleteUploadLink_UploadLinks(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            string? __typename;
            
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }
            else
            {
                // A missing __typename makes GetProperty throw KeyNotFoundException; a null
                // typename reaches the default case and throws NotSupportedException.
                __typename = obj.Value.GetProperty("__typename").GetString();
            }
            
            switch (__typename)
            {
                case "UploadLinkMutations":
                {
                    // UploadLinkMutationsData takes seven slots after the typename; only the
                    // fourth, the delete result, is filled here, and the rest stay null.
                    return new global::Ixdalor.GraphQL.State.UploadLinkMutationsData(__typename, null,null,null, Deserialize_NonNullableIDeleteUploadLink_UploadLinks_Delete(obj.GetPropertyOrNull("delete")),null,null,null);
                }
            
                default:
                    throw new global::System.NotSupportedException();
            }
        }

        private global::Ixdalor.GraphQL.State.UploadLinkData Deserialize_NonNullableIDeleteUploadLink_UploadLinks_Delete(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            string? __typename;
            
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }
            else
            {
                __typename = obj.Value.GetProperty("__typename").GetString();
            }
            
            switch (__typename)
            {
                case "UploadLink":
                {
                    // The id fills the first slot after the typename and softDeletedAt the fifth;
                    // an absent or null softDeletedAt is stored as null rather than rejected, and
                    // the other eight slots are null.
                    return new global::Ixdalor.GraphQL.State.UploadLinkData(__typename, Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),null,null,null, Deserialize_DateTimeOffset(obj.GetPropertyOrNull("softDeletedAt")),null,null,null,null,null);
                }
            
                default:
                    throw new global::System.NotSupportedException();
            }
        }

        private global::System.Guid Deserialize_NonNullableGuid(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _uUIDParser.Parse(obj.Value.GetString()!)!;
        }
        /// <summary>
        /// Unlike Deserialize_NonNullableGuid, both an absent property and a JSON null return null,
        /// so a link without a soft-delete time still builds.
        /// </summary>
        private global::System.DateTimeOffset? Deserialize_DateTimeOffset(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            // A non-string JSON value makes GetString throw InvalidOperationException; the
            // string's contents are interpreted by the DateTime parser.
            return _dateTimeParser.Parse(obj.Value.GetString()!)!;
        }
    }
}
