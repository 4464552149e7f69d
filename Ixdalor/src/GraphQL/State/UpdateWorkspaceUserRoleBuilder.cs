/*
 * Turns the JSON data of an update-role mutation response into a result info holding a
 * WorkspaceUserMutations object and the changed WorkspaceUser's id and role. BuildData reads the
 * top-level workspaceUsers property and descends into updateRole. The id and role scalars go
 * through parsers that the constructor resolves once and that every call shares. Each object level
 * checks that its element is present and not JSON null, reads __typename, and builds data only
 * when that name matches the expected type exactly; anything else throws. Fields this response
 * does not read are filled with default.
 */
using System.Text.Json;
using StrawberryShake.Json;

#nullable enable

namespace Ixdalor.GraphQL.State
{
    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class UpdateWorkspaceUserRoleBuilder
        : global::StrawberryShake.OperationResultBuilder<IUpdateWorkspaceUserRoleResult>
    {
        /// <summary>
        /// Turns the role string from the response into the WorkspaceUserRole enum. It is resolved
        /// by scalar name in the constructor and reused for every response this builder parses.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.WorkspaceUserRole> _workspaceUserRoleParser;
        /// <summary>
        /// Turns the user's id string into a Guid, resolved under the scalar name "UUID".
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;

        public UpdateWorkspaceUserRoleBuilder(
            global::StrawberryShake.IOperationResultDataFactory<IUpdateWorkspaceUserRoleResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // The base builder gets its result factory from this property, so a null factory is
            // rejected at construction.
            ResultDataFactory = resultDataFactory ??
                throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            // Resolving here means a resolver with no WorkspaceUserRole or UUID parser fails with
            // ArgumentException when the builder is created, not on the first response.
            _workspaceUserRoleParser = serializerResolver.GetLeafValueParser<global::System.String, global::Ixdalor.GraphQL.WorkspaceUserRole>("WorkspaceUserRole") ??
                throw new global::System.ArgumentException("No serializer for type `WorkspaceUserRole` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.Guid>("UUID") ??
                throw new global::System.ArgumentException("No serializer for type `UUID` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<IUpdateWorkspaceUserRoleResult> ResultDataFactory { get; }

        /// <summary>
        /// The base builder calls this with the response's data object. Because workspaceUsers is
        /// non-nullable, a missing or null value makes the whole build throw instead of yielding a
        /// partial result.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(JsonElement obj)
        {
            return new UpdateWorkspaceUserRoleResultInfo(
                    Deserialize_NonNullableIUpdateWorkspaceUserRole_WorkspaceUsers(obj.GetPropertyOrNull("workspaceUsers")));
        }

        private global::Ixdalor.GraphQL.State.WorkspaceUserMutationsData Deserialize_NonNullableIUpdateWorkspaceUserRole_WorkspaceUsers(
            JsonElement? obj)
        {
            // A property that was not found and an explicit JSON null both raise
            // ArgumentNullException, because this level may never be absent.
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String typename;
            var obj_typename = obj.Value;
            if (obj_typename.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // GetProperty throws KeyNotFoundException when the object has no __typename, so the
            // operation must select that field for parsing to succeed.
            obj_typename = obj.Value.GetProperty("__typename");
            typename = obj_typename.GetString()!;

            // The match is ordinal and case-sensitive. A JSON null __typename gives a null string,
            // the null-conditional yields false, and control reaches the NotSupportedException
            // below. A different name such as "workspaceUserMutations" ends there too.
            if (typename?.Equals("WorkspaceUserMutations", global::System.StringComparison.Ordinal) ?? false)
            {
                // Only updateRole is read from this response, so removeUser is passed as default.
                return new global::Ixdalor.GraphQL.State.WorkspaceUserMutationsData(
                    typename, /* __typename */
                    default /* removeUser */,
                    Deserialize_NonNullableIUpdateWorkspaceUserRole_WorkspaceUsers_UpdateRole(obj.GetPropertyOrNull("updateRole"))
                );
            }

            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.WorkspaceUserData Deserialize_NonNullableIUpdateWorkspaceUserRole_WorkspaceUsers_UpdateRole(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String typename;
            var obj_typename = obj.Value;
            if (obj_typename.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            obj_typename = obj.Value.GetProperty("__typename");
            typename = obj_typename.GetString()!;

            if (typename?.Equals("WorkspaceUser", global::System.StringComparison.Ordinal) ?? false)
            {
                // id and role are required and throw when missing. The nine remaining fields,
                // acceptedAt through firstName, are left default because this response does not
                // carry them.
                return new global::Ixdalor.GraphQL.State.WorkspaceUserData(
                    typename, /* __typename */
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableWorkspaceUserRole(obj.GetPropertyOrNull("role")),
                    default /* acceptedAt */,
                    default /* invitedAt */,
                    default /* isPendingInvite */,
                    default /* requestedAt */,
                    default /* addressCity */,
                    default /* addressPostalCode */,
                    default /* addressStateCode */,
                    default /* addressStreetAddress */,
                    default /* firstName */
                );
            }

            throw new global::System.NotSupportedException();
        }

        private global::System.Guid Deserialize_NonNullableGuid(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // GetString throws InvalidOperationException when the value is a number, object or
            // other non-string. Any string is handed to the UUID parser, which decides whether it
            // is a valid Guid.
            return _uUIDParser.Parse(obj.Value.GetString()!);
        }

        private global::Ixdalor.GraphQL.WorkspaceUserRole Deserialize_NonNullableWorkspaceUserRole(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // The role text is mapped by the WorkspaceUserRole parser, so how an unrecognised role
            // name is treated depends on that parser rather than on this method.
            return _workspaceUserRoleParser.Parse(obj.Value.GetString()!);
        }
    }
}
