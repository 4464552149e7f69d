/*
 * Turns the JSON data of a charge-preview response into a tree of state records. BuildData reads
 * `billing`, which leads to `preview`, whose fields fan out to readers for money amounts, the
 * optional discount, dates and the list of preview lines. Each object reader checks `__typename`
 * and builds the matching record, or throws NotSupportedException for any other name. Readers with
 * NonNullable in their name throw ArgumentNullException when a field is absent or JSON null, and
 * the rest return null instead. All readers share the scalar parsers that the constructor resolves
 * once, by GraphQL scalar name.
 */
using System;
using System.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Result builder for the charge-preview operation; it holds no state besides the parsers and
    /// the data factory, which are all set in the constructor and only read afterwards.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class BillingChargePreviewBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IBillingChargePreviewResult>
    {
        /// <summary>
        /// Converts the GraphQL `DiscountDuration` string into the DiscountDuration enum; only the
        /// duration reader uses it.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            string,
            global::Ixdalor.GraphQL.DiscountDuration> _discountDurationParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            string,
            global::System.Guid> _uUIDParser;
        /// <summary>
        /// The Int, Float and Boolean parsers below take values that JsonElement has already typed,
        /// so they adapt an existing value rather than parse text; String, UUID and DateTime
        /// parsers start from a string.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            string,
            string> _stringParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            int,
            int> _intParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            string,
            global::System.DateTimeOffset> _dateTimeParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            double,
            double> _floatParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            bool,
            bool> _booleanParser;

        /// <summary>
        /// Resolves every scalar parser this builder needs up front, so a missing serializer fails
        /// here rather than partway through reading a response.
        /// </summary>
        public BillingChargePreviewBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IBillingChargePreviewResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver
        )
        {
            // The data factory is the only argument checked for null here; it is handed to the
            // base class through the ResultDataFactory override.
            ResultDataFactory = resultDataFactory
                ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            // Each lookup uses the GraphQL scalar name, and `??` turns a null result into an
            // ArgumentException that names the missing scalar type.
            _discountDurationParser = serializerResolver.GetLeafValueParser<
                string,
                global::Ixdalor.GraphQL.DiscountDuration>("DiscountDuration")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `DiscountDuration` found.");
            // The UUID parser is resolved and stored, but none of the readers below call it.
            _uUIDParser = serializerResolver.GetLeafValueParser<
                string,
                global::System.Guid>("UUID")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<
                string,
                string>("String")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `String` found.");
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
            _floatParser = serializerResolver.GetLeafValueParser<
                double,
                double>("Float")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `Float` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<
                bool,
                bool>("Boolean")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `Boolean` found.");
        }

        /// <summary>
        /// Supplies the base builder with the factory that turns the result info built by BuildData
        /// into the typed IBillingChargePreviewResult.
        /// </summary>
        protected override
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IBillingChargePreviewResult>
            ResultDataFactory { get; }

        /// <summary>
        /// The base class calls this with the response's data object; the whole tree is built
        /// eagerly in one pass, so any exception thrown further down ends the build.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(
            System.Text.Json.JsonElement obj
        )
        {
            // GetPropertyOrNull yields null when `billing` is absent, and the reader below then
            // throws, so a response without `billing` cannot produce a result.
            return new global::Ixdalor.GraphQL.State.BillingChargePreviewResultInfo(
                Deserialize_NonNullableIBillingChargePreview_Billing(obj.GetPropertyOrNull("billing"))
            );
        }

        /// <summary>
        /// Reads the `billing` object, whose only field this operation selects is `preview`.
        /// </summary>
        private global::Ixdalor.GraphQL.State.BillingQueryData
            Deserialize_NonNullableIBillingChargePreview_Billing(
                global::System.Text.Json.JsonElement? obj
            )
        {
            // Null here means the property was missing altogether; the next check covers an
            // explicit JSON null, and both are rejected the same way.
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            // GetProperty throws KeyNotFoundException if `__typename` is missing, so every object
            // in the response must carry its type name.
            switch(obj.Value.GetProperty("__typename").GetString())
            {
                case "BillingQuery":
                    return new global::Ixdalor.GraphQL.State.BillingQueryData(
                        __typename: "BillingQuery",

                        preview: Deserialize_NonNullableIBillingChargePreview_Billing_Preview(obj.GetPropertyOrNull("preview"))
                    );

                // Any type name other than the one selected in the operation is rejected rather
                // than mapped to a partial record.
                default:
                    throw new global::System.NotSupportedException();
            }
        }
        /// <summary>
        /// Builds the preview record; every field reader runs before the constructor, so the first
        /// field that fails stops the whole preview.
        /// </summary>
        private global::Ixdalor.GraphQL.State.ChargePreviewData
            Deserialize_NonNullableIBillingChargePreview_Billing_Preview(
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
            switch(obj.Value.GetProperty("__typename").GetString())
            {
                case "ChargePreview":
                    // nextChargeAt and trialEndsAt may be absent or null and come back as null,
                    // while prorationDate uses the non-nullable reader and must be present.
                    return new global::Ixdalor.GraphQL.State.ChargePreviewData(
                        __typename: "ChargePreview",

                        dueToday: Deserialize_NonNullableIBillingChargePreview_Billing_Preview_DueToday(obj.GetPropertyOrNull("dueToday")),

                        prorationCredit: Deserialize_NonNullableIBillingChargePreview_Billing_Preview_ProrationCredit(obj.GetPropertyOrNull("prorationCredit")),

                        discount: Deserialize_IBillingChargePreview_Billing_Preview_Discount(obj.GetPropertyOrNull("discount")),

                        nextChargeAmount: Deserialize_NonNullableIBillingChargePreview_Billing_Preview_NextChargeAmount(obj.GetPropertyOrNull("nextChargeAmount")),

                        nextChargeAt: Deserialize_DateTimeOffset(obj.GetPropertyOrNull("nextChargeAt")),

                        trialEndsAt: Deserialize_DateTimeOffset(obj.GetPropertyOrNull("trialEndsAt")),

                        lines: Deserialize_NonNullableIBillingChargePreview_Billing_Preview_LinesNonNullableArray(obj.GetPropertyOrNull("lines")),

                        prorationDate: Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull("prorationDate"))
                    );

                default:
                    throw new global::System.NotSupportedException();
            }
        }
        /// <summary>
        /// Reads the required `dueToday` amount. For
        /// `{"__typename":"Money","amountCents":1999,"currency":"USD"}` it yields MoneyData with
        /// amountCents 1999 and currency "USD".
        /// </summary>
        private global::Ixdalor.GraphQL.State.MoneyData
            Deserialize_NonNullableIBillingChargePreview_Billing_Preview_DueToday(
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
        /// Shared by every required integer, such as `amountCents` and `quantity`.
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
            // GetInt32 throws if the JSON value is not a number or does not fit in an Int32, for
            // example 3000000000 or 12.5.
            return obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : _intParser.Parse(obj.Value.GetInt32());
        }
        /// <summary>
        /// Shared by every required string; it is used for `currency`.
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
            // GetString throws InvalidOperationException when the value is neither a string nor
            // null, so a number in `currency` fails here.
            return obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : _stringParser.Parse(obj.Value.GetString());
        }
        /// <summary>
        /// Reads the required `prorationCredit`; it follows the same Money rules as dueToday.
        /// </summary>
        private global::Ixdalor.GraphQL.State.MoneyData
            Deserialize_NonNullableIBillingChargePreview_Billing_Preview_ProrationCredit(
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
        /// Unlike the other object readers, a missing or null `discount` gives null, so a preview
        /// without a discount is valid.
        /// </summary>
        private global::Ixdalor.GraphQL.State.DiscountData?
            Deserialize_IBillingChargePreview_Billing_Preview_Discount(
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
            // The type name is only checked once the discount is known to be present; a present
            // discount still needs `__typename` and a `duration`.
            switch(obj.Value.GetProperty("__typename").GetString())
            {
                case "Discount":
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
        /// Optional string; used for the discount `code` and the line `description`.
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
        /// Optional Float; `"percentOff": 25` yields 25.0, and a missing or null value yields null.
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
        /// Optional Money object for `amountOff`; when it is present, its inner `amountCents` and
        /// `currency` are still required.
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
        /// Required discount duration; the enum parser decides which strings are accepted.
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
            // GetString throws if `duration` holds a number or object instead of a string.
            return obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : _discountDurationParser.Parse(obj.Value.GetString());
        }
        /// <summary>
        /// Optional integer; used for `durationInMonths`, so a discount without a month count reads
        /// as null.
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
        /// Optional DateTime, stored as DateTimeOffset; used for nextChargeAt, trialEndsAt and the
        /// discount start and end.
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
            // The date text goes to the DateTime scalar parser as is, so its rules decide which
            // formats are accepted.
            return obj.Value.ValueKind == JsonValueKind.Null ? null : _dateTimeParser.Parse(obj.Value.GetString());
        }
        /// <summary>
        /// Reads the required `nextChargeAmount`; it follows the same Money rules as dueToday.
        /// </summary>
        private global::Ixdalor.GraphQL.State.MoneyData
            Deserialize_NonNullableIBillingChargePreview_Billing_Preview_NextChargeAmount(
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
        /// Builds the line list; the field itself is required, but an empty JSON array is allowed
        /// and gives an empty list.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PreviewLineData>
            Deserialize_NonNullableIBillingChargePreview_Billing_Preview_LinesNonNullableArray(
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
            // Lines are appended in array order, so the list keeps the order the server sent.
            var lines = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.PreviewLineData>();
            // EnumerateArray throws InvalidOperationException if `lines` is not a JSON array.
            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                // Each element is passed wrapped as a nullable, so a JSON null entry throws
                // ArgumentNullException and stops the whole list.
                lines.Add(Deserialize_NonNullableIBillingChargePreview_Billing_Preview_Lines(element));
            }
            return lines;
        }
        /// <summary>
        /// Reads one preview line. Only `description` may be missing; `quantity`, `amount` and
        /// `isProration` are required.
        /// </summary>
        private global::Ixdalor.GraphQL.State.PreviewLineData
            Deserialize_NonNullableIBillingChargePreview_Billing_Preview_Lines(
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
            switch(obj.Value.GetProperty("__typename").GetString())
            {
                case "PreviewLine":
                    return new global::Ixdalor.GraphQL.State.PreviewLineData(
                        __typename: "PreviewLine",

                        description: Deserialize_String(obj.GetPropertyOrNull("description")),

                        quantity: Deserialize_NonNullableInt32(obj.GetPropertyOrNull("quantity")),

                        amount: Deserialize_NonNullableIBillingChargePreview_Billing_Preview_Lines_Amount(obj.GetPropertyOrNull("amount")),

                        isProration: Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("isProration"))
                    );

                default:
                    throw new global::System.NotSupportedException();
            }
        }
        /// <summary>
        /// Reads the required amount of one line; it follows the same Money rules as dueToday.
        /// </summary>
        private global::Ixdalor.GraphQL.State.MoneyData
            Deserialize_NonNullableIBillingChargePreview_Billing_Preview_Lines_Amount(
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
        /// Required Boolean; used for `isProration`.
        /// </summary>
        private bool
            Deserialize_NonNullableBoolean(
                global::System.Text.Json.JsonElement? obj
            )
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            // GetBoolean throws InvalidOperationException for any value other than true or false,
            // such as the string "true".
            return obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : _booleanParser.Parse(obj.Value.GetBoolean());
        }
        /// <summary>
        /// Required DateTime; used only for `prorationDate`.
        /// </summary>
        private global::System.DateTimeOffset
            Deserialize_NonNullableDateTimeOffset(
                global::System.Text.Json.JsonElement? obj
            )
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            // An explicit null in `prorationDate` throws the same exception as a missing field, so
            // a caller cannot tell the two cases apart.
            return obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : _dateTimeParser.Parse(obj.Value.GetString());
        }
    }
}
