/*
 * Turns the JSON response of the delete-storage-provider mutation into the client's stored result
 * form. BuildData reads the storageProviders object and checks its __typename. It then descends
 * into that object's delete field, checks that __typename too, and parses the id through the UUID
 * parser resolved once in the constructor. Every level is treated as non-nullable: an absent
 * property or a JSON null throws ArgumentNullException, and an unexpected __typename throws
 * NotSupportedException. Any departure from the expected shape therefore aborts the whole build
 * instead of producing partial data.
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
    public class DeleteStorageProviderBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IDeleteStorageProviderResult>
    {

        /// <summary>
        /// Parser for the UUID scalar, looked up by name from the serializer resolver and used for
        /// the id read in this builder.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;

        public DeleteStorageProviderBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IDeleteStorageProviderResult> resultDataFactory
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver
        )
        {
            ResultDataFactory = resultDataFactory ?? throw new System.ArgumentNullException(nameof(resultDataFactory));

            // Resolving the parser here means a missing UUID serializer fails at construction with
            // ArgumentException instead of when the first response arrives.
            _uUIDParser = serializerResolver.GetLeafValueParser<string, System.Guid>("UUID") ?? throw new System.ArgumentException("No serializer for type `UUID` found.");
        }

        /// <summary>
        /// Factory handed to the base builder; it is set only by the constructor, which rejects
        /// null.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IDeleteStorageProviderResult> ResultDataFactory
        {
            get;
        }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            // For a response shaped like
            // {"storageProviders":{"__typename":"StorageProviderMutations","delete":{"__typename":"StorageProvider","id":"…"}}},
            // the result info holds a StorageProviderMutationsData that wraps a
            // StorageProviderData with just the typename and id.
            return new global::Ixdalor.GraphQL.State.DeleteStorageProviderResultInfo(Deserialize_NonNullableIDeleteStorageProvider_StorageProviders(obj.GetPropertyOrNull("storageProviders")));
        }

        private global::Ixdalor.GraphQL.State.StorageProviderMutationsData Deserialize_NonNullableIDeleteStorageProvider_StorageProviders(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            string? __typename;
            
            // A null obj means the property was absent, which the check above handles; this branch
            // handles a property that is present but holds a JSON null.
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }
            else
            {
                // GetProperty throws KeyNotFoundException when __typename is missing, while a JSON
                // null typename yields null and falls through to the default case.
                __typename = obj.Value.GetProperty("__typename").GetString();
            }
            
            switch (__typename)
            {
                case "StorageProviderMutations":
                {
                    return new global::Ixdalor.GraphQL.State.StorageProviderMutationsData(__typename, Deserialize_NonNullableIDeleteStorageProvider_StorageProviders_Delete(obj.GetPropertyOrNull("delete")));
                }
            
                default:
                    throw new global::System.NotSupportedException();
            }
        }

        private global::Ixdalor.GraphQL.State.StorageProviderData Deserialize_NonNullableIDeleteStorageProvider_StorageProviders_Delete(global::System.Text.Json.JsonElement? obj)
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
                case "StorageProvider":
                {
                    // Only __typename and id are read from the response; the nine remaining
                    // constructor slots are passed as null.
                    return new global::Ixdalor.GraphQL.State.StorageProviderData(__typename, Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),null,null,null,null,null,null,null,null,null);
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

            // The null-forgiving operators only silence compiler warnings: a non-string id makes
            // GetString throw InvalidOperationException, and the text itself is interpreted by the
            // UUID parser.
            return _uUIDParser.Parse(obj.Value.GetString()!)!;
        }
    }
}
