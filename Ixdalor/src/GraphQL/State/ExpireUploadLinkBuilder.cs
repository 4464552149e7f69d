/*
 * Builds the stored result of the expire-upload-link mutation from its JSON response. BuildData
 * reads the uploadLinks object, which must have __typename UploadLinkMutations. It then reads that
 * object's expire field as an UploadLink that carries an id and an expiresAt time. The mutations
 * object, the link and the id are required, so an absent or null value throws
 * ArgumentNullException and an unknown __typename throws NotSupportedException. expiresAt,
 * however, may be absent or null and is then stored as null. The UUID and DateTime parsers are
 * resolved by name once in the constructor and reused for each response.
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
    public class ExpireUploadLinkBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IExpireUploadLinkResult>
    {

        /// <summary>
        /// Parses UUID scalar strings into Guid for the link id.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;
        /// <summary>
        /// Parses DateTime scalar strings into DateTimeOffset for the expiresAt field.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, System.DateTimeOffset> _dateTimeParser;

        public ExpireUploadLinkBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IExpireUploadLinkResult> resultDataFactory
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver
        )
        {
            ResultDataFactory = resultDataFactory ?? throw new System.ArgumentNullException(nameof(resultDataFactory));

            _uUIDParser = serializerResolver.GetLeafValueParser<string, System.Guid>("UUID") ?? throw new System.ArgumentException("No serializer for type `UUID` found.");
            // A missing DateTime serializer stops construction with ArgumentException, just as a
            // missing UUID serializer does on the line above.
            _dateTimeParser = serializerResolver.GetLeafValueParser<string, System.DateTimeOffset>("DateTime") ?? throw new System.ArgumentException("No serializer for type `DateTime` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IExpireUploadLinkResult> ResultDataFactory
        {
            get;
        }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            // For
            // {"uploadLinks":{"__typename":"UploadLinkMutations","expire":{"__typename":"UploadLink","id":"…","expiresAt":null}}},
            // the result holds an UploadLinkData whose id is parsed and whose expiresAt is null.
            return new global::Ixdalor.GraphQL.State.ExpireUploadLinkResultInfo(Deserialize_NonNullableIExpireUploadLink_UploadLinks(obj.GetPropertyOrNull("uploadLinks")));
        }

        private global::Ixdalor.GraphQL.State.UploadLinkMutationsData Deserialize_NonNullableIExpireUploadLink_UploadLinks(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            string? __typename;
            
            // Absence of the property was handled above; this branch rejects a property present
            // with a JSON null value.
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }
            else
            {
                // GetProperty throws KeyNotFoundException when __typename is missing; a null
                // typename falls to the default case and throws NotSupportedException.
                __typename = obj.Value.GetProperty("__typename").GetString();
            }
            
            switch (__typename)
            {
                case "UploadLinkMutations":
                {
                    // The expire result fills the fifth of the seven slots after the typename; the
                    // other six stay null.
                    return new global::Ixdalor.GraphQL.State.UploadLinkMutationsData(__typename, null,null,null,null, Deserialize_NonNullableIExpireUploadLink_UploadLinks_Expire(obj.GetPropertyOrNull("expire")),null,null);
                }
            
                default:
                    throw new global::System.NotSupportedException();
            }
        }

        private global::Ixdalor.GraphQL.State.UploadLinkData Deserialize_NonNullableIExpireUploadLink_UploadLinks_Expire(global::System.Text.Json.JsonElement? obj)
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
                    // The id fills the first slot after the typename and expiresAt the second; an
                    // absent or null expiresAt becomes null, and the remaining eight slots are
                    // null.
                    return new global::Ixdalor.GraphQL.State.UploadLinkData(__typename, Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),Deserialize_DateTimeOffset(obj.GetPropertyOrNull("expiresAt")),null,null,null,null,null,null,null,null);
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
        /// Unlike Deserialize_NonNullableGuid, an absent property or a JSON null returns null
        /// instead of throwing, so a link without an expiry time still builds.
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

            // GetString throws InvalidOperationException for a non-string value; the string
            // content is interpreted by the DateTime parser.
            return _dateTimeParser.Parse(obj.Value.GetString()!)!;
        }
    }
}
