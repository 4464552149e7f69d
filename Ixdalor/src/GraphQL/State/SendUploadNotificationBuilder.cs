/*
 * Converts the "uploadLinks" object of a send-upload-notification response into
 * UploadLinkMutationsData that carries one boolean. BuildData passes "uploadLinks" to a reader
 * that requires __typename "UploadLinkMutations" and reads "sendUploadNotification" through the
 * Boolean parser. A missing or null value throws ArgumentNullException, and any other type name
 * throws NotSupportedException.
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
    /// Builder for ISendUploadNotificationResult. Only the Boolean parser is read when building
    /// data.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class SendUploadNotificationBuilder
        : global::StrawberryShake.OperationResultBuilder<
            ISendUploadNotificationResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            string,
            global::System.Guid> _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            string,
            string> _stringParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            bool,
            bool> _booleanParser;

        /// <summary>
        /// Throws ArgumentNullException for a null factory, and ArgumentException when "UUID",
        /// "String" or "Boolean" has no registered parser.
        /// </summary>
        public SendUploadNotificationBuilder(
            global::StrawberryShake.IOperationResultDataFactory<
                ISendUploadNotificationResult> resultDataFactory,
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
            _booleanParser = serializerResolver
                    .GetLeafValueParser<
                        bool,
                        bool>(
                        "Boolean") ??
                    throw new global::System.ArgumentException(
                        "No serializer for type `Boolean` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<ISendUploadNotificationResult>
            ResultDataFactory { get; }

        /// <summary>
        /// Only the "uploadLinks" property of the data object is read.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(
            global::System.Text.Json.JsonElement obj)
        {
            var resultDataInfo = new SendUploadNotificationResultInfo(
                Deserialize_NonNullableISendUploadNotification_UploadLinks(obj.GetPropertyOrNull("uploadLinks")));
            return resultDataInfo;
        }

        /// <summary>
        /// "uploadLinks" must be a non-null object whose __typename is ordinally equal to
        /// "UploadLinkMutations". Every positional argument except runtimeType and
        /// sendUploadNotification is null.
        /// </summary>
        private global::Ixdalor.GraphQL.State.UploadLinkMutationsData Deserialize_NonNullableISendUploadNotification_UploadLinks(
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
                    "UploadLinkMutations",
                    global::System.StringComparison.Ordinal) == true)
            {
                var runtimeType = typeName;

                // Required boolean; a missing or null value throws rather than defaulting to
                // false.
                var sendUploadNotification = Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("sendUploadNotification"));

                return new global::Ixdalor.GraphQL.State.UploadLinkMutationsData(
                    runtimeType,
                    null,
                    null,
                    null,
                    null,
                    null,
                    sendUploadNotification,
                    null);
            }

            throw new global::System.NotSupportedException();
        }

        private bool Deserialize_NonNullableBoolean(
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

            // GetBoolean accepts only JSON true or false. A string such as "true" or a number such
            // as 1 throws InvalidOperationException.
            return _booleanParser.Parse(
                obj.Value.GetBoolean());
        }
    }
}
