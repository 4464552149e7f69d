/*
 * Serializes a PurchaseLicensesIntent into GraphQL input pairs for priceId, quantity, discountCode
 * and prorationDate. Initialize resolves the String, Int and DateTime scalar formatters. Format
 * reads the set flags from IPurchaseLicensesIntentInfo and sends each assigned value to its scalar
 * formatter, in a fixed key order. An assigned priceId must not be null, while the optional fields
 * pass null through as an explicit null.
 */
using System;
using System.Collections.Generic;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    // PurchaseLicensesIntent
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class PurchaseLicensesIntentInputValueFormatter : global::StrawberryShake.Serialization.IInputObjectFormatter
    {
        /// <summary>
        /// Shared by the priceId and discountCode fields.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _intFormatter = default!;
        /// <summary>
        /// Used only for prorationDate, and only when a date is present.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _dateTimeFormatter = default!;

        /// <inheritdoc />
        public string TypeName => "PurchaseLicensesIntent";

        /// <inheritdoc />
        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
            _intFormatter = serializerResolver.GetInputValueFormatter("Int");
            _dateTimeFormatter = serializerResolver.GetInputValueFormatter("DateTime");
        }

        /// <inheritdoc />
        public object? Format(object? runtimeValue)
        {
            // A null intent formats to null.
            if (runtimeValue is null)
            {
                return null;
            }

            // The value must be a PurchaseLicensesIntent that also implements
            // IPurchaseLicensesIntentInfo; anything else throws ArgumentException.
            if (runtimeValue is not global::Ixdalor.GraphQL.PurchaseLicensesIntent input 
                || runtimeValue is not global::Ixdalor.GraphQL.State.IPurchaseLicensesIntentInfo stateInfo)
            {
                throw new global::System.ArgumentException(nameof(runtimeValue));
            }

            var fieldData = new global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, object?>>();

            // Keys are added in declaration order, and only for fields whose setter ran. For
            // example, assigning PriceId and Quantity = 5 gives [("priceId", …), ("quantity",
            // formatted 5)].
            if (stateInfo.IsPriceIdSet)
            {
                fieldData.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("priceId", FormatPriceId(input.PriceId)));
            }

            if (stateInfo.IsQuantitySet)
            {
                fieldData.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("quantity", FormatQuantity(input.Quantity)));
            }

            if (stateInfo.IsDiscountCodeSet)
            {
                fieldData.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("discountCode", FormatDiscountCode(input.DiscountCode)));
            }

            if (stateInfo.IsProrationDateSet)
            {
                fieldData.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("prorationDate", FormatProrationDate(input.ProrationDate)));
            }

            return fieldData;
        }

        private object? FormatPriceId(
            string? input)
        {
            // An assigned null PriceId throws here instead of being sent. A never-assigned PriceId
            // does not reach this check, because its flag is false.
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            return _stringFormatter.Format(input);
        }

        private object? FormatQuantity(
            int input)
        {
            // An int cannot be null, so it goes straight to the Int formatter. An unassigned
            // Quantity is omitted rather than sent as 0.
            return _intFormatter.Format(input);
        }

        private object? FormatDiscountCode(
            string? input)
        {
            // A null discount code is returned as null, producing an explicit null field.
            if (input is null)
            {
                return input;
            }

            return _stringFormatter.Format(input);
        }

        private object? FormatProrationDate(
           global::System.DateTimeOffset? input)
        {
            // Only an actual DateTimeOffset reaches the DateTime formatter; null is returned as
            // null.
            if (!input.HasValue)
            {
                return input;
            }

            return _dateTimeFormatter.Format(input.Value);
        }
    }
}
