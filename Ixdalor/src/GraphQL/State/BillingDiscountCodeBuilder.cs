/*
 * Turns the JSON data of a discount-code response into state records. BuildData reads the required
 * `billing` object, whose only selected field is an optional `discount`. A discount that is
 * present becomes a record with its code, amounts, duration and dates. Each object reader checks
 * `__typename` and throws NotSupportedException for any other name. Readers with NonNullable in
 * their name throw ArgumentNullException on a missing or null field, and the rest return null. All
 * readers share the scalar parsers that the constructor resolves once, by GraphQL scalar name.
 */
using System;
using System.Text.Json;
using System.Runtime.CompilerServices;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Result builder for the discount-code operation; its parsers and data factory are set once in
    /// the constructor and only read afterwards.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class BillingDiscountCodeBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IBillingDiscountCodeResult>
    {
        /// <summary>
        /// Converts the `DiscountDuration` string into its enum; String, Float, Int and DateTime
        /// cover the other discount fields.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            string,
            global::Ixdalor.GraphQL.DiscountDuration> _discountDurationParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            string,
            string> _stringParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            double,
            double> _floatParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            int,
            int> _intParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            string,
            global::System.DateTimeOffset> _dateTimeParser;

        /// <summary>
        /// Resolves the five scalar parsers up front, so a missing serializer fails here rather
        /// than while a response is being read.
        /// </summary>
        public BillingDiscountCodeBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IBillingDiscountCodeResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver
        )
        {
            ResultDataFactory = resultDataFactory
                ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            // Each lookup uses the GraphQL scalar name, and `??` turns a null result into an
            // ArgumentException that names the scalar type.
            _discountDurationParser = serializerResolver.GetLeafValueParser<
                string,
                global::Ixdalor.GraphQL.DiscountDuration>("DiscountDuration")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `DiscountDuration` found.");
            _stringParser = serializerResolver.GetLeafValueParser<
                string,
                string>("String")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `String` found.");
            _floatParser = serializerResolver.GetLeafValueParser<
                double,
                double>("Float")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `Float` found.");
            _intParser = serializerResolver.GetLeafValueParser<
                int,
                int>("Int")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `Int` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<
                string,
                global::System.DateTimeOffset>("DateTime")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `DateTime` found.");
        }

        /// <summary>
        /// Supplies the base builder with the factory that turns the result info built by BuildData
        /// into the typed IBillingDiscountCodeResult.
        /// </summary>
        protected override
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IBillingDiscountCodeResult>
            ResultDataFactory { get; }

        /// <summary>
        /// The base class calls this with the response's data object; the discount is read eagerly,
        /// and any exception below ends the build.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(
            System.Text.Json.JsonElement obj
        )
        {
            // A missing or null `billing` throws in the reader below, even though the discount
            // inside it may be null.
            return new global::Ixdalor.GraphQL.State.BillingDiscountCodeResultInfo(
                Deserialize_NonNullableIBillingDiscountCode_Billing(obj.GetPropertyOrNull("billing"))
            );
        }

        /// <summary>
        /// Reads the `billing` object; this operation selects only `discount` from it.
        /// </summary>
        private global::Ixdalor.GraphQL.State.BillingQueryData
            Deserialize_NonNullableIBillingDiscountCode_Billing(
                global::System.Text.Json.JsonElement? obj
            )
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            // GetProperty throws KeyNotFoundException if `__typename` is missing, and a name other
            // than BillingQuery throws NotSupportedException.
            switch(obj.Value.GetProperty("__typename").GetString())
            {
                case "BillingQuery":
                    return new global::Ixdalor.GraphQL.State.BillingQueryData(
                        __typename: "BillingQuery",

                        discount: Deserialize_IBillingDiscountCode_Billing_Discount(obj.GetPropertyOrNull("discount"))
                    );

                default:
                    throw new global::System.NotSupportedException();
            }
        }
        /// <summary>
        /// A missing or null `discount` yields null, which is how the result says that no discount
        /// applies.
        /// </summary>
        private global::Ixdalor.GraphQL.State.DiscountData?
            Deserialize_IBillingDiscountCode_Billing_Discount(
                global::System.Text.Json.JsonElement? obj
            )
        {
            if (obj is null)
            {
                return null;
            }
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }
            switch(obj.Value.GetProperty("__typename").GetString())
            {
                case "Discount":
                    // Only `duration` is required among these fields. For
                    // `{"__typename":"Discount","duration":"ONCE"}` the code, amounts, month count
                    // and dates all come back null, and only the duration goes through the enum
                    // parser.
                    return new global::Ixdalor.GraphQL.State.DiscountData(
                        __typename: "Discount",

                        code: Deserialize_String(obj.GetPropertyOrNull("code")),

                        percentOff: Deserialize_Double(obj.GetPropertyOrNull("percentOff")),

                        amountOff: Deserialize_IBillingChargePreview_Billing_Preview_Discount_AmountOff(obj.GetPropertyOrNull("amountOff")),

                        duration: Deserialize_NonNullableDiscountDuration(obj.GetPropertyOrNull("duration")),

                        durationInMonths: Deserialize_Int32(obj.GetPropertyOrNull("durationInMonths")),

                        startedAt: Deserialize_DateTimeOffset(obj.GetPropertyOrNull("startedAt")),

                        endsAt: Deserialize_DateTimeOffset(obj.GetPropertyOrNull("endsAt"))
                    );

                default:
                    throw new global::System.NotSupportedException();
            }
        }
        /// <summary>
        /// Optional string, used for `code`; GetString throws if the value is a number or object.
        /// </summary>
        private string?
            Deserialize_String(
                global::System.Text.Json.JsonElement? obj
            )
        {
            if (obj is null)
            {
                return null;
            }
            return obj.Value.ValueKind == JsonValueKind.Null ? null : _stringParser.Parse(obj.Value.GetString());
        }
        /// <summary>
        /// Optional Float; `"percentOff": 10` yields 10.0, and a missing or null value yields null.
        /// </summary>
        private double?
            Deserialize_Double(
                global::System.Text.Json.JsonElement? obj
            )
        {
            if (obj is null)
            {
                return null;
            }
            return obj.Value.ValueKind == JsonValueKind.Null ? null : _floatParser.Parse(obj.Value.GetDouble());
        }
        /// <summary>
        /// The name refers to the charge-preview query, but this reader handles `amountOff` for
        /// this operation; an amount that is present still needs its `amountCents` and `currency`.
        /// </summary>
        private global::Ixdalor.GraphQL.State.MoneyData?
            Deserialize_IBillingChargePreview_Billing_Preview_Discount_AmountOff(
                global::System.Text.Json.JsonElement? obj
            )
        {
            if (obj is null)
            {
                return null;
            }
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }
            switch(obj.Value.GetProperty("__typename").GetString())
            {
                case "Money":
                    return new global::Ixdalor.GraphQL.State.MoneyData(
                        __typename: "Money",

                        amountCents: Deserialize_NonNullableInt32(obj.GetPropertyOrNull("amountCents")),

                        currency: Deserialize_NonNullableString(obj.GetPropertyOrNull("currency"))
                    );

                default:
                    throw new global::System.NotSupportedException();
            }
        }
        /// <summary>
        /// Required integer inside a Money object; GetInt32 throws for non-numbers and for values
        /// outside the Int32 range.
        /// </summary>
        private int
            Deserialize_NonNullableInt32(
                global::System.Text.Json.JsonElement? obj
            )
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            return obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : _intParser.Parse(obj.Value.GetInt32());
        }
        /// <summary>
        /// Required string, used for the currency of `amountOff`.
        /// </summary>
        private string
            Deserialize_NonNullableString(
                global::System.Text.Json.JsonElement? obj
            )
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            return obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : _stringParser.Parse(obj.Value.GetString());
        }
        /// <summary>
        /// Required duration; absent or null throws ArgumentNullException, and which strings are
        /// accepted is left to the enum parser.
        /// </summary>
        private global::Ixdalor.GraphQL.DiscountDuration
            Deserialize_NonNullableDiscountDuration(
                global::System.Text.Json.JsonElement? obj
            )
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            return obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : _discountDurationParser.Parse(obj.Value.GetString());
        }
        /// <summary>
        /// Optional integer, used for `durationInMonths`; GetInt32 throws on a fractional or
        /// out-of-range number.
        /// </summary>
        private int?
            Deserialize_Int32(
                global::System.Text.Json.JsonElement? obj
            )
        {
            if (obj is null)
            {
                return null;
            }
            return obj.Value.ValueKind == JsonValueKind.Null ? null : _intParser.Parse(obj.Value.GetInt32());
        }
        /// <summary>
        /// Optional DateTime, stored as DateTimeOffset; used for `startedAt` and `endsAt`.
        /// </summary>
        private global::System.DateTimeOffset?
            Deserialize_DateTimeOffset(
                global::System.Text.Json.JsonElement? obj
            )
        {
            if (obj is null)
            {
                return null;
            }
            // The string goes to the DateTime scalar parser as is, and a null or missing value
            // yields null without calling the parser.
            return obj.Value.ValueKind == JsonValueKind.Null ? null : _dateTimeParser.Parse(obj.Value.GetString());
        }
    }
}
