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
    public class CreateOwnWorkspaceBuilder
        : OperationResultBuilder<ICreateOwnWorkspaceResult>
    {
        private readonly ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly ILeafValueParser<string, global::System.String> _stringParser;
        private readonly ILeafValueParser<bool, bool> _booleanParser;
        private readonly ILeafValueParser<int, int> _intParser;

        public CreateOwnWorkspaceBuilder(
            IOperationResultDataFactory<ICreateOwnWorkspaceResult> resultDataFactory,
            ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory
                ?? throw new ArgumentNullException(nameof(resultDataFactory));
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID")
                ?? throw new ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, global::System.String>("String")
                ?? throw new ArgumentException("No serializer for type `String` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<bool, bool>("Boolean")
                ?? throw new ArgumentException("No serializer for type `Boolean` found.");
            _intParser = serializerResolver.GetLeafValueParser<int, int>("Int")
                ?? throw new ArgumentException("No serializer for type `Int` found.");
        }

        protected override IOperationResultDataFactory<ICreateOwnWorkspaceResult> ResultDataFactory
        {
            get;
        }

        protected override IOperationResultDataInfo BuildData(JsonElement obj)
        {
            return new CreateOwnWorkspaceResultInfo
            (
                Deserialize_NonNullableICreateOwnWorkspace_CreateDefaultWorkspace(
                    obj.GetPropertyOrNull("createDefaultWorkspace")
                )
            );
        }

        private WorkspaceData Deserialize_NonNullableICreateOwnWorkspace_CreateDefaultWorkspace(JsonElement? obj)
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
            if (__typename?.Equals("Workspace", StringComparison.Ordinal) == true)
            {
                return new WorkspaceData
                (
                    __typename,
                    Deserialize_NonNullableGuid(
                        obj.GetPropertyOrNull("id")
                    ),
                    Deserialize_NonNullableString(
                        obj.GetPropertyOrNull("displayName")
                    ),
                    Deserialize_NonNullableBoolean(
                        obj.GetPropertyOrNull("isEnterprise")
                    ),
                    Deserialize_NonNullableBoolean(
                        obj.GetPropertyOrNull("isPurchaseOrder")
                    ),
                    Deserialize_NonNullableGuid(
                        obj.GetPropertyOrNull("ownerId")
                    ),
                    Deserialize_String(
                        obj.GetPropertyOrNull("logoUrl")
                    ),
                    Deserialize_NonNullableInt32(
                        obj.GetPropertyOrNull("memberCount")
                    ),
                    Deserialize_String(
                        obj.GetPropertyOrNull("subdomain")
                    ),
                    null,
                    null,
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

        private string Deserialize_NonNullableString(JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _stringParser.Parse(obj.Value.GetString())!;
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

        private string? Deserialize_String(JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                return null;
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }

            return _stringParser.Parse(obj.Value.GetString());
        }

        private int Deserialize_NonNullableInt32(JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _intParser.Parse(obj.Value.GetInt32())!;
        }
    }
}
