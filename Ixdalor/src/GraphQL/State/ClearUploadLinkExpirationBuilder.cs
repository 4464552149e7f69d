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
    public class ClearUploadLinkExpirationBuilder
        : OperationResultBuilder<IClearUploadLinkExpirationResult>
    {
        private readonly ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;

        public ClearUploadLinkExpirationBuilder(
            IOperationResultDataFactory<IClearUploadLinkExpirationResult> resultDataFactory,
            ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory
                ?? throw new ArgumentNullException(nameof(resultDataFactory));
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID")
                ?? throw new ArgumentException("No serializer for type `UUID` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime")
                ?? throw new ArgumentException("No serializer for type `DateTime` found.");
        }

        protected override IOperationResultDataFactory<IClearUploadLinkExpirationResult> ResultDataFactory
        {
            get;
        }

        protected override IOperationResultDataInfo BuildData(JsonElement obj)
        {
            return new ClearUploadLinkExpirationResultInfo
            (
                Deserialize_NonNullableIClearUploadLinkExpiration_UploadLinks(
                    obj.GetPropertyOrNull("uploadLinks")
                )
            );
        }

        private UploadLinkMutationsData Deserialize_NonNullableIClearUploadLinkExpiration_UploadLinks(JsonElement? obj)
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
                    Deserialize_NonNullableIClearUploadLinkExpiration_UploadLinks_ClearExpiration(
                        obj.GetPropertyOrNull("clearExpiration")
                    ),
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

        private UploadLinkData Deserialize_NonNullableIClearUploadLinkExpiration_UploadLinks_ClearExpiration(JsonElement? obj)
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
                    Deserialize_DateTimeOffset(
                        obj.GetPropertyOrNull("expiresAt")
                    ),
                    null,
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

        private global::System.DateTimeOffset? Deserialize_DateTimeOffset(JsonElement? obj)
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
    }
}
