/*
 * Serializes a ReleaseLicensesIntent into GraphQL input pairs for priceId, quantity, prorationDate
 * and takingBack. Initialize resolves the String, Int, DateTime and UUID scalar formatters. Format
 * checks the IReleaseLicensesIntentInfo flags and sends each assigned value through its formatter.
 * An assigned priceId must not be null, while the optional date and Guid pass null through as
 * explicit nulls.
 */
using System;
using System.Collections.Generic;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    // ReleaseLicensesIntent
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class ReleaseLicensesIntentInputValueFormatter : global::StrawberryShake.Serialization.IInputObjectFormatter
    {
        private global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _intFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _dateTimeFormatter = default!;
        /// <summary>
        /// Formats the takingBack Guid, and only when a value is present.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter = default!;

        /// <inheritdoc />
        public string TypeName => "ReleaseLicensesIntent";

        /// <inheritdoc />
        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // All four lookups must finish before Format runs, because the helpers call these
            // formatters without checking them.
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
            _intFormatter = serializerResolver.GetInputValueFormatter("Int");
            _dateTimeFormatter = serializerResolver.GetInputValueFormatter("DateTime");
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        /// <inheritdoc />
        public object? Format(object? runtimeValue)
        {
            // A null intent formats to null.
            if (runtimeValue is null)
            {
                return null;
            }

            // The value must be a ReleaseLicensesIntent that also exposes
            // IReleaseLicensesIntentInfo; anything else throws ArgumentException.
            if (runtimeValue is not global::Ixdalor.GraphQL.ReleaseLicensesIntent input 
                || runtimeValue is not global::Ixdalor.GraphQL.State.IReleaseLicensesIntentInfo stateInfo)
            {
                throw new global::System.ArgumentException(nameof(runtimeValue));
            }

            var fieldData = new global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, object?>>();

            // Keys are added in the fixed order priceId, quantity, prorationDate, takingBack, and
            // only for assigned fields. For example, assigning only Quantity = 1 yields one pair.
            if (stateInfo.IsPriceIdSet)
            {
                fieldData.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("priceId", FormatPriceId(input.PriceId)));
            }

            if (stateInfo.IsQuantitySet)
            {
                fieldData.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("quantity", FormatQuantity(input.Quantity)));
            }

            if (stateInfo.IsProrationDateSet)
            {
                fieldData.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("prorationDate", FormatProrationDate(input.ProrationDate)));
            }

            if (stateInfo.IsTakingBackSet)
            {
                fieldData.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("takingBack", FormatTakingBack(input.TakingBack)));
            }

            return fieldData;
        }

        private object? FormatPriceId(
            string? input)
        {
            // PriceId is required once assigned: a null throws ArgumentNullException here instead
            // of being sent as null.
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            return _stringFormatter.Format(input);
        }

        private object? FormatQuantity(
            int input)
        {
            // Quantity is always a number. An unassigned one is left out by Format rather than
            // sent as 0.
            return _intFormatter.Format(input);
        }

        private object? FormatProrationDate(
           global::System.DateTimeOffset? input)
        {
            // A missing proration date returns null without calling the DateTime formatter.
            if (!input.HasValue)
            {
                return input;
            }

            return _dateTimeFormatter.Format(input.Value);
        }

        private object? FormatTakingBack(
           global::System.Guid? input)
        {
            // A missing TakingBack Guid returns null, so an assigned null is sent as an explicit
            // null.
            if (!input.HasValue)
            {
                return input;
            }

            return _uUIDFormatter.Format(input.Value);
        }
    }
}
