/*
 * Builds the stored result of the expire-link mutation from its JSON response. BuildData reads the
 * links object, which must have __typename LinkMutations. It then reads that object's expire
 * field, which must be a Link, and keeps only the link's id, parsed with the UUID parser resolved
 * in the constructor. An absent or JSON-null object or id throws ArgumentNullException and an
 * unrecognised __typename throws NotSupportedException, so no partial result is produced from an
 * unexpected shape.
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
    public class ExpireLinkBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IExpireLinkResult>
    {

        /// <summary>
        /// UUID scalar parser, fetched once by name and used for the expired link's id.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;

        public ExpireLinkBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IExpireLinkResult> resultDataFactory
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver
        )
        {
            ResultDataFactory = resultDataFactory ?? throw new System.ArgumentNullException(nameof(resultDataFactory));

            // A resolver without a UUID serializer makes construction fail here with
            // ArgumentException.
            _uUIDParser = serializerResolver.GetLeafValueParser<string, System.Guid>("UUID") ?? throw new System.ArgumentException("No serializer for type `UUID` found.");
        }

        /// <summary>
        /// Factory exposed to the base builder; assigned only in the constructor after a null
        /// check.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IExpireLinkResult> ResultDataFactory
        {
            get;
        }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            // For
            // {"links":{"__typename":"LinkMutations","expire":{"__typename":"Link","id":"…"}}},
            // the result holds a LinkMutationsData wrapping a LinkData that carries just the
            // typename and id.
            return new global::Ixdalor.GraphQL.State.ExpireLinkResultInfo(Deserialize_NonNullableIExpireLink_Links(obj.GetPropertyOrNull("links")));
        }

        private global::Ixdalor.GraphQL.State.LinkMutationsData Deserialize_NonNullableIExpireLink_Links(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            string? __typename;
            
            // A null obj covers an absent property; this check covers a property present with a
            // JSON null value.
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }
            else
            {
                // GetProperty throws KeyNotFoundException if __typename is missing; a null
                // typename goes to the default case.
                __typename = obj.Value.GetProperty("__typename").GetString();
            }
            
            switch (__typename)
            {
                case "LinkMutations":
                {
                    // The expire result fills the third slot after the typename; the other four
                    // slots stay null.
                    return new global::Ixdalor.GraphQL.State.LinkMutationsData(__typename, null,null, Deserialize_NonNullableIExpireLink_Links_Expire(obj.GetPropertyOrNull("expire")),null,null);
                }
            
                default:
                    throw new global::System.NotSupportedException();
            }
        }

        private global::Ixdalor.GraphQL.State.LinkData Deserialize_NonNullableIExpireLink_Links_Expire(global::System.Text.Json.JsonElement? obj)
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
                case "Link":
                {
                    // After the typename and id, all nineteen remaining LinkData slots are passed
                    // as null, since only the id is read.
                    return new global::Ixdalor.GraphQL.State.LinkData(__typename, Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                        null,null,null,null,null,
                        null,null,null,null,null,
                        null,null,null,null,null,
                        null,null,null,null);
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

            // A non-string id makes GetString throw InvalidOperationException; the null-forgiving
            // operators only suppress warnings.
            return _uUIDParser.Parse(obj.Value.GetString()!)!;
        }
    }
}
