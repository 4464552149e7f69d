using System;
using System.CodeDom.Compiler;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateUserRoleBuilder
        : OperationResultBuilder<IUpdateUserRoleResult>
    {
        private readonly ILeafValueParser<string, global::Ixdalor.GraphQL.UserRole> _userRoleParser;
        private readonly ILeafValueParser<string, global::System.Guid> _uUIDParser;

        public UpdateUserRoleBuilder(
            IOperationResultDataFactory<IUpdateUserRoleResult> resultDataFactory,
            ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory
                ?? throw new ArgumentNullException(nameof(resultDataFactory));
            _userRoleParser = serializerResolver
                .GetLeafValueParser<string, global::Ixdalor.GraphQL.UserRole>("UserRole")
                ?? throw new ArgumentException("No serializer for type `UserRole` found.");
            _uUIDParser = serializerResolver
                .GetLeafValueParser<string, global::System.Guid>("UUID")
                ?? throw new ArgumentException("No serializer for type `UUID` found.");
        }

        protected override IOperationResultDataFactory<IUpdateUserRoleResult> ResultDataFactory { get; }

        protected override IOperationResultDataInfo BuildData(JsonElement obj)
        {
            global::Ixdalor.GraphQL.State.UserInviteMutationsData userInvites0 = Deserialize_NonNullableIUpdateUserRole_UserInvites(
                obj.GetPropertyOrNull("userInvites"));
            return new UpdateUserRoleResultInfo(userInvites0);
        }

        private global::Ixdalor.GraphQL.State.UserInviteMutationsData Deserialize_NonNullableIUpdateUserRole_UserInvites(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            string? typename = default;
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            typename = obj.Value.GetProperty("__typename").GetString();

            if (typename?.Equals("UserInviteMutations", global::System.StringComparison.Ordinal) == true)
            {
                string? __typename0 = typename;
                global::Ixdalor.GraphQL.State.UserInviteData? update0 = Deserialize_NonNullableIUpdateUserRole_UserInvites_Update(
                    obj.GetPropertyOrNull("update"));
                return new global::Ixdalor.GraphQL.State.UserInviteMutationsData(__typename0, default, default, default, default, default, update0);
            }

            throw new NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.UserInviteData Deserialize_NonNullableIUpdateUserRole_UserInvites_Update(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            string? typename = default;
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            typename = obj.Value.GetProperty("__typename").GetString();

            if (typename?.Equals("UserInvite", global::System.StringComparison.Ordinal) == true)
            {
                string? __typename0 = typename;
                global::System.Guid? id0 = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                global::Ixdalor.GraphQL.UserRole? userRole0 = Deserialize_NonNullableUserRole(obj.GetPropertyOrNull("userRole"));
                return new global::Ixdalor.GraphQL.State.UserInviteData(__typename0, id0, userRole0, default, default);
            }

            throw new NotSupportedException();
        }

        private global::System.Guid Deserialize_NonNullableGuid(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _uUIDParser.Parse(obj.Value.GetString());
        }

        private global::Ixdalor.GraphQL.UserRole Deserialize_NonNullableUserRole(
            global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _userRoleParser.Parse(obj.Value.GetString());
        }
    }
}
