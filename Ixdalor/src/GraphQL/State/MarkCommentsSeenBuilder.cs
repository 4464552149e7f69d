using StrawberryShake;
using StrawberryShake.Serialization;
using System;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.Text.Json;
using StrawberryShake.Json;
namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Marks comments as seen.
    /// </summary>
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class MarkCommentsSeenBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IMarkCommentsSeenResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::System.Guid> _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::System.String> _stringParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.Boolean, global::System.Boolean> _booleanParser;

        public MarkCommentsSeenBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IMarkCommentsSeenResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory
                ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));


            _uUIDParser = serializerResolver
                .GetLeafValueParser<global::System.String, global::System.Guid>(
                    "UUID")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `UUID` found.");

            _stringParser = serializerResolver
                .GetLeafValueParser<global::System.String, global::System.String>(
                    "String")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `String` found.");

            _booleanParser = serializerResolver
                .GetLeafValueParser<global::System.Boolean, global::System.Boolean>(
                    "Boolean")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `Boolean` found.");
        }

        /// <inheritdoc />
        protected override global::StrawberryShake.IOperationResultDataFactory<
            global::Ixdalor.GraphQL.IMarkCommentsSeenResult> ResultDataFactory { get; }

        /// <inheritdoc />
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(JsonElement obj)
        {
            return new global::Ixdalor.GraphQL.State.MarkCommentsSeenResultInfo(
                (Deserialize_NonNullableIMarkCommentsSeen_Messages(obj.GetPropertyOrNull("messages"))));
        }


        private global::Ixdalor.GraphQL.State.MessageMutationsData Deserialize_NonNullableIMarkCommentsSeen_Messages(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }


            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }


            var __typename = obj.Value.GetProperty("__typename").GetString();
            switch (__typename)
            {
                case "MessageMutations":
                    return new global::Ixdalor.GraphQL.State.MessageMutationsData(
                        __typename,
                        null,
                        null,
                        null,
                        (Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("markSeen"))),
                        null,
                        null);
                default:
                    throw new global::System.NotSupportedException();
            }
        }

        private global::System.Boolean Deserialize_NonNullableBoolean(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }


            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _booleanParser.Parse(obj.Value.GetBoolean());
        }
    }
}
