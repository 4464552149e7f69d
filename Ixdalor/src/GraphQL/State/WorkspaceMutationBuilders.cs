/*
 * Holds two builders that turn workspace mutation responses into result data: one for inviting
 * users and one for withdrawing a pending invite. Both start at the non-nullable workspaces
 * property and require a WorkspaceMutations object. Each fills only the field its operation reads
 * and passes default for the other WorkspaceMutations fields. The invite path walks an array of
 * WorkspaceUser objects and parses each id and role through scalar parsers. The withdraw path
 * reads a single boolean. Every required level throws when it is absent or null, or when
 * __typename differs, so one bad element fails the whole response.
 */
using System.Text.Json;
using StrawberryShake.Json;

#nullable enable

namespace Ixdalor.GraphQL.State
{
    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class InviteWorkspaceUsersBuilder
        : global::StrawberryShake.OperationResultBuilder<IInviteWorkspaceUsersResult>
    {
        /// <summary>
        /// Maps each invited user's role string to the WorkspaceUserRole enum. It is shared across
        /// all array elements of a response.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.WorkspaceUserRole> _workspaceUserRoleParser;
        /// <summary>
        /// Converts each invited user's id string to a Guid.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;
        /// <summary>
        /// Resolved under the "String" scalar name; the constructor throws ArgumentException when
        /// the resolver has none.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, string> _stringParser;

        public InviteWorkspaceUsersBuilder(
            global::StrawberryShake.IOperationResultDataFactory<IInviteWorkspaceUsersResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ??
                throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            // All three parsers are looked up once here. A missing registration surfaces as
            // ArgumentException at construction rather than during parsing.
            _workspaceUserRoleParser = serializerResolver.GetLeafValueParser<global::System.String, global::Ixdalor.GraphQL.WorkspaceUserRole>("WorkspaceUserRole") ??
                throw new global::System.ArgumentException("No serializer for type `WorkspaceUserRole` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.Guid>("UUID") ??
                throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.String>("String") ??
                throw new global::System.ArgumentException("No serializer for type `String` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<IInviteWorkspaceUsersResult> ResultDataFactory { get; }

        /// <summary>
        /// The base builder calls this with the response data object. The invite result is built
        /// entirely from the workspaces field, which must be present and non-null.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(JsonElement obj)
        {
            return new InviteWorkspaceUsersResultInfo(
                    Deserialize_NonNullableIInviteWorkspaceUsers_Workspaces(obj.GetPropertyOrNull("workspaces")));
        }

        private global::Ixdalor.GraphQL.State.WorkspaceMutationsData Deserialize_NonNullableIInviteWorkspaceUsers_Workspaces(
            JsonElement? obj)
        {
            // An absent workspaces property and an explicit JSON null both throw
            // ArgumentNullException.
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

            // GetProperty throws KeyNotFoundException when __typename is missing, so the operation
            // has to select it at this level.
            obj_typename = obj.Value.GetProperty("__typename");
            typename = obj_typename.GetString()!;

            // Ordinal, case-sensitive match. A null __typename or any other type name skips the
            // constructor and reaches the NotSupportedException below.
            if (typename?.Equals("WorkspaceMutations", global::System.StringComparison.Ordinal) ?? false)
            {
                // Only inviteWorkspaceUsers is read. removeUser and revokePendingWorkspaceInvite
                // are passed as default, in the constructor's positional order.
                return new global::Ixdalor.GraphQL.State.WorkspaceMutationsData(
                    typename, /* __typename */
                    default /* removeUser */,
                    Deserialize_NonNullableIInviteWorkspaceUsers_Workspaces_InviteWorkspaceUsersNonNullableArray(obj.GetPropertyOrNull("inviteWorkspaceUsers")),
                    default /* revokePendingWorkspaceInvite */
                );
            }

            throw new global::System.NotSupportedException();
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.WorkspaceUserData> Deserialize_NonNullableIInviteWorkspaceUsers_Workspaces_InviteWorkspaceUsersNonNullableArray(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            // The list itself is non-nullable: a missing property or a JSON null throws here,
            // while an empty array [] yields an empty list rather than null.
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // Elements are appended in array order. For example, two WorkspaceUser objects in the
            // response give a two-item list with the first invitee at index 0.
            var list0 = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.WorkspaceUserData>();
            // EnumerateArray throws InvalidOperationException when the value is an object or
            // scalar instead of an array.
            foreach (var element1 in obj.Value.EnumerateArray())
            {
                // Each element is required: a JSON null entry makes the element parser throw
                // ArgumentNullException, and the whole list build stops with it.
                var value = Deserialize_NonNullableIInviteWorkspaceUsers_Workspaces_InviteWorkspaceUsers(element1);
                list0.Add(value);
            }

            return list0;
        }

        private global::Ixdalor.GraphQL.State.WorkspaceUserData Deserialize_NonNullableIInviteWorkspaceUsers_Workspaces_InviteWorkspaceUsers(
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

            // Only the exact name "WorkspaceUser" is accepted; anything else throws
            // NotSupportedException below.
            if (typename?.Equals("WorkspaceUser", global::System.StringComparison.Ordinal) ?? false)
            {
                // id and role are required. The nine other WorkspaceUserData fields, acceptedAt
                // through firstName, stay default because this response does not carry them.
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

            // GetString throws InvalidOperationException for a non-string value. The string itself
            // is validated by the UUID parser.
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

            // How an unrecognised role string is handled is left to the WorkspaceUserRole parser.
            return _workspaceUserRoleParser.Parse(obj.Value.GetString()!);
        }
    }

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class WithdrawWorkspaceInviteBuilder
        : global::StrawberryShake.OperationResultBuilder<IWithdrawWorkspaceInviteResult>
    {
        /// <summary>
        /// Resolved under the "UUID" scalar name; the constructor throws ArgumentException if the
        /// resolver has no such parser.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;
        /// <summary>
        /// Maps the JSON boolean read from revokePendingWorkspaceInvite into the result's bool.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<bool, bool> _booleanParser;

        public WithdrawWorkspaceInviteBuilder(
            global::StrawberryShake.IOperationResultDataFactory<IWithdrawWorkspaceInviteResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ??
                throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            // Both lookups run at construction, so a resolver missing either scalar fails before
            // any response is parsed.
            _uUIDParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.Guid>("UUID") ??
                throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<global::System.Boolean, global::System.Boolean>("Boolean") ??
                throw new global::System.ArgumentException("No serializer for type `Boolean` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<IWithdrawWorkspaceInviteResult> ResultDataFactory { get; }

        /// <summary>
        /// The withdraw result is built only from workspaces; a missing or null value throws
        /// instead of producing an empty result.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(JsonElement obj)
        {
            return new WithdrawWorkspaceInviteResultInfo(
                    Deserialize_NonNullableIWithdrawWorkspaceInvite_Workspaces(obj.GetPropertyOrNull("workspaces")));
        }

        private global::Ixdalor.GraphQL.State.WorkspaceMutationsData Deserialize_NonNullableIWithdrawWorkspaceInvite_Workspaces(
            JsonElement? obj)
        {
            // An absent workspaces property and an explicit JSON null both raise
            // ArgumentNullException.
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

            // GetProperty throws KeyNotFoundException when the object lacks __typename.
            obj_typename = obj.Value.GetProperty("__typename");
            typename = obj_typename.GetString()!;

            // Ordinal match against "WorkspaceMutations". A null or different type name leads to
            // the NotSupportedException below.
            if (typename?.Equals("WorkspaceMutations", global::System.StringComparison.Ordinal) ?? false)
            {
                // Only revokePendingWorkspaceInvite is read. removeUser and inviteWorkspaceUsers
                // are passed as default.
                return new global::Ixdalor.GraphQL.State.WorkspaceMutationsData(
                    typename, /* __typename */
                    default /* removeUser */,
                    default /* inviteWorkspaceUsers */,
                    Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("revokePendingWorkspaceInvite"))
                );
            }

            throw new global::System.NotSupportedException();
        }

        private global::System.Boolean Deserialize_NonNullableBoolean(
            JsonElement? obj)
        {
            // The boolean is required: an absent property or a JSON null throws
            // ArgumentNullException rather than defaulting to false.
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // GetBoolean accepts only JSON true or false and throws InvalidOperationException for
            // anything else, including the string "true". A response with
            // revokePendingWorkspaceInvite: true gives true to the Boolean parser.
            return _booleanParser.Parse(obj.Value.GetBoolean())!;
        }
    }
}
