/*
 * Converts the "links" object of a send-link-notification response into LinkMutationsData that
 * carries the sendNotification string list. BuildData passes "links" to a reader that requires
 * __typename "LinkMutations". That reader then walks the array and reads each element as a
 * required string through the String parser. A missing or null value at any level throws
 * ArgumentNullException, and any other type name throws NotSupportedException.
 */
using System.Runtime.CompilerServices;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using StrawberryShake.Transport;
using StrawberryShake.Serialization;
using StrawberryShake.Json;
using System.Text.Json;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Builder for ISendLinkNotificationResult. Its parsers are resolved once and shared by every
    /// response it reads.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class SendLinkNotificationBuilder
        : global::StrawberryShake.OperationResultBuilder<
            ISendLinkNotificationResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            string,
            global::System.Guid> _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            string,
            string> _stringParser;

        /// <summary>
        /// Throws ArgumentNullException for a null factory, and ArgumentException when "UUID" or
        /// "String" has no registered parser.
        /// </summary>
        public SendLinkNotificationBuilder(
            global::StrawberryShake.IOperationResultDataFactory<
                ISendLinkNotificationResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ??
                throw new global::System.ArgumentNullException(
                    nameof(resultDataFactory));
            _uUIDParser = serializerResolver
                    .GetLeafValueParser<
                        string,
                        global::System.Guid>(
                        "UUID") ??
                    throw new global::System.ArgumentException(
                        "No serializer for type `UUID` found.");
            _stringParser = serializerResolver
                    .GetLeafValueParser<
                        string,
                        string>(
                        "String") ??
                    throw new global::System.ArgumentException(
                        "No serializer for type `String` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<ISendLinkNotificationResult>
            ResultDataFactory { get; }

        /// <summary>
        /// Only the "links" property of the data object is read.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(
            global::System.Text.Json.JsonElement obj)
        {
            var resultDataInfo = new SendLinkNotificationResultInfo(
                Deserialize_NonNullableISendLinkNotification_Links(obj.GetPropertyOrNull("links")));
            return resultDataInfo;
        }

        /// <summary>
        /// "links" must be a non-null object whose __typename is ordinally equal to
        /// "LinkMutations". All positional arguments except runtimeType and sendNotification are
        /// null.
        /// </summary>
        private global::Ixdalor.GraphQL.State.LinkMutationsData Deserialize_NonNullableISendLinkNotification_Links(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? typeName;
            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                // GetProperty throws KeyNotFoundException when __typename is absent.
                typeName =
                    obj.Value.GetProperty(
                        "__typename").GetString();
            }

            if (typeName?.Equals(
                    "LinkMutations",
                    global::System.StringComparison.Ordinal) == true)
            {
                var runtimeType = typeName;

                // The list reader returns a list or throws, never null.
                var sendNotification = Deserialize_NonNullableStringNonNullableArray(obj.GetPropertyOrNull("sendNotification"))!;

                return new global::Ixdalor.GraphQL.State.LinkMutationsData(
                    runtimeType,
                    null,
                    null,
                    null,
                    sendNotification,
                    null);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// The list itself is required, but an empty array is valid. For example, ["a","b"] gives a
        /// two-item list in the same order, and [] gives an empty list.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<string> Deserialize_NonNullableStringNonNullableArray(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            var list = new global::System.Collections.Generic.List<string>();
            // EnumerateArray throws InvalidOperationException if "sendNotification" is not an
            // array, for example a single string.
            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                // A null element throws, because items are required strings.
                list.Add(Deserialize_NonNullableString(element));
            }
            return list;
        }

        private string Deserialize_NonNullableString(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // GetString throws InvalidOperationException for non-string values such as numbers.
            return _stringParser.Parse(
                obj.Value.GetString());
        }
    }
}
