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
    public class CreateLinkBuilder
        : OperationResultBuilder<ICreateLinkResult>
    {
        private readonly ILeafValueParser<string, global::Ixdalor.GraphQL.LinkType> _linkTypeParser;
        private readonly ILeafValueParser<string, global::System.String> _stringParser;
        private readonly ILeafValueParser<string, string> _agentTargetGraphqlWrapperParser;
        private readonly ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;
        private readonly ILeafValueParser<bool, bool> _booleanParser;
        private readonly ILeafValueParser<string, global::System.Guid> _uUIDParser;

        public CreateLinkBuilder(
            IOperationResultDataFactory<ICreateLinkResult> resultDataFactory,
            ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory
                ?? throw new ArgumentNullException(nameof(resultDataFactory));
            _linkTypeParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.LinkType>("LinkType")
                ?? throw new ArgumentException("No serializer for type `LinkType` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, global::System.String>("String")
                ?? throw new ArgumentException("No serializer for type `String` found.");
            _agentTargetGraphqlWrapperParser = serializerResolver.GetLeafValueParser<string, string>("AgentTargetGraphqlWrapper")
                ?? throw new ArgumentException("No serializer for type `AgentTargetGraphqlWrapper` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime")
                ?? throw new ArgumentException("No serializer for type `DateTime` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<bool, bool>("Boolean")
                ?? throw new ArgumentException("No serializer for type `Boolean` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID")
                ?? throw new ArgumentException("No serializer for type `UUID` found.");
        }

        protected override IOperationResultDataFactory<ICreateLinkResult> ResultDataFactory
        {
            get;
        }

        protected override IOperationResultDataInfo BuildData(JsonElement obj)
        {
            return new CreateLinkResultInfo
            (
                Deserialize_NonNullableICreateLink_Links(
                    obj.GetPropertyOrNull("links")
                )
            );
        }

        private LinkMutationsData Deserialize_NonNullableICreateLink_Links(JsonElement? obj)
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
            if (__typename?.Equals("LinkMutations", StringComparison.Ordinal) == true)
            {
                return new LinkMutationsData
                (
                    __typename,
                    Deserialize_NonNullableICreateLink_Links_Create(
                        obj.GetPropertyOrNull("create")
                    ),
                    null,
                    null,
                    null,
                    null
                );
            }
            throw new NotSupportedException();
        }

        private LinkData Deserialize_NonNullableICreateLink_Links_Create(JsonElement? obj)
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
            if (__typename?.Equals("Link", StringComparison.Ordinal) == true)
            {
                return new LinkData
                (
                    __typename,
                    Deserialize_NonNullableGuid(
                        obj.GetPropertyOrNull("id")
                    ),
                    Deserialize_NonNullableString(
                        obj.GetPropertyOrNull("name")
                    ),
                    Deserialize_NonNullableLinkType(
                        obj.GetPropertyOrNull("linkType")
                    ),
                    Deserialize_NonNullableString(
                        obj.GetPropertyOrNull("url")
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

        private Guid Deserialize_NonNullableGuid(JsonElement? obj)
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

        private global::Ixdalor.GraphQL.LinkType Deserialize_NonNullableLinkType(JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _linkTypeParser.Parse(obj.Value.GetString())!;
        }
    }
}
