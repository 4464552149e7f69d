/*
 * Builds result data for a workspace payment summary query: the workspace id plus a customer
 * record with its payment methods and card details. BuildData enters at the non-nullable workspace
 * property. The Workspace level reads id and stripeCustomer. The Customer level reads id, email,
 * name, an optional defaultPaymentMethodId and a paymentMethods array. Each PaymentMethod holds an
 * id and a CardDetails object with brand, last4 and integer expiry fields. UUID, String and Int
 * parsers are resolved once in the constructor and shared by every step. Required values throw
 * when absent or null, and each object level throws unless __typename matches exactly.
 */
using System.Text.Json;
using StrawberryShake.Json;

#nullable enable

namespace Ixdalor.GraphQL.State
{
    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class WorkspacePaymentSummaryBuilder
        : global::StrawberryShake.OperationResultBuilder<IWorkspacePaymentSummaryResult>
    {
        /// <summary>
        /// Converts the workspace id string into a Guid.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;
        /// <summary>
        /// Used for every string field of the customer, payment method and card: ids, email, name,
        /// brand and last4.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, string> _stringParser;
        /// <summary>
        /// Used for the card's expMonth and expYear values.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<int, int> _intParser;

        public WorkspacePaymentSummaryBuilder(
            global::StrawberryShake.IOperationResultDataFactory<IWorkspacePaymentSummaryResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ??
                throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            // The three lookups run here, so a resolver without UUID, String or Int parsers fails
            // with ArgumentException at construction.
            _uUIDParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.Guid>("UUID") ??
                throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.String>("String") ??
                throw new global::System.ArgumentException("No serializer for type `String` found.");
            _intParser = serializerResolver.GetLeafValueParser<global::System.Int32, global::System.Int32>("Int") ??
                throw new global::System.ArgumentException("No serializer for type `Int` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<IWorkspacePaymentSummaryResult> ResultDataFactory { get; }

        /// <summary>
        /// The base builder calls this with the response data object. The whole result hangs off
        /// the workspace field, so a missing or null workspace throws.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(JsonElement obj)
        {
            return new WorkspacePaymentSummaryResultInfo(
                    Deserialize_NonNullableIWorkspacePaymentSummary_Workspace(obj.GetPropertyOrNull("workspace")));
        }

        private global::Ixdalor.GraphQL.State.WorkspaceData Deserialize_NonNullableIWorkspacePaymentSummary_Workspace(
            JsonElement? obj)
        {
            // A missing property and a JSON null both throw ArgumentNullException for this
            // required object.
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String typename;
            var obj_typename = obj.Value;
            if (obj_typename.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // GetProperty throws KeyNotFoundException when __typename is absent, so the query must
            // select it on every object level.
            obj_typename = obj.Value.GetProperty("__typename");
            typename = obj_typename.GetString()!;

            // Ordinal, case-sensitive match. A null __typename or a name other than "Workspace"
            // falls through to NotSupportedException.
            if (typename?.Equals("Workspace", global::System.StringComparison.Ordinal) ?? false)
            {
                // Only id and the final stripeCustomer argument are read from the response. Every
                // argument in between is passed as default.
                return new global::Ixdalor.GraphQL.State.WorkspaceData(
                    typename, /* __typename */
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    default /* logoUri */,
                    default /* isProfessional */,
                    default /* isAdmin */,
                    default /* adminUserId */,
                    default /* address */,
                    default /* linkCount */,
                    default /* streetAddress */,
                    default /* city */,
                    default /* stateCode */,
                    default /* postalCode */,
                    default /* lat */,
                    default /* lon */,
                    default /* timezone */,
                    default /* latestLinkUri */,
                    default /* privacyMode */,
                    default,
                    Deserialize_NonNullableIWorkspacePaymentSummary_Workspace_StripeCustomer(obj.GetPropertyOrNull("stripeCustomer"))
                );
            }

            throw new global::System.NotSupportedException();
        }

        private global::System.Guid Deserialize_NonNullableGuid(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // GetString throws InvalidOperationException for non-string JSON. The UUID parser
            // decides whether the text is a valid Guid.
            return _uUIDParser.Parse(obj.Value.GetString()!);
        }

        private global::Ixdalor.GraphQL.State.CustomerData Deserialize_NonNullableIWorkspacePaymentSummary_Workspace_StripeCustomer(
            JsonElement? obj)
        {
            // The customer object is required here, so a workspace with no customer record fails
            // the whole build.
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String typename;
            var obj_typename = obj.Value;
            if (obj_typename.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            obj_typename = obj.Value.GetProperty("__typename");
            typename = obj_typename.GetString()!;

            // Only the exact name "Customer" builds data. Any other value, including null, throws
            // NotSupportedException below.
            if (typename?.Equals("Customer", global::System.StringComparison.Ordinal) ?? false)
            {
                // defaultPaymentMethodId is the only optional field and uses the lenient string
                // reader. id, email and name throw when missing or null, and so does the
                // paymentMethods list.
                return new global::Ixdalor.GraphQL.State.CustomerData(
                    typename, /* __typename */
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("id")),
                    Deserialize_String(obj.GetPropertyOrNull("defaultPaymentMethodId")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("email")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("name")),
                    Deserialize_NonNullableIWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethodsNonNullableArray(obj.GetPropertyOrNull("paymentMethods"))
                );
            }

            throw new global::System.NotSupportedException();
        }

        private global::System.String Deserialize_NonNullableString(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // The trailing ! only affects nullable analysis. No runtime check is added to the
            // parser's return value.
            return _stringParser.Parse(obj.Value.GetString()!)!;
        }

        /// <summary>
        /// Lenient counterpart of the required-string reader: an absent property and a JSON null
        /// both return null instead of throwing. For example, "defaultPaymentMethodId": null yields
        /// null in the customer data.
        /// </summary>
        private global::System.String? Deserialize_String(
            JsonElement? obj)
        {
            if (obj == null)
            {
                return default;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return default;
            }

            // A non-null value still has to be a JSON string; a number here makes GetString throw
            // InvalidOperationException.
            return _stringParser.Parse(obj.Value.GetString()!);
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PaymentMethodData> Deserialize_NonNullableIWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethodsNonNullableArray(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            // A missing or null paymentMethods value throws, but an empty array produces an empty
            // list, so a customer with no saved methods parses normally.
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            var list0 = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.PaymentMethodData>();
            // Array order is preserved. Three payment methods in the response give a three-item
            // list in the same order. A non-array value makes EnumerateArray throw.
            foreach (var element1 in obj.Value.EnumerateArray())
            {
                // A JSON null entry inside the array throws ArgumentNullException from the element
                // parser and aborts the whole list.
                var value = Deserialize_NonNullableIWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods(element1);
                list0.Add(value);
            }

            return list0;
        }

        private global::Ixdalor.GraphQL.State.PaymentMethodData Deserialize_NonNullableIWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String typename;
            var obj_typename = obj.Value;
            if (obj_typename.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            obj_typename = obj.Value.GetProperty("__typename");
            typename = obj_typename.GetString()!;

            // Only "PaymentMethod" is accepted; other type names throw NotSupportedException.
            if (typename?.Equals("PaymentMethod", global::System.StringComparison.Ordinal) ?? false)
            {
                // Both the method id and the card object are required, so a payment method without
                // card details fails the build.
                return new global::Ixdalor.GraphQL.State.PaymentMethodData(
                    typename, /* __typename */
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableICompleteCardSetup_Billing_CompleteCardSetup_Card(obj.GetPropertyOrNull("card"))
                );
            }

            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.CardDetailsData Deserialize_NonNullableICompleteCardSetup_Billing_CompleteCardSetup_Card(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String typename;
            var obj_typename = obj.Value;
            if (obj_typename.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            obj_typename = obj.Value.GetProperty("__typename");
            typename = obj_typename.GetString()!;

            // Only the exact name "CardDetails" is accepted at this level.
            if (typename?.Equals("CardDetails", global::System.StringComparison.Ordinal) ?? false)
            {
                // All four card fields are required. brand and last4 go through the String parser
                // and the two expiry values through the Int parser.
                return new global::Ixdalor.GraphQL.State.CardDetailsData(
                    typename, /* __typename */
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("brand")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("last4")),
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("expMonth")),
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("expYear"))
                );
            }

            throw new global::System.NotSupportedException();
        }

        private global::System.Int32 Deserialize_NonNullableInt32(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // GetInt32 throws InvalidOperationException when the value is not a JSON number, and
            // FormatException when it is not a whole number within Int32 range, such as 12.5 or
            // 3000000000. A value like 12 for expMonth is read as 12 and handed to the Int parser.
            return _intParser.Parse(obj.Value.GetInt32())!;
        }
    }
}
