#nullable enable

using System;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake.Json;

namespace Ixdalor.GraphQL.State
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UserInvitesBuilder
        : global::StrawberryShake.OperationResultBuilder<IUserInvitesResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.UserRole> _userRoleParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.String> _stringParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.Boolean, global::System.Boolean> _booleanParser;

        public UserInvitesBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IUserInvitesResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ??
                throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _userRoleParser = serializerResolver.GetLeafValueParser<global::System.String, global::Ixdalor.GraphQL.UserRole>("UserRole") ??
                throw new global::System.ArgumentException("No serializer for type `UserRole` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.Guid>("UUID") ??
                throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.String>("String") ??
                throw new global::System.ArgumentException("No serializer for type `String` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<global::System.Boolean, global::System.Boolean>("Boolean") ??
                throw new global::System.ArgumentException("No serializer for type `Boolean` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IUserInvitesResult> ResultDataFactory { get; }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            return new UserInvitesResultInfo(
                Deserialize_NonNullableIUserInvites_Entry(obj.GetPropertyOrNull("entry")),
                Deserialize_NonNullableIUserInvites_Agent(obj.GetPropertyOrNull("agent")));
        }

        private global::Ixdalor.GraphQL.State.FolderEntryData Deserialize_NonNullableIUserInvites_Entry(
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

            if (typeName?.Equals("FolderEntry", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.FolderEntryData(
                    typeName,
                    Deserialize_NonNullableIUserInvites_Entry_Permissions(obj.GetPropertyOrNull("permissions")),
                    null,
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    Deserialize_NonNullableIUserInvites_Entry_UserInvitesNonNullableArray(obj.GetPropertyOrNull("userInvites")),
                    Deserialize_NonNullableIUserInvites_Entry_PendingUserInvitesNonNullableArray(obj.GetPropertyOrNull("pendingUserInvites")),
                    null,
                    null);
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

        private global::Ixdalor.GraphQL.State.FolderPermissionsData Deserialize_NonNullableIUserInvites_Entry_Permissions(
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

            if (typeName?.Equals("FolderPermissions", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.FolderPermissionsData(
                    typeName,
                    null,
                    null,
                    Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("canManageInvites")));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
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

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.UserInviteData> Deserialize_NonNullableIUserInvites_Entry_UserInvitesNonNullableArray(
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

            var collection_obj = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.UserInviteData>();

            foreach (global::System.Text.Json.JsonElement elm_obj in obj.Value.EnumerateArray())
            {
                collection_obj.Add(Deserialize_NonNullableIUserInvites_Entry_UserInvites(elm_obj));
            }

            return collection_obj;
        }

        private global::Ixdalor.GraphQL.State.UserInviteData Deserialize_NonNullableIUserInvites_Entry_UserInvites(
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

            if (typeName?.Equals("UserInvite", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.UserInviteData(
                    typeName,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableUserRole(obj.GetPropertyOrNull("userRole")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("path")),
                    Deserialize_NonNullableIInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User(obj.GetPropertyOrNull("user")));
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

        private global::Ixdalor.GraphQL.UserRole Deserialize_NonNullableUserRole(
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

            return _userRoleParser.Parse(obj.Value.GetString());
        }

        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableIInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User(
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
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")),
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

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PendingUserInviteData> Deserialize_NonNullableIUserInvites_Entry_PendingUserInvitesNonNullableArray(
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

            var collection_obj = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.PendingUserInviteData>();

            foreach (global::System.Text.Json.JsonElement elm_obj in obj.Value.EnumerateArray())
            {
                collection_obj.Add(Deserialize_NonNullableIUserInvites_Entry_PendingUserInvites(elm_obj));
            }

            return collection_obj;
        }

        private global::Ixdalor.GraphQL.State.PendingUserInviteData Deserialize_NonNullableIUserInvites_Entry_PendingUserInvites(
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

            if (typeName?.Equals("PendingUserInvite", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.PendingUserInviteData(
                    typeName,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("email")),
                    Deserialize_NonNullableUserRole(obj.GetPropertyOrNull("userRole")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("path")));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }

        private global::Ixdalor.GraphQL.State.StorageProviderData Deserialize_NonNullableIUserInvites_Agent(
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
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    Deserialize_NonNullableIUserInvites_Agent_Creator(obj.GetPropertyOrNull("creator")));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }

        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableIUserInvites_Agent_Creator(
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
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("primaryEmail")),
                    Deserialize_String(obj.GetPropertyOrNull("profilePictureUrl")),
                    null);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }
    }
}
