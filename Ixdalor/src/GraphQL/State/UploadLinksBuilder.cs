#nullable enable

using System;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake.Json;

namespace Ixdalor.GraphQL.State
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UploadLinksBuilder
        : global::StrawberryShake.OperationResultBuilder<IUploadLinksResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.FeatureEntitlement> _featureEntitlementParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.String> _stringParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.Boolean, global::System.Boolean> _booleanParser;

        public UploadLinksBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IUploadLinksResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ??
                throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _featureEntitlementParser = serializerResolver.GetLeafValueParser<global::System.String, global::Ixdalor.GraphQL.FeatureEntitlement>("FeatureEntitlement") ??
                throw new global::System.ArgumentException("No serializer for type `FeatureEntitlement` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.Guid>("UUID") ??
                throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.String>("String") ??
                throw new global::System.ArgumentException("No serializer for type `String` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.DateTimeOffset>("DateTime") ??
                throw new global::System.ArgumentException("No serializer for type `DateTime` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<global::System.Boolean, global::System.Boolean>("Boolean") ??
                throw new global::System.ArgumentException("No serializer for type `Boolean` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IUploadLinksResult> ResultDataFactory { get; }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            return new UploadLinksResultInfo(
                Deserialize_NonNullableIUploadLinks_Me(obj.GetPropertyOrNull("me")));
        }

        private global::Ixdalor.GraphQL.State.UserData Deserialize_NonNullableIUploadLinks_Me(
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

            string? typeName = obj.Value.GetProperty("__typename").GetString();

            if (typeName?.Equals("User", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.UserData(
                    typeName,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    Deserialize_NonNullableIUploadLinks_Me_EntitlementsNonNullableArray(obj.GetPropertyOrNull("entitlements")),
                    null,
                    Deserialize_NonNullableIUploadLinks_Me_UploadLinksNonNullableArray(obj.GetPropertyOrNull("uploadLinks")));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }

        private global::System.Guid Deserialize_NonNullableGuid(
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

            return _uUIDParser.Parse(obj.Value.GetString());
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.EntitlementData> Deserialize_NonNullableIUploadLinks_Me_EntitlementsNonNullableArray(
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

            var collection_obj = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.EntitlementData>();

            foreach (global::System.Text.Json.JsonElement elm_obj in obj.Value.EnumerateArray())
            {
                collection_obj.Add(Deserialize_NonNullableIUploadLinks_Me_Entitlements(elm_obj));
            }

            return collection_obj;
        }

        private global::Ixdalor.GraphQL.State.EntitlementData Deserialize_NonNullableIUploadLinks_Me_Entitlements(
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

            string? typeName = obj.Value.GetProperty("__typename").GetString();

            if (typeName?.Equals("Entitlement", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.EntitlementData(
                    typeName,
                    Deserialize_NonNullableFeatureEntitlement(obj.GetPropertyOrNull("feature")),
                    null,
                    null);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }

        private global::Ixdalor.GraphQL.FeatureEntitlement Deserialize_NonNullableFeatureEntitlement(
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

            return _featureEntitlementParser.Parse(obj.Value.GetString());
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.UploadLinkData> Deserialize_NonNullableIUploadLinks_Me_UploadLinksNonNullableArray(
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

            var collection_obj = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.UploadLinkData>();

            foreach (global::System.Text.Json.JsonElement elm_obj in obj.Value.EnumerateArray())
            {
                collection_obj.Add(Deserialize_NonNullableIUploadLinks_Me_UploadLinks(elm_obj));
            }

            return collection_obj;
        }

        private global::Ixdalor.GraphQL.State.UploadLinkData Deserialize_NonNullableIUploadLinks_Me_UploadLinks(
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

            string? typeName = obj.Value.GetProperty("__typename").GetString();

            if (typeName?.Equals("UploadLink", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.UploadLinkData(
                    typeName,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    Deserialize_DateTimeOffset(obj.GetPropertyOrNull("expiresAt")),
                    Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("passwordRequired")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("name")),
                    Deserialize_DateTimeOffset(obj.GetPropertyOrNull("softDeletedAt")),
                    Deserialize_NonNullableIUploadLinks_Me_UploadLinks_JobsNonNullableArray(obj.GetPropertyOrNull("jobs")),
                    Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull("insertedAt")),
                    Deserialize_NonNullableIUploadLinks_Me_UploadLinks_Agent(obj.GetPropertyOrNull("agent")),
                    Deserialize_NonNullableIUploadLinks_Me_UploadLinks_Destination(obj.GetPropertyOrNull("destination")),
                    Deserialize_NonNullableIUploadLinks_Me_UploadLinks_Creator(obj.GetPropertyOrNull("creator")));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }

        private global::System.String Deserialize_NonNullableString(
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

            return _stringParser.Parse(obj.Value.GetString());
        }

        private global::System.DateTimeOffset Deserialize_NonNullableDateTimeOffset(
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

            return _dateTimeParser.Parse(obj.Value.GetString());
        }

        private global::System.DateTimeOffset? Deserialize_DateTimeOffset(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            return _dateTimeParser.Parse(obj.Value.GetString());
        }

        private global::System.Boolean Deserialize_NonNullableBoolean(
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

            return _booleanParser.Parse(obj.Value.GetBoolean());
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.JobData> Deserialize_NonNullableIUploadLinks_Me_UploadLinks_JobsNonNullableArray(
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

            var collection_obj = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.JobData>();

            foreach (global::System.Text.Json.JsonElement elm_obj in obj.Value.EnumerateArray())
            {
                collection_obj.Add(Deserialize_NonNullableIUploadLinks_Me_UploadLinks_Jobs(elm_obj));
            }

            return collection_obj;
        }

        private global::Ixdalor.GraphQL.State.JobData Deserialize_NonNullableIUploadLinks_Me_UploadLinks_Jobs(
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

            string? typeName = obj.Value.GetProperty("__typename").GetString();

            if (typeName?.Equals("Job", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.JobData(
                    typeName,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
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
                    null);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }

        private global::Ixdalor.GraphQL.State.StorageProviderData Deserialize_NonNullableIUploadLinks_Me_UploadLinks_Agent(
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

            string? typeName = obj.Value.GetProperty("__typename").GetString();

            if (typeName?.Equals("StorageProvider", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.StorageProviderData(
                    typeName,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")),
                    Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("online")),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }

        private global::Ixdalor.GraphQL.State.FolderEntryResultData Deserialize_NonNullableIUploadLinks_Me_UploadLinks_Destination(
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

            string? typeName = obj.Value.GetProperty("__typename").GetString();

            if (typeName?.Equals("FolderEntryResult", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.FolderEntryResultData(
                    typeName,
                    null,
                    null,
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")),
                    null,
                    null);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }

        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableIUploadLinks_Me_UploadLinks_Creator(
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

            string? typeName = obj.Value.GetProperty("__typename").GetString();

            if (typeName?.Equals("PublicUser", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.PublicUserData(
                    typeName,
                    null,
                    null,
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("primaryEmail")),
                    Deserialize_String(obj.GetPropertyOrNull("profilePictureUrl")),
                    null);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }

        private global::System.String?
        Deserialize_String(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            return _stringParser.Parse(obj.Value.GetString());
        }
    }
}
