using StrawberryShake;
using StrawberryShake.Serialization;
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Text.Json;
using StrawberryShake.Json;
namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Response shape for the NetworkSearch GraphQL query.
    /// </summary>
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class NetworkSearchBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.INetworkSearchResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::System.String> _stringParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.Boolean, global::System.Boolean> _booleanParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::System.Guid> _uUIDParser;

        public NetworkSearchBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.INetworkSearchResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory
                ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));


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

            _uUIDParser = serializerResolver
                .GetLeafValueParser<global::System.String, global::System.Guid>(
                    "UUID")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `UUID` found.");
        }

        /// <inheritdoc />
        protected override global::StrawberryShake.IOperationResultDataFactory<
            global::Ixdalor.GraphQL.INetworkSearchResult> ResultDataFactory { get; }

        /// <inheritdoc />
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(JsonElement obj)
        {
            return new global::Ixdalor.GraphQL.State.NetworkSearchResultInfo(
                (Deserialize_NonNullableINetworkSearch_NetworkNonNullableArray(obj.GetPropertyOrNull("network"))));
        }


        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.NetworkMemberData> Deserialize_NonNullableINetworkSearch_NetworkNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }


            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            var list = new List<global::Ixdalor.GraphQL.State.NetworkMemberData>();

            foreach (var element in obj.Value.EnumerateArray())
            {
                list.Add(
                    Deserialize_NonNullableINetworkSearch_Network(element));
            }

            return list;
        }

        private global::Ixdalor.GraphQL.State.NetworkMemberData Deserialize_NonNullableINetworkSearch_Network(global::System.Text.Json.JsonElement? obj)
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
                case "NetworkMember":
                    return new global::Ixdalor.GraphQL.State.NetworkMemberData(
                        __typename,
                        (Deserialize_NonNullableINetworkSearch_Network_User(obj.GetPropertyOrNull("user"))),
                        (Deserialize_Boolean(obj.GetPropertyOrNull("hasAccessToContext"))));
                default:
                    throw new global::System.NotSupportedException();
            }
        }

        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableINetworkSearch_Network_User(global::System.Text.Json.JsonElement? obj)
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
                case "PublicUser":
                    return new global::Ixdalor.GraphQL.State.PublicUserData(
                        __typename,
                        (Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"))),
                        (Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName"))),
                        (Deserialize_NonNullableString(obj.GetPropertyOrNull("primaryEmail"))),
                        (Deserialize_String(obj.GetPropertyOrNull("profilePictureUrl"))),
                        null);
                default:
                    throw new global::System.NotSupportedException();
            }
        }

        private global::System.Guid Deserialize_NonNullableGuid(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }


            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _uUIDParser.Parse(obj.Value.GetString());
        }


        private global::System.String Deserialize_NonNullableString(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }


            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _stringParser.Parse(obj.Value.GetString());
        }


        private global::System.String Deserialize_String(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }


            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            return _stringParser.Parse(obj.Value.GetString());
        }


        private global::System.Boolean? Deserialize_Boolean(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }


            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            return _booleanParser.Parse(obj.Value.GetBoolean());
        }
    }
}
