using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using IStateMap = System.Collections.Generic.IReadOnlyDictionary<string, object?>;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class ClearUploadLinkPasswordBuilder
        : OperationResultBuilder<IClearUploadLinkPasswordResult>
    {
        private readonly ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly ILeafValueParser<bool, bool> _booleanParser;

        public ClearUploadLinkPasswordBuilder(
            IOperationResultDataFactory<IClearUploadLinkPasswordResult> resultDataFactory,
            ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory
                ?? throw new ArgumentNullException(nameof(resultDataFactory));
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID")
                ?? throw new ArgumentException("No serializer for type `UUID` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<bool, bool>("Boolean")
                ?? throw new ArgumentException("No serializer for type `Boolean` found.");
        }

        protected override IOperationResultDataFactory<IClearUploadLinkPasswordResult> ResultDataFactory
        {
            get;
        }

        protected override IOperationResultDataInfo BuildData(JsonElement obj)
        {
            return new ClearUploadLinkPasswordResultInfo
            (
                Deserialize_NonNullableIClearUploadLinkPassword_UploadLinks(
                    obj.GetPropertyOrNull("uploadLinks")
                )
            );
        }

        private UploadLinkMutationsData Deserialize_NonNullableIClearUploadLinkPassword_UploadLinks(JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            string __typename;
            __typename = obj.Value.GetProperty("__typename").GetString();
            if (__typename?.Equals("UploadLinkMutations", StringComparison.Ordinal) == true)
            {
                return new UploadLinkMutationsData
                (
                    __typename,
                    null,
                    Deserialize_NonNullableIClearUploadLinkPassword_UploadLinks_ClearPassword(
                        obj.GetPropertyOrNull("clearPassword")
                    ),
                    null,
                    null,
                    null,
                    null,
                    null
                );
            }
            throw new NotSupportedException();
        }

        private UploadLinkData Deserialize_NonNullableIClearUploadLinkPassword_UploadLinks_ClearPassword(JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            string __typename;
            __typename = obj.Value.GetProperty("__typename").GetString();
            if (__typename?.Equals("UploadLink", StringComparison.Ordinal) == true)
            {
                return new UploadLinkData
                (
                    __typename,
                    Deserialize_NonNullableGuid(
                        obj.GetPropertyOrNull("id")
                    ),
                    null,
                    Deserialize_NonNullableBoolean(
                        obj.GetPropertyOrNull("passwordRequired")
                    ),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null
                );
            }
            throw new NotSupportedException();
        }

        private global::System.Guid Deserialize_NonNullableGuid(JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _uUIDParser.Parse(obj.Value.GetString())!;
        }

        private bool Deserialize_NonNullableBoolean(JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _booleanParser.Parse(obj.Value.GetBoolean())!;
        }
    }
}
