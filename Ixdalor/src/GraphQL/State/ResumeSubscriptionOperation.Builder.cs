/*
 * Converts the JSON result of the subscription-resuming mutation into BillingMutationsData, which
 * holds the resumed subscription as SubscriptionData. BuildData starts at "billing", and two
 * nested methods each require a non-null object with an exact "__typename" before descending. At
 * the subscription level, four scalar helpers read the fields. The id, status and
 * cancelAtPeriodEnd fields are required and throw when missing or null. The cancelAt field alone
 * is optional and becomes null instead. Every helper hands its raw JSON value to a parser resolved
 * by scalar name in the constructor. The status, for example, goes from a JSON string to a
 * SubscriptionStatusType value.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using global::StrawberryShake;
using global::StrawberryShake.Serialization;
using global::StrawberryShake.Json;
using IValueSerializerCollection = global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.Serialization.IValueSerializer>;

#nullable enable
#nullable enable

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class ResumeSubscriptionBuilder
        : global::StrawberryShake.OperationResultBuilder<IResumeSubscriptionResult>
    {
        /// <summary>
        /// Maps the JSON string of a status to the SubscriptionStatusType enum. The other parsers
        /// serve the built-in scalars.
        /// </summary>
        private readonly ILeafValueParser<string, global::Ixdalor.GraphQL.SubscriptionStatusType> _subscriptionStatusTypeParser;
        private readonly ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly ILeafValueParser<string, string> _stringParser;
        private readonly ILeafValueParser<int, int> _intParser;
        private readonly ILeafValueParser<bool, bool> _booleanParser;

        public ResumeSubscriptionBuilder(
            IOperationResultDataFactory<IResumeSubscriptionResult> resultDataFactory,
            ISerializerResolver serializerResolver)
        {
            // A null factory throws ArgumentNullException first. Each of the five scalar lookups
            // then throws ArgumentException if the resolver has no parser, so an incomplete
            // resolver fails here rather than on a response.
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _subscriptionStatusTypeParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.SubscriptionStatusType>("SubscriptionStatusType") ?? throw new global::System.ArgumentException("No serializer for type `SubscriptionStatusType` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ?? throw new global::System.ArgumentException("No serializer for type `String` found.");
            _intParser = serializerResolver.GetLeafValueParser<int, int>("Int") ?? throw new global::System.ArgumentException("No serializer for type `Int` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<bool, bool>("Boolean") ?? throw new global::System.ArgumentException("No serializer for type `Boolean` found.");
        }

        /// <summary>
        /// Exposed to the base class through this override; it is set once in the constructor.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataFactory<IResumeSubscriptionResult> ResultDataFactory { get; }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            // A response without "billing" throws ArgumentNullException from the call below.
            return new global::Ixdalor.GraphQL.State.ResumeSubscriptionResultInfo(
                Deserialize_NonNullableIResumeSubscription_Billing(
                    obj.GetPropertyOrNull("billing")));
        }

        private global::Ixdalor.GraphQL.State.BillingMutationsData Deserialize_NonNullableIResumeSubscription_Billing(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            // JSON null throws ArgumentNullException. A missing "__typename" throws
            // KeyNotFoundException from GetProperty.
            string? __typename = ((global::System.Text.Json.JsonElement)obj!).ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new global::System.ArgumentNullException() : ((global::System.Text.Json.JsonElement)obj!).GetProperty("__typename").GetString();

            // An exact, case-sensitive match on "BillingMutations" is required; anything else,
            // including a null name, throws NotSupportedException.
            if (__typename?.Equals("BillingMutations", global::System.StringComparison.Ordinal) == true)
            {
                // "resumeSubscription" fills the eighth constructor slot. The slot position
                // selects the BillingMutationsData field, and the six slots before it are passed
                // default.
                return new global::Ixdalor.GraphQL.State.BillingMutationsData(__typename, default, default, default, default, default, default, Deserialize_NonNullableIResumeSubscription_Billing_ResumeSubscription(obj.GetPropertyOrNull("resumeSubscription")));
            }

            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.SubscriptionData Deserialize_NonNullableIResumeSubscription_Billing_ResumeSubscription(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typename = ((global::System.Text.Json.JsonElement)obj!).ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new global::System.ArgumentNullException() : ((global::System.Text.Json.JsonElement)obj!).GetProperty("__typename").GetString();

            // Only "Subscription" is accepted at this level.
            if (__typename?.Equals("Subscription", global::System.StringComparison.Ordinal) == true)
            {
                // Arguments are evaluated left to right, so the first bad field, starting with id,
                // decides which exception surfaces. The five trailing slots are passed default.
                return new global::Ixdalor.GraphQL.State.SubscriptionData(
                     /* __typename (Nullable = false, Type = ENTITY_NAME!) */ __typename,
                     /* id (Nullable = false, Type = String!) */ Deserialize_NonNullableString(obj.GetPropertyOrNull("id")),
                     /* status (Nullable = false, Type = SubscriptionStatus!) */ Deserialize_NonNullableSubscriptionStatusType(obj.GetPropertyOrNull("status")),
                     /* cancelAt (Nullable = true, Type = Int) */ Deserialize_Int32(obj.GetPropertyOrNull("cancelAt")),
                     /* cancelAtPeriodEnd (Nullable = false, Type = Boolean!) */ Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("cancelAtPeriodEnd")),
                     default,
                     default,
                     default,
                     default,
                     default);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Missing or null throws ArgumentNullException. A non-string value such as 123 throws
        /// InvalidOperationException from GetString.
        /// </summary>
        private string Deserialize_NonNullableString(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null) throw new global::System.ArgumentNullException();
            if (((global::System.Text.Json.JsonElement)obj!).ValueKind == global::System.Text.Json.JsonValueKind.Null) { throw new global::System.ArgumentNullException(); }
            return _stringParser.Parse(((global::System.Text.Json.JsonElement)obj!).GetString());
        }

        private global::Ixdalor.GraphQL.SubscriptionStatusType Deserialize_NonNullableSubscriptionStatusType(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null) throw new global::System.ArgumentNullException();
            if (((global::System.Text.Json.JsonElement)obj!).ValueKind == global::System.Text.Json.JsonValueKind.Null) { throw new global::System.ArgumentNullException(); }
            // The value must be a JSON string. A number here throws InvalidOperationException from
            // GetString before the enum parser sees it.
            return _subscriptionStatusTypeParser.Parse(((global::System.Text.Json.JsonElement)obj!).GetString());
        }

        /// <summary>
        /// Example: an absent cancelAt and "cancelAt": null both give null, while "cancelAt": 42
        /// gives 42. A non-number still throws InvalidOperationException, and an out-of-range
        /// number throws FormatException.
        /// </summary>
        private int? Deserialize_Int32(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null) return default;
            if (((global::System.Text.Json.JsonElement)obj!).ValueKind == global::System.Text.Json.JsonValueKind.Null) { return default; }
            return _intParser.Parse(((global::System.Text.Json.JsonElement)obj!).GetInt32());
        }

        private bool Deserialize_NonNullableBoolean(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null) throw new global::System.ArgumentNullException();
            if (((global::System.Text.Json.JsonElement)obj!).ValueKind == global::System.Text.Json.JsonValueKind.Null) { throw new global::System.ArgumentNullException(); }
            // GetBoolean accepts only JSON true or false. A string "true" or a 1 throws
            // InvalidOperationException.
            return _booleanParser.Parse(((global::System.Text.Json.JsonElement)obj!).GetBoolean());
        }
    }
}
