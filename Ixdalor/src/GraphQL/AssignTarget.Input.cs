/*
 * Converts an AssignTarget object into the ordered list of name/value pairs that StrawberryShake
 * sends as a GraphQL input object. Initialize must run first so that the UUID and String scalar
 * formatters are resolved. Format then reads the per-field set flags through IAssignTargetInfo and
 * emits only the fields a caller assigned. Each value goes to its matching scalar formatter.
 */
using System;
using System.Collections.Generic;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    // AssignTarget
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class AssignTargetInputValueFormatter : global::StrawberryShake.Serialization.IInputObjectFormatter
    {
        /// <summary>
        /// Holds null until Initialize runs, so Initialize must come before any Format call that
        /// reaches an assigned field.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter = default!;

        /// <inheritdoc />
        public string TypeName => "AssignTarget";

        /// <inheritdoc />
        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        /// <inheritdoc />
        public object? Format(object? runtimeValue)
        {
            // A null input object becomes a null GraphQL value, not an empty field list.
            if (runtimeValue is null)
            {
                return null;
            }

            // The value must be an AssignTarget and must also expose IAssignTargetInfo; anything
            // else throws ArgumentException.
            if (runtimeValue is not global::Ixdalor.GraphQL.AssignTarget input 
                || runtimeValue is not global::Ixdalor.GraphQL.State.IAssignTargetInfo stateInfo)
            {
                throw new global::System.ArgumentException(nameof(runtimeValue));
            }

            var fieldData = new global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, object?>>();

            // A field is added only if its setter ran. An assigned null therefore goes out as an
            // explicit null, while an untouched field is left out. For example, setting only Email
            // = null yields the single pair ("email", null).
            if (stateInfo.IsUserIdSet)
            {
                fieldData.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("userId", FormatUserId(input.UserId)));
            }

            if (stateInfo.IsEmailSet)
            {
                fieldData.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("email", FormatEmail(input.Email)));
            }

            return fieldData;
        }

        private object? FormatUserId(
            global::System.Guid? input)
        {
            // A missing Guid returns null without calling the UUID formatter.
            if (!input.HasValue)
            {
                return input;
            }

            return _uUIDFormatter.Format(input.Value);
        }

        private object? FormatEmail(
            string? input)
        {
            if (input is null)
            {
                return input;
            }

            return _stringFormatter.Format(input);
        }
    }
}
