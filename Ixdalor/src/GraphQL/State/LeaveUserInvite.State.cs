/*
 * Turns a JSON response for the leave-invite mutation into a LeaveUserInviteResultInfo. The
 * constructor resolves scalar parsers by name once. BuildData then walks the userInvites object,
 * its leaveUserInvite child and that child's id, using one helper for each. Every helper rejects
 * an absent element or a JSON null with ArgumentNullException, and rejects an unexpected
 * __typename with NotSupportedException, so any bad field aborts the whole build rather than
 * yielding partial data.
 */
using StrawberryShake.Json;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class LeaveUserInviteBuilder : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.ILeaveUserInviteResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;
        
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, string> _stringParser;

        public LeaveUserInviteBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.ILeaveUserInviteResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // A null factory fails here, when the builder is created, rather than later.
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            // Parsers are looked up by schema scalar name, and a null lookup result throws
            // ArgumentException, so a missing registration shows up at construction.
            _uUIDParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.String>("String") ?? throw new global::System.ArgumentException("No serializer for type `String` found.");
        }

        /// <summary>
        /// The factory checked in the constructor, exposed to the base builder through this
        /// override.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.ILeaveUserInviteResult> ResultDataFactory { get; }

        /// <summary>
        /// Reads only the userInvites property of obj; if it is missing or null, the helper below
        /// throws ArgumentNullException.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            return new global::Ixdalor.GraphQL.State.LeaveUserInviteResultInfo( 
                Deserialize_NonNullableILeaveUserInvite_UserInvites(obj.GetPropertyOrNull("userInvites")));
        }
        
        private global::Ixdalor.GraphQL.State.UserInviteMutationsData Deserialize_NonNullableILeaveUserInvite_UserInvites(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            global::System.String __typename;
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            // GetProperty throws if __typename is absent. GetString yields null for a JSON null,
            // and that null then fails the comparison below.
            __typename = obj.Value.GetProperty("__typename").GetString();
            // The ordinal match is exact and case-sensitive, so "userInviteMutations" or a null
            // typename falls through to NotSupportedException.
            if (__typename?.Equals("UserInviteMutations", global::System.StringComparison.Ordinal) == true)
            {
                var userInviteMutations0 = __typename;
                var userInviteData = Deserialize_NonNullableILeaveUserInvite_UserInvites_LeaveUserInvite(obj.GetPropertyOrNull("leaveUserInvite"));
                
                // Only the typename and the sixth slot, the parsed leaveUserInvite object, are
                // filled; every other slot is passed null.
                return new global::Ixdalor.GraphQL.State.UserInviteMutationsData(
                    userInviteMutations0,
                    null,
                    null,
                    null,
                    null,
                    userInviteData,
                    null);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }
        
        private global::Ixdalor.GraphQL.State.UserInviteData Deserialize_NonNullableILeaveUserInvite_UserInvites_LeaveUserInvite(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            global::System.String __typename;
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            __typename = obj.Value.GetProperty("__typename").GetString();
            if (__typename?.Equals("UserInvite", global::System.StringComparison.Ordinal) == true)
            {
                var userInvite0 = __typename;
                
                // Only the typename and id are filled; the three remaining slots are null.
                return new global::Ixdalor.GraphQL.State.UserInviteData(
                    userInvite0,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    null,
                    null,
                    null);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }
        
        private global::System.Guid Deserialize_NonNullableGuid(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            // GetString throws InvalidOperationException when the value is not a JSON string, such
            // as a number; otherwise the text goes to the UUID parser.
            return _uUIDParser.Parse(obj.Value.GetString());
        }
    }
}
