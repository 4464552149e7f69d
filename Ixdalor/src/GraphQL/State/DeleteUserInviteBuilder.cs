/*
 * Converts the JSON response of the delete-user-invite mutation into the client's stored result.
 * BuildData reads the userInvites object, checks that its __typename is UserInviteMutations, and
 * then reads that object's deleteUserInvite field. That field is checked in turn to be a
 * UserInvite, and only its id is kept, parsed by the UUID parser resolved once in the constructor.
 * An absent or null object or id throws ArgumentNullException, and any other __typename throws
 * NotSupportedException, so a malformed response fails the build as a whole.
 */
using System;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

#nullable enable

namespace Ixdalor.GraphQL.State
{
    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class DeleteUserInviteBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IDeleteUserInviteResult>
    {

        /// <summary>
        /// UUID scalar parser, resolved by name and used to turn the invite id string into a Guid.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;

        public DeleteUserInviteBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IDeleteUserInviteResult> resultDataFactory
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver
        )
        {
            ResultDataFactory = resultDataFactory ?? throw new System.ArgumentNullException(nameof(resultDataFactory));

            // Looking the parser up at construction makes a missing UUID serializer surface
            // immediately as ArgumentException.
            _uUIDParser = serializerResolver.GetLeafValueParser<string, System.Guid>("UUID") ?? throw new System.ArgumentException("No serializer for type `UUID` found.");
        }

        /// <summary>
        /// Factory used by the base builder; the constructor guarantees it is not null.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IDeleteUserInviteResult> ResultDataFactory
        {
            get;
        }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            // For
            // {"userInvites":{"__typename":"UserInviteMutations","deleteUserInvite":{"__typename":"UserInvite","id":"…"}}},
            // the result wraps a UserInviteMutationsData holding a UserInviteData with that id.
            return new global::Ixdalor.GraphQL.State.DeleteUserInviteResultInfo(Deserialize_NonNullableIDeleteUserInvite_UserInvites(obj.GetPropertyOrNull("userInvites")));
        }

        private global::Ixdalor.GraphQL.State.UserInviteMutationsData Deserialize_NonNullableIDeleteUserInvite_UserInvites(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            string? __typename;
            
            // An absent property yields a null obj and is caught above; this branch rejects a
            // property that is present with a JSON null value.
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }
            else
            {
                __typename = obj.Value.GetProperty("__typename").GetString();
            }
            
            switch (__typename)
            {
                case "UserInviteMutations":
                {
                    // The delete result fills the second slot after the typename; the other five
                    // slots are null because nothing else is read from this response.
                    return new global::Ixdalor.GraphQL.State.UserInviteMutationsData(__typename, null,Deserialize_NonNullableIDeleteUserInvite_UserInvites_DeleteUserInvite(obj.GetPropertyOrNull("deleteUserInvite")),null,null,null,null);
                }
            
                default:
                    throw new global::System.NotSupportedException();
            }
        }

        private global::Ixdalor.GraphQL.State.UserInviteData Deserialize_NonNullableIDeleteUserInvite_UserInvites_DeleteUserInvite(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            string? __typename;
            
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }
            else
            {
                __typename = obj.Value.GetProperty("__typename").GetString();
            }
            
            switch (__typename)
            {
                case "UserInvite":
                {
                    // Only the typename and id are set; the three remaining UserInviteData slots
                    // are null.
                    return new global::Ixdalor.GraphQL.State.UserInviteData(__typename, Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),null,null,null);
                }
            
                default:
                    throw new global::System.NotSupportedException();
            }
        }

        private global::System.Guid Deserialize_NonNullableGuid(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // GetString throws InvalidOperationException for a non-string id; the string content
            // is interpreted by the UUID parser.
            return _uUIDParser.Parse(obj.Value.GetString()!)!;
        }
    }
}
