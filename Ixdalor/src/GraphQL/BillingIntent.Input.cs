/*
 * Serializes a BillingIntent into a GraphQL input object whose three fields are themselves input
 * objects. Initialize resolves the formatter registered under each nested type's name. Format
 * walks the set flags exposed by IBillingIntentInfo and hands each assigned nested value to its
 * own formatter, which produces a nested list of pairs. Only assigned fields appear, always in the
 * order purchaseLicenses, releaseLicenses, changePrice.
 */
using System;
using System.Collections.Generic;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    // BillingIntent
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingIntentInputValueFormatter : global::StrawberryShake.Serialization.IInputObjectFormatter
    {
        /// <summary>
        /// Resolved by the name "PurchaseLicensesIntent", which is also the TypeName of
        /// PurchaseLicensesIntentInputValueFormatter.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _purchaseLicensesIntentFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _releaseLicensesIntentFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _changePriceIntentFormatter = default!;

        /// <inheritdoc />
        public string TypeName => "BillingIntent";

        /// <inheritdoc />
        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // All three lookups must finish before Format runs, because the nested formatters are
            // used without any null check.
            _purchaseLicensesIntentFormatter = serializerResolver.GetInputValueFormatter("PurchaseLicensesIntent");
            _releaseLicensesIntentFormatter = serializerResolver.GetInputValueFormatter("ReleaseLicensesIntent");
            _changePriceIntentFormatter = serializerResolver.GetInputValueFormatter("ChangePriceIntent");
        }

        /// <inheritdoc />
        public object? Format(object? runtimeValue)
        {
            // A null BillingIntent formats to null.
            if (runtimeValue is null)
            {
                return null;
            }

            // Both the concrete type and the IBillingIntentInfo view are required; any other value
            // throws ArgumentException.
            if (runtimeValue is not global::Ixdalor.GraphQL.BillingIntent input 
                || runtimeValue is not global::Ixdalor.GraphQL.State.IBillingIntentInfo stateInfo)
            {
                throw new global::System.ArgumentException(nameof(runtimeValue));
            }

            var fieldData = new global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, object?>>();

            // For example, an intent with only ReleaseLicenses assigned produces one pair,
            // ("releaseLicenses", the nested pair list). The other two keys are absent, not null.
            if (stateInfo.IsPurchaseLicensesSet)
            {
                fieldData.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("purchaseLicenses", FormatPurchaseLicenses(input.PurchaseLicenses)));
            }

            if (stateInfo.IsReleaseLicensesSet)
            {
                fieldData.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("releaseLicenses", FormatReleaseLicenses(input.ReleaseLicenses)));
            }

            if (stateInfo.IsChangePriceSet)
            {
                fieldData.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("changePrice", FormatChangePrice(input.ChangePrice)));
            }

            return fieldData;
        }

        private object? FormatPurchaseLicenses(
            global::Ixdalor.GraphQL.PurchaseLicensesIntent input)
        {
            // A null nested object returns null directly, so the nested formatter never sees null.
            // An assigned null is therefore sent as an explicit null.
            if (input is null)
            {
                return input;
            }

            return _purchaseLicensesIntentFormatter.Format(input);
        }

        private object? FormatReleaseLicenses(
            global::Ixdalor.GraphQL.ReleaseLicensesIntent input)
        {
            if (input is null)
            {
                return input;
            }

            // Delegates to the formatter resolved as "ReleaseLicensesIntent", which builds the
            // nested field list.
            return _releaseLicensesIntentFormatter.Format(input);
        }

        private object? FormatChangePrice(
            global::Ixdalor.GraphQL.ChangePriceIntent input)
        {
            if (input is null)
            {
                return input;
            }

            // Delegates to the formatter resolved as "ChangePriceIntent".
            return _changePriceIntentFormatter.Format(input);
        }
    }
}
