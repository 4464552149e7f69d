/*
 * Turns the JSON data of a billing-plans GraphQL response into a tree of data records. The
 * StrawberryShake base class calls BuildData with the response's data element. BuildData reads
 * "workspace", then each available subscription product with its metadata, optional features and
 * prices, and each price with its amount, optional recurring terms and a shallow copy of its
 * product. Scalar and enum values go through parsers that the constructor looks up once by GraphQL
 * type name and that every call shares. Each object level checks "__typename" against one expected
 * name and throws NotSupportedException on any other; required fields throw ArgumentNullException
 * when missing or JSON null, while optional ones yield null.
 */
using Ixdalor.GraphQL;
using System;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Holds no per-response state beyond the parser fields set in the constructor, so one instance
    /// can build results for successive responses of this operation; each Deserialize method takes
    /// the nullable element returned by GetPropertyOrNull and either returns a value or throws.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingPlansBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IBillingPlansResult>
    {
        /// <summary>
        /// Required, and checked in the constructor; the base class uses it to turn the
        /// BillingPlansResultInfo built here into an IBillingPlansResult.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IBillingPlansResult> ResultDataFactory { get; }
        /// <summary>
        /// The string-keyed parsers below receive the result of JsonElement.GetString, so
        /// ProductType, RecurringInterval and UUID values must arrive as JSON strings; a JSON
        /// number in those places makes GetString throw InvalidOperationException before the parser
        /// runs.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<System.String, global::Ixdalor.GraphQL.ProductType> _productTypeParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<System.String, global::Ixdalor.GraphQL.RecurringInterval> _recurringIntervalParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<System.String, System.Guid> _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<System.String, System.String> _stringParser;
        /// <summary>
        /// Unlike the others, this parser's serialized side is Int32, so values reach it through
        /// JsonElement.GetInt32 rather than as text.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<System.Int32, System.Int32> _intParser;

        /// <summary>
        /// Resolves all five parsers up front, so a resolver missing any GraphQL type used by this
        /// query fails here with an ArgumentException naming that type, rather than partway through
        /// reading a response.
        /// </summary>
        public BillingPlansBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IBillingPlansResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // A null factory is rejected at once, since every built result depends on it.
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            // The lookup key is the GraphQL type name, and the two generic arguments must match
            // how the resolver registered that type, or the lookup yields null and the throw below
            // runs.
            _productTypeParser = serializerResolver.GetLeafValueParser<
                global::System.String,
                global::Ixdalor.GraphQL.ProductType>("ProductType")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `ProductType` found.");
            _recurringIntervalParser = serializerResolver.GetLeafValueParser<
                global::System.String,
                global::Ixdalor.GraphQL.RecurringInterval>("RecurringInterval")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `RecurringInterval` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<
                global::System.String,
                global::System.Guid>("UUID")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<
                global::System.String,
                global::System.String>("String")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `String` found.");
            // Registered as Int32 on both sides, matching the GetInt32 read in
            // Deserialize_NonNullableInt32.
            _intParser = serializerResolver.GetLeafValueParser<
                global::System.Int32,
                global::System.Int32>("Int")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `Int` found.");
        }

        /// <summary>
        /// Receives the data object of the response; if it has no "workspace" property,
        /// GetPropertyOrNull returns null and the workspace deserializer throws
        /// ArgumentNullException, so a result is only built when the whole required tree is
        /// present.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            return new global::Ixdalor.GraphQL.State.BillingPlansResultInfo(
                Deserialize_NonNullableIBillingPlans_Workspace(obj.GetPropertyOrNull("workspace")));
        }
        /// <summary>
        /// Reads the root workspace object, which the query treats as required, and fills only the
        /// members this query selects.
        /// </summary>
        private global::Ixdalor.GraphQL.State.WorkspaceData Deserialize_NonNullableIBillingPlans_Workspace(global::System.Text.Json.JsonElement? obj)
        {
            // A null here means the property was absent from the JSON object; the
            // JsonValueKind.Null check below covers a property present with the value null, and
            // both are treated as an error for this required field.
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String? __typename;

            if (obj.Value.ValueKind is global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // GetProperty throws KeyNotFoundException when "__typename" is absent, so every object
            // in the response must carry it; GetString throws InvalidOperationException if it is
            // not a string.
            __typename = obj.Value.GetProperty("__typename").GetString();


            // The comparison is ordinal and case-sensitive, so "workspace" or "WORKSPACE" does not
            // match and control falls through to the NotSupportedException at the end.
            if (__typename?.Equals("Workspace", global::System.StringComparison.Ordinal) == true)
            {
                var __Workspace_class = __typename;
                // The id arrives as a JSON string and becomes a Guid through the UUID parser; if
                // it is missing or null, the whole build stops with ArgumentNullException.
                var __Workspace_id = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                var __Workspace_AvailableSubscriptionProducts = Deserialize_NonNullableIBillingPlans_Workspace_AvailableSubscriptionProductsNonNullableArray(obj.GetPropertyOrNull("availableSubscriptionProducts"));

                // Arguments are positional: the typename, id and product list go into the first,
                // second and tenth slots, and every other slot gets null or a default nullable
                // value, so those WorkspaceData members carry nothing from this response.
                return new global::Ixdalor.GraphQL.State.WorkspaceData(
                    __Workspace_class,
                    __Workspace_id,
                    null,
                    default(global::System.Boolean?),
                    default(global::System.Boolean?),
                    default(global::System.Guid?),
                    null,
                    default(global::System.Int32?),
                    null,
                    __Workspace_AvailableSubscriptionProducts,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null);
            }

            throw new System.NotSupportedException();
        }
        /// <summary>
        /// Shared by every required UUID field; missing and JSON null are both rejected before the
        /// string is parsed.
        /// </summary>
        private global::System.Guid Deserialize_NonNullableGuid(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind is global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // The null-forgiving operator only quiets nullability analysis and does nothing at run
            // time; the Guid is whatever the UUID parser returns for the string.
            return _uUIDParser.Parse(obj.Value.GetString())!;
        }
        /// <summary>
        /// Keeps the JSON order of the products; an empty array yields an empty list, while a null
        /// element throws because each element goes through the required product deserializer.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ProductData> Deserialize_NonNullableIBillingPlans_Workspace_AvailableSubscriptionProductsNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind is global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            List<global::Ixdalor.GraphQL.State.ProductData> __IBillingPlans_Workspace_AvailableSubscriptionProducts = new();

            // EnumerateArray throws InvalidOperationException if the value is an object, string or
            // number rather than an array, so a non-array is not read as a single item.
            foreach (global::System.Text.Json.JsonElement __element in obj.Value.EnumerateArray())
            {
                __IBillingPlans_Workspace_AvailableSubscriptionProducts.Add(Deserialize_NonNullableIBillingPlans_Workspace_AvailableSubscriptionProducts(__element));
            }

            // The List is handed out as IReadOnlyList; callers receive the same instance that was
            // filled here.
            return __IBillingPlans_Workspace_AvailableSubscriptionProducts;
        }
        /// <summary>
        /// Reads one available product in full, the only place where a product's description,
        /// features and prices are filled; the nested product under each price is read by a
        /// separate, shallower method.
        /// </summary>
        private global::Ixdalor.GraphQL.State.ProductData Deserialize_NonNullableIBillingPlans_Workspace_AvailableSubscriptionProducts(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String? __typename;

            if (obj.Value.ValueKind is global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename").GetString();


            if (__typename?.Equals("Product", global::System.StringComparison.Ordinal) == true)
            {
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_class = __typename;
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Id = Deserialize_NonNullableString(obj.GetPropertyOrNull("id"));
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Name = Deserialize_NonNullableString(obj.GetPropertyOrNull("name"));
                // Description is the only optional scalar on a product: a missing or null value
                // becomes null instead of throwing.
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Description = Deserialize_String(obj.GetPropertyOrNull("description"));
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Metadata = Deserialize_NonNullableIBillingPlans_Workspace_AvailableSubscriptionProducts_Metadata(obj.GetPropertyOrNull("metadata"));
                // Features are optional too, but if present they must be a ProductFeatures object
                // with all three string arrays.
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Features = Deserialize_IBillingPlans_Workspace_AvailableSubscriptionProducts_Features(obj.GetPropertyOrNull("features"));
                // Prices are required; an empty array is accepted and gives a product with no
                // prices.
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices = Deserialize_NonNullableIBillingPlans_Workspace_AvailableSubscriptionProducts_PricesNonNullableArray(obj.GetPropertyOrNull("prices"));

                // The constructor order differs from the read order: metadata comes before
                // description in the arguments, so any reordering here must follow ProductData's
                // parameter list, not the sequence of reads above.
                return new global::Ixdalor.GraphQL.State.ProductData(
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_class,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Id,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Name,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Metadata,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Description,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Features,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices);
            }

            throw new System.NotSupportedException();
        }
        /// <summary>
        /// Used for every required string, including product and price ids, names and currencies,
        /// and each entry of the feature arrays.
        /// </summary>
        private System.String Deserialize_NonNullableString(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind is global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // GetString throws InvalidOperationException for a number or boolean, so a numeric id
            // such as 42 is not turned into "42".
            return _stringParser.Parse(obj.Value.GetString())!;
        }
        /// <summary>
        /// The optional counterpart of Deserialize_NonNullableString: absent and JSON null both
        /// give null instead of an exception.
        /// </summary>
        private System.String? Deserialize_String(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            if (obj.Value.ValueKind is global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            // No null-forgiving operator here, since the declared return type allows null.
            return _stringParser.Parse(obj.Value.GetString());
        }
        /// <summary>
        /// Reads the metadata object of an available product; its only field, productType, is
        /// required.
        /// </summary>
        private global::Ixdalor.GraphQL.State.ProductMetadataData Deserialize_NonNullableIBillingPlans_Workspace_AvailableSubscriptionProducts_Metadata(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String? __typename;

            if (obj.Value.ValueKind is global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename").GetString();


            if (__typename?.Equals("ProductMetadata", global::System.StringComparison.Ordinal) == true)
            {
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Metadata_class = __typename;
                // The enum is read as a JSON string and converted by the ProductType parser
                // resolved in the constructor.
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Metadata_ProductType = Deserialize_NonNullableProductType(obj.GetPropertyOrNull("productType"));

                return new global::Ixdalor.GraphQL.State.ProductMetadataData(
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Metadata_class,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Metadata_ProductType);
            }

            throw new System.NotSupportedException();
        }
        /// <summary>
        /// Shared by both metadata readers, so product type handling is the same for available
        /// products and for the product nested under a price.
        /// </summary>
        private global::Ixdalor.GraphQL.ProductType Deserialize_NonNullableProductType(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind is global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _productTypeParser.Parse(obj.Value.GetString())!;
        }
        /// <summary>
        /// Optional object: absence or JSON null returns null, but a present object whose
        /// "__typename" is anything other than "ProductFeatures" still throws
        /// NotSupportedException.
        /// </summary>
        private global::Ixdalor.GraphQL.State.ProductFeaturesData? Deserialize_IBillingPlans_Workspace_AvailableSubscriptionProducts_Features(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            global::System.String? __typename;

            if (obj.Value.ValueKind is global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            __typename = obj.Value.GetProperty("__typename").GetString();


            if (__typename?.Equals("ProductFeatures", global::System.StringComparison.Ordinal) == true)
            {
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Features_class = __typename;
                // All three feature lists are required once the features object exists; for
                // example, {"highlighted":[],"included":["x"],"excluded":[]} gives two empty lists
                // and one list with a single entry.
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Features_Highlighted = Deserialize_NonNullableStringNonNullableArray(obj.GetPropertyOrNull("highlighted"));
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Features_Included = Deserialize_NonNullableStringNonNullableArray(obj.GetPropertyOrNull("included"));
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Features_Excluded = Deserialize_NonNullableStringNonNullableArray(obj.GetPropertyOrNull("excluded"));

                return new global::Ixdalor.GraphQL.State.ProductFeaturesData(
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Features_class,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Features_Highlighted,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Features_Included,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Features_Excluded);
            }

            throw new System.NotSupportedException();
        }
        /// <summary>
        /// One reader serves the highlighted, included and excluded lists; each call builds its own
        /// new list, so the three results never share an instance.
        /// </summary>
        private System.Collections.Generic.IReadOnlyList<System.String> Deserialize_NonNullableStringNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind is global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            List<System.String> __IBillingPlans_Workspace_AvailableSubscriptionProducts_Features_Highlighted = new();

            foreach (global::System.Text.Json.JsonElement __element in obj.Value.EnumerateArray())
            {
                // Every entry must be a non-null string; a null entry in any list stops the whole
                // build.
                __IBillingPlans_Workspace_AvailableSubscriptionProducts_Features_Highlighted.Add(Deserialize_NonNullableString(__element));
            }

            return __IBillingPlans_Workspace_AvailableSubscriptionProducts_Features_Highlighted;
        }
        /// <summary>
        /// Keeps the JSON order of a product's prices; as with products, an empty array gives an
        /// empty list and a null element throws.
        /// </summary>
        private System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PriceData> Deserialize_NonNullableIBillingPlans_Workspace_AvailableSubscriptionProducts_PricesNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind is global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            List<global::Ixdalor.GraphQL.State.PriceData> __IBillingPlans_Workspace_AvailableSubscriptionProducts_Features_Highlighted = new();

            foreach (global::System.Text.Json.JsonElement __element in obj.Value.EnumerateArray())
            {
                __IBillingPlans_Workspace_AvailableSubscriptionProducts_Features_Highlighted.Add(Deserialize_NonNullableIBillingPlans_Workspace_AvailableSubscriptionProducts_Prices(__element));
            }

            return __IBillingPlans_Workspace_AvailableSubscriptionProducts_Features_Highlighted;
        }
        /// <summary>
        /// Reads one price; the amount, recurring and product readers it calls are the methods of
        /// this class defined below.
        /// </summary>
        private global::Ixdalor.GraphQL.State.PriceData Deserialize_NonNullableIBillingPlans_Workspace_AvailableSubscriptionProducts_Prices(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String? __typename;

            if (obj.Value.ValueKind is global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename").GetString();


            if (__typename?.Equals("Price", global::System.StringComparison.Ordinal) == true)
            {
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_class = __typename;
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Id = Deserialize_NonNullableString(obj.GetPropertyOrNull("id"));
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Currency = Deserialize_NonNullableString(obj.GetPropertyOrNull("currency"));
                // The amount is a nested Money object rather than a bare number, so it goes
                // through its own "__typename" check.
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Amount = Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Amount(obj.GetPropertyOrNull("amount"));
                // Recurring terms are optional; a price with no "recurring" property or with null
                // gets a null here.
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Recurring = Deserialize_IBillingMemberships_Me_WorkspaceUsers_Price_Recurring(obj.GetPropertyOrNull("recurring"));
                // The product behind a price is required but read shallowly, with no description,
                // features or prices, so the walk does not go from product to price to product
                // again.
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Product = Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product(obj.GetPropertyOrNull("product"));

                return new global::Ixdalor.GraphQL.State.PriceData(
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_class,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Id,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Currency,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Amount,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Recurring,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Product);
            }

            throw new System.NotSupportedException();
        }
        /// <summary>
        /// Builds MoneyData from a Money object; for example,
        /// {"__typename":"Money","amountCents":1999} gives MoneyData("Money", 1999, null), and the
        /// third slot is always left null here.
        /// </summary>
        private global::Ixdalor.GraphQL.State.MoneyData Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Amount(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String? __typename;

            if (obj.Value.ValueKind is global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename").GetString();


            if (__typename?.Equals("Money", global::System.StringComparison.Ordinal) == true)
            {
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Amount_class = __typename;
                // Cents are a required JSON integer; a missing or null value throws
                // ArgumentNullException, and a value that does not fit Int32 throws
                // FormatException inside GetInt32.
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Amount_AmountCents = Deserialize_NonNullableInt32(obj.GetPropertyOrNull("amountCents"));

                return new global::Ixdalor.GraphQL.State.MoneyData(
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Amount_class,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Amount_AmountCents,
                    null);
            }

            throw new System.NotSupportedException();
        }
        /// <summary>
        /// Shared by amountCents and intervalCount; missing and JSON null are both rejected.
        /// </summary>
        private System.Int32 Deserialize_NonNullableInt32(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind is global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // GetInt32 throws InvalidOperationException for a non-number and FormatException for a
            // number that is not a whole Int32, such as 19.99 or 3000000000, so only whole values
            // from -2147483648 to 2147483647 reach the parser.
            return _intParser.Parse(obj.Value.GetInt32())!;
        }
        /// <summary>
        /// Optional object: absent or JSON null gives null, but when present, both interval and
        /// intervalCount are required.
        /// </summary>
        private global::Ixdalor.GraphQL.State.PriceRecurringData? Deserialize_IBillingMemberships_Me_WorkspaceUsers_Price_Recurring(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            global::System.String? __typename;

            if (obj.Value.ValueKind is global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            __typename = obj.Value.GetProperty("__typename").GetString();


            if (__typename?.Equals("PriceRecurring", global::System.StringComparison.Ordinal) == true)
            {
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Recurring_class = __typename;
                // The interval is read as a string through the RecurringInterval parser;
                // intervalCount on the next line is a separate required integer, so a count of 3
                // is stored as 3 next to whatever interval the parser returns.
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Recurring_Interval = Deserialize_NonNullableRecurringInterval(obj.GetPropertyOrNull("interval"));
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Recurring_IntervalCount = Deserialize_NonNullableInt32(obj.GetPropertyOrNull("intervalCount"));

                return new global::Ixdalor.GraphQL.State.PriceRecurringData(
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Recurring_class,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Recurring_Interval,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Recurring_IntervalCount);
            }

            throw new System.NotSupportedException();
        }
        /// <summary>
        /// Used only for the recurring interval; a JSON number here throws in GetString before the
        /// parser sees it.
        /// </summary>
        private global::Ixdalor.GraphQL.RecurringInterval Deserialize_NonNullableRecurringInterval(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind is global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // The null-forgiving operator has no run-time effect; the result is the enum value the
            // parser returns for the string.
            return _recurringIntervalParser.Parse(obj.Value.GetString())!;
        }
        /// <summary>
        /// Yields a ProductData with only typename, id, name and metadata set; the last three
        /// constructor slots, description, features and prices, get null.
        /// </summary>
        private global::Ixdalor.GraphQL.State.ProductData Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String? __typename;

            if (obj.Value.ValueKind is global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename").GetString();


            if (__typename?.Equals("Product", global::System.StringComparison.Ordinal) == true)
            {
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Product_class = __typename;
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Product_Id = Deserialize_NonNullableString(obj.GetPropertyOrNull("id"));
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Product_Name = Deserialize_NonNullableString(obj.GetPropertyOrNull("name"));
                // Reads metadata through its own reader, which applies the same "ProductMetadata"
                // check and the same required productType as the one for available products.
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Product_Metadata = Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata(obj.GetPropertyOrNull("metadata"));

                // The argument order follows ProductData's parameters, with metadata in the fourth
                // slot, as in the full product reader above.
                return new global::Ixdalor.GraphQL.State.ProductData(
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Product_class,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Product_Id,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Product_Name,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Product_Metadata,
                    null,
                    null,
                    null);
            }

            throw new System.NotSupportedException();
        }
        /// <summary>
        /// Same rules as the metadata reader for available products: required object, "__typename"
        /// must be exactly "ProductMetadata", and productType must be present and non-null.
        /// </summary>
        private global::Ixdalor.GraphQL.State.ProductMetadataData Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String? __typename;

            if (obj.Value.ValueKind is global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename").GetString();


            // Any other typename, including a differently cased one, ends in the
            // NotSupportedException below, which aborts the whole build.
            if (__typename?.Equals("ProductMetadata", global::System.StringComparison.Ordinal) == true)
            {
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Product_Metadata_class = __typename;
                var __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Product_Metadata_ProductType = Deserialize_NonNullableProductType(obj.GetPropertyOrNull("productType"));

                return new global::Ixdalor.GraphQL.State.ProductMetadataData(
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Product_Metadata_class,
                    __IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Product_Metadata_ProductType);
            }

            throw new System.NotSupportedException();
        }
    }
}
