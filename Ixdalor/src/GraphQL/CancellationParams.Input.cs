/*
 * Turns a CancellationParams object into GraphQL input pairs for feedback and comment. Initialize
 * resolves the CancellationFeedback and String formatters. Format checks the set flags from
 * ICancellationParamsInfo and writes each assigned field through its formatter, leaving out fields
 * that were never assigned.
 */
using System;
using System.Collections.Generic;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    // CancellationParams
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class CancellationParamsInputValueFormatter : global::StrawberryShake.Serialization.IInputObjectFormatter
    {
        /// <summary>
        /// Resolved by the name "CancellationFeedback" and used only for the feedback field.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _cancellationFeedbackFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter = default!;

        /// <inheritdoc />
        public string TypeName => "CancellationParams";

        /// <inheritdoc />
        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _cancellationFeedbackFormatter = serializerResolver.GetInputValueFormatter("CancellationFeedback");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        /// <inheritdoc />
        public object? Format(object? runtimeValue)
        {
            // A null CancellationParams formats to null.
            if (runtimeValue is null)
            {
                return null;
            }

            // The value must be a CancellationParams that also implements ICancellationParamsInfo;
            // anything else throws ArgumentException.
            if (runtimeValue is not global::Ixdalor.GraphQL.CancellationParams input 
                || runtimeValue is not global::Ixdalor.GraphQL.State.ICancellationParamsInfo stateInfo)
            {
                throw new global::System.ArgumentException(nameof(runtimeValue));
            }

            var fieldData = new global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, object?>>();

            // Feedback is sent only when assigned, so an unset Feedback is omitted rather than
            // sent as its default.
            if (stateInfo.IsFeedbackSet)
            {
                fieldData.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("feedback", FormatFeedback(input.Feedback)));
            }

            if (stateInfo.IsCommentSet)
            {
                fieldData.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("comment", FormatComment(input.Comment)));
            }

            return fieldData;
        }

        private object? FormatFeedback(
            global::Ixdalor.GraphQL.CancellationFeedback input)
        {
            // There is no null branch here, so the value goes to the CancellationFeedback
            // formatter exactly as it is.
            return _cancellationFeedbackFormatter.Format(input);
        }

        private object? FormatComment(
            string? input)
        {
            // A null comment returns null without calling the String formatter, giving an explicit
            // null field.
            if (input is null)
            {
                return input;
            }

            return _stringFormatter.Format(input);
        }
    }
}
