/*
 * Converts the JSON `data` object of a BillingMemberships GraphQL response into a tree of State
 * data records, starting at BuildData and descending `me` → `workspaceUsers` → each user's
 * subscription, price (amount, recurring, product, metadata) and workspace. Each object-level
 * method reads `__typename` first and builds a record only for the one expected type name. It
 * passes each scalar to a leaf method that wraps one of nine parsers. The constructor resolves
 * those parsers once and the methods only read them. Required fields throw ArgumentNullException
 * when absent or JSON null, while optional fields come back as null.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// The base class is StrawberryShake's OperationResultBuilder, so this class only supplies the
    /// result data factory and the BuildData step.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class BillingMembershipsBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IBillingMembershipsResult>
    {
        /// <summary>
        /// Each parser below maps a raw JSON value to its .NET form for one GraphQL scalar or enum
        /// name. The first type argument is the JSON-side type, string for most and bool or int for
        /// Boolean and Int. All are set once in the constructor and are never reassigned.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::Ixdalor.GraphQL.WorkspaceUserRole> _workspaceUserRoleParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::Ixdalor.GraphQL.SubscriptionStatusType> _subscriptionStatusTypeParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::Ixdalor.GraphQL.RecurringInterval> _recurringIntervalParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::Ixdalor.GraphQL.ProductType> _productTypeParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::System.Guid> _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::System.String> _stringParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::System.DateTimeOffset> _dateTimeParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.Boolean, global::System.Boolean> _booleanParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.Int32, global::System.Int32> _intParser;

        /// <summary>
        /// The constructor looks up all nine parsers eagerly, so a missing registration fails when
        /// the builder is created rather than on the first response that needs it.
        /// </summary>
        public BillingMembershipsBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IBillingMembershipsResult> resultDataFactory
            ,             global::StrawberryShake.Serialization.ISerializerResolver serializerResolver
            )
        {
            // The factory is the only constructor argument checked for null; it is exposed through
            // the ResultDataFactory override below.
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            // Each lookup uses the GraphQL type name as its key. If the resolver returns null, the
            // ArgumentException names that type, for example `WorkspaceUserRole`.
            _workspaceUserRoleParser = serializerResolver.GetLeafValueParser<global::System.String, global::Ixdalor.GraphQL.WorkspaceUserRole>("WorkspaceUserRole") ?? throw new global::System.ArgumentException("No serializer for type `WorkspaceUserRole` found.");
            _subscriptionStatusTypeParser = serializerResolver.GetLeafValueParser<global::System.String, global::Ixdalor.GraphQL.SubscriptionStatusType>("SubscriptionStatusType") ?? throw new global::System.ArgumentException("No serializer for type `SubscriptionStatusType` found.");
            _recurringIntervalParser = serializerResolver.GetLeafValueParser<global::System.String, global::Ixdalor.GraphQL.RecurringInterval>("RecurringInterval") ?? throw new global::System.ArgumentException("No serializer for type `RecurringInterval` found.");
            _productTypeParser = serializerResolver.GetLeafValueParser<global::System.String, global::Ixdalor.GraphQL.ProductType>("ProductType") ?? throw new global::System.ArgumentException("No serializer for type `ProductType` found.");
            // The UUID parser is shared by every Guid field: user id, workspace user id, workspace
            // id and ownerId.
            _uUIDParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.String>("String") ?? throw new global::System.ArgumentException("No serializer for type `String` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.DateTimeOffset>("DateTime") ?? throw new global::System.ArgumentException("No serializer for type `DateTime` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<global::System.Boolean, global::System.Boolean>("Boolean") ?? throw new global::System.ArgumentException("No serializer for type `Boolean` found.");
            _intParser = serializerResolver.GetLeafValueParser<global::System.Int32, global::System.Int32>("Int") ?? throw new global::System.ArgumentException("No serializer for type `Int` found.");
        }

        /// <summary>
        /// The getter returns the factory given to the constructor. It is never null because of the
        /// check in the constructor.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IBillingMembershipsResult> ResultDataFactory { get; }

        /// <summary>
        /// The argument is the response's data object. Only its `me` property is read; any other
        /// top-level keys are ignored.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            // The parsed UserData is wrapped in BillingMembershipsResultInfo, which is the value
            // this builder hands back as its data info.
            return new BillingMembershipsResultInfo(Deserialize_NonNullableIBillingMemberships_Me(obj.GetPropertyOrNull("me")));
        }

        /// <summary>
        /// Turns the `me` object into UserData. The field is required, so an absent key or an
        /// explicit null both stop the whole build with ArgumentNullException.
        /// </summary>
        private global::Ixdalor.GraphQL.State.UserData Deserialize_NonNullableIBillingMemberships_Me(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String? __typename = default;
            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // GetProperty, unlike GetPropertyOrNull, throws KeyNotFoundException when `__typename`
            // is missing. Every object here therefore has to carry its type name.
            __typename = obj.Value.GetProperty("__typename")
                .GetString()!;

            // The comparison is ordinal and case-sensitive, so `user` would not match and control
            // would fall through to NotSupportedException.
            if(__typename?.Equals("User", global::System.StringComparison.Ordinal) == true)
            {
                // Arguments are positional. Only the type name, id, displayName and workspaceUsers
                // are filled from JSON, and every other slot is passed as default. Adding a field
                // to this selection means changing the matching position here.
                return new UserData(
                    __typename,
                    new global::System.Nullable<global::System.Guid>(Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"))),
                    default(global::System.String),
                    default,
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")),
                    Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsersNonNullableArray(obj.GetPropertyOrNull("workspaceUsers")),
                    default,
                    default,
                    default,
                    default,
                    default,
                    default);
            }
            // Any other `__typename`, or a null one, ends here.
            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required UUID. Example: `"id": null` throws ArgumentNullException. A string value goes
        /// to the UUID parser.
        /// </summary>
        private global::System.Guid Deserialize_NonNullableGuid(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // GetString requires a JSON string, so a number in this position throws
            // InvalidOperationException from System.Text.Json before the parser is reached.
            return _uUIDParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Required String scalar. It is used for display names, subscription and price ids,
        /// currency and product names, and it rejects absent and null alike.
        /// </summary>
        private global::System.String Deserialize_NonNullableString(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _stringParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Builds the workspace user list. The array itself is required, but it may be empty.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.WorkspaceUserData> Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsersNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            // A fresh list keeps the array's order. Example: `[]` gives an empty list, and `[a,
            // b]` gives two WorkspaceUserData records in that order.
            var tmp0 = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.WorkspaceUserData>();
            // EnumerateArray throws InvalidOperationException if `workspaceUsers` is an object or
            // a scalar rather than an array.
            foreach (var current in obj.Value.EnumerateArray())
            {
                // Each element goes through the per-user method. A single failing element aborts
                // the whole list, so no partial list is returned.
                tmp0.Add(Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers(current));
            }

            return tmp0;
        }

        private global::Ixdalor.GraphQL.State.WorkspaceUserData Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String? __typename = default;
            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename")
                .GetString()!;

            if(__typename?.Equals("WorkspaceUser", global::System.StringComparison.Ordinal) == true)
            {
                // Arguments are evaluated left to right. The required id, role and licenseWorks
                // are parsed before the optional dates and nested objects, and the last two
                // positional slots stay default.
                return new WorkspaceUserData(
                    __typename,
                    new global::System.Nullable<global::System.Guid>(Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"))),
                    new global::System.Nullable<global::Ixdalor.GraphQL.WorkspaceUserRole>(Deserialize_NonNullableWorkspaceUserRole(obj.GetPropertyOrNull("role"))),
                    Deserialize_DateTimeOffset(obj.GetPropertyOrNull("unsubscribedAt")),
                    Deserialize_DateTimeOffset(obj.GetPropertyOrNull("userAckUnsubscribedAt")),
                    new global::System.Nullable<global::System.Boolean>(Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("licenseWorks"))),
                    Deserialize_DateTimeOffset(obj.GetPropertyOrNull("licenseWorksUntil")),
                    Deserialize_IBillingMemberships_Me_WorkspaceUsers_Subscription(obj.GetPropertyOrNull("subscription")),
                    Deserialize_IBillingMemberships_Me_WorkspaceUsers_Price(obj.GetPropertyOrNull("price")),
                    Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Workspace(obj.GetPropertyOrNull("workspace")),
                    default,
                    default);
            }
            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required enum. The string value is mapped to WorkspaceUserRole by the resolved parser;
        /// what happens on an unknown name depends on that parser.
        /// </summary>
        private global::Ixdalor.GraphQL.WorkspaceUserRole Deserialize_NonNullableWorkspaceUserRole(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _workspaceUserRoleParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Optional DateTime. Example: key absent → null, `null` → null, and a string value → the
        /// DateTimeOffset produced by the DateTime parser.
        /// </summary>
        private global::System.Nullable<global::System.DateTimeOffset> Deserialize_DateTimeOffset(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                return default;
            }

            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return default;
            }

            // The parser result is wrapped in Nullable so that all three outcomes share one return
            // type.
            return new global::System.Nullable<global::System.DateTimeOffset>(_dateTimeParser.Parse(obj.Value.GetString()!));
        }

        /// <summary>
        /// Required Boolean. It is used for licenseWorks, isEnterprise and isPurchaseOrder.
        /// </summary>
        private global::System.Boolean Deserialize_NonNullableBoolean(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // GetBoolean reads a JSON true or false directly; a string such as `"true"` throws
            // InvalidOperationException. The Boolean parser is then given the bool.
            return _booleanParser.Parse(obj.Value.GetBoolean()!);
        }

        /// <summary>
        /// Optional Subscription object. An absent key or null yields null, but a present object
        /// must have `__typename` equal to `Subscription`.
        /// </summary>
        private global::Ixdalor.GraphQL.State.SubscriptionData? Deserialize_IBillingMemberships_Me_WorkspaceUsers_Subscription(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                return null;
            }

            global::System.String? __typename = default;
            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            __typename = obj.Value.GetProperty("__typename")
                .GetString()!;

            if(__typename?.Equals("Subscription", global::System.StringComparison.Ordinal) == true)
            {
                // These locals are read in a fixed order: id, then status, then trialEnd. A
                // missing id therefore throws before status is examined.
                var id = Deserialize_NonNullableString(obj.GetPropertyOrNull("id"));
                var status = new global::System.Nullable<global::Ixdalor.GraphQL.SubscriptionStatusType>(Deserialize_NonNullableSubscriptionStatusType(obj.GetPropertyOrNull("status")));
                // trialEnd is optional, so a subscription without a trial end still builds, with a
                // null in that slot.
                var trialEnd = Deserialize_Int32(obj.GetPropertyOrNull("trialEnd"));
                // Only the type name, id, status and trialEnd are filled. The remaining slots
                // receive typed or plain defaults.
                return new SubscriptionData(
                    __typename,
                    id,
                    status,
                    default(global::System.Nullable<int>),
                    default(global::System.Nullable<bool>),
                    trialEnd,
                    default(global::System.Nullable<int>),
                    default(global::System.String),
                    default,
                    default);
            }
            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required enum, read from the `status` string through the SubscriptionStatusType parser.
        /// </summary>
        private global::Ixdalor.GraphQL.SubscriptionStatusType Deserialize_NonNullableSubscriptionStatusType(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _subscriptionStatusTypeParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Optional Int. Example: absent or `null` → null, and `1700000000` → 1700000000 after
        /// passing through the Int parser.
        /// </summary>
        private global::System.Nullable<global::System.Int32> Deserialize_Int32(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                return default;
            }

            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return default;
            }

            // GetInt32 throws for a non-number, and also for a number outside the Int32 range or
            // with a fractional part, such as `1.5`.
            return new global::System.Nullable<global::System.Int32>(_intParser.Parse(obj.Value.GetInt32()!));
        }

        /// <summary>
        /// Optional Price object, handled like the subscription: absent or null gives null, and any
        /// other type name throws.
        /// </summary>
        private global::Ixdalor.GraphQL.State.PriceData? Deserialize_IBillingMemberships_Me_WorkspaceUsers_Price(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                return null;
            }

            global::System.String? __typename = default;
            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            __typename = obj.Value.GetProperty("__typename")
                .GetString()!;

            if(__typename?.Equals("Price", global::System.StringComparison.Ordinal) == true)
            {
                // The required id, currency, amount and product are parsed here, while recurring
                // may be null. This allows a price without a recurrence to parse.
                return new PriceData(
                    __typename,
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("currency")),
                    Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Amount(obj.GetPropertyOrNull("amount")),
                    Deserialize_IBillingMemberships_Me_WorkspaceUsers_Price_Recurring(obj.GetPropertyOrNull("recurring")),
                    Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product(obj.GetPropertyOrNull("product")));
            }
            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required Money object. Example: `{"__typename":"Money","amountCents":1999}` →
        /// MoneyData("Money", 1999, null). The last slot is always the default string.
        /// </summary>
        private global::Ixdalor.GraphQL.State.MoneyData Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Amount(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String? __typename = default;
            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename")
                .GetString()!;

            if(__typename?.Equals("Money", global::System.StringComparison.Ordinal) == true)
            {
                // amountCents is required, so a Money object without it throws
                // ArgumentNullException rather than defaulting to zero.
                return new MoneyData(
                    __typename,
                    new global::System.Nullable<global::System.Int32>(Deserialize_NonNullableInt32(obj.GetPropertyOrNull("amountCents"))),
                    default(string));
            }
            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required Int. It is used for amountCents, intervalCount and memberCount, and it shares
        /// the Int parser with the optional reader above.
        /// </summary>
        private global::System.Int32 Deserialize_NonNullableInt32(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _intParser.Parse(obj.Value.GetInt32()!);
        }

        /// <summary>
        /// Optional PriceRecurring object. When present, both of its fields are required.
        /// </summary>
        private global::Ixdalor.GraphQL.State.PriceRecurringData? Deserialize_IBillingMemberships_Me_WorkspaceUsers_Price_Recurring(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                return null;
            }

            global::System.String? __typename = default;
            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            __typename = obj.Value.GetProperty("__typename")
                .GetString()!;

            if(__typename?.Equals("PriceRecurring", global::System.StringComparison.Ordinal) == true)
            {
                // Example: `{"__typename":"PriceRecurring","interval":"<name>","intervalCount":3}`
                // → the interval is mapped by the RecurringInterval parser and the count is 3. A
                // null count throws.
                return new PriceRecurringData(
                    __typename,
                    new global::System.Nullable<global::Ixdalor.GraphQL.RecurringInterval>(Deserialize_NonNullableRecurringInterval(obj.GetPropertyOrNull("interval"))),
                    new global::System.Nullable<global::System.Int32>(Deserialize_NonNullableInt32(obj.GetPropertyOrNull("intervalCount"))));
            }
            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required enum for `interval`, mapped from its string through the RecurringInterval
        /// parser.
        /// </summary>
        private global::Ixdalor.GraphQL.RecurringInterval Deserialize_NonNullableRecurringInterval(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _recurringIntervalParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Required Product object of a price. It carries id, name and metadata, and the other
        /// three slots are defaults, including its price list.
        /// </summary>
        private global::Ixdalor.GraphQL.State.ProductData Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String? __typename = default;
            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename")
                .GetString()!;

            if(__typename?.Equals("Product", global::System.StringComparison.Ordinal) == true)
            {
                // metadata is required, so a product without it fails the whole price and, through
                // it, the enclosing workspace user.
                return new ProductData(
                    __typename,
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("name")),
                    Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata(obj.GetPropertyOrNull("metadata")),
                    default(global::System.String),
                    default,
                    default(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PriceData>));
            }
            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required ProductMetadata object whose only field read is productType.
        /// </summary>
        private global::Ixdalor.GraphQL.State.ProductMetadataData Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String? __typename = default;
            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename")
                .GetString()!;

            if(__typename?.Equals("ProductMetadata", global::System.StringComparison.Ordinal) == true)
            {
                // productType is required inside metadata. A metadata object with no productType
                // throws.
                return new ProductMetadataData(
                    __typename,
                    new global::System.Nullable<global::Ixdalor.GraphQL.ProductType>(Deserialize_NonNullableProductType(obj.GetPropertyOrNull("productType"))));
            }
            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required enum, mapped from the `productType` string through the ProductType parser.
        /// </summary>
        private global::Ixdalor.GraphQL.ProductType Deserialize_NonNullableProductType(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _productTypeParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Required Workspace object of a workspace user. Nine fields are filled from JSON and the
        /// last ten slots are defaults.
        /// </summary>
        private global::Ixdalor.GraphQL.State.WorkspaceData Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Workspace(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String? __typename = default;
            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename")
                .GetString()!;

            if(__typename?.Equals("Workspace", global::System.StringComparison.Ordinal) == true)
            {
                // Required fields are id, displayName, isEnterprise, isPurchaseOrder, ownerId and
                // memberCount. logoUrl and subdomain may be null, so a workspace without a logo or
                // subdomain still builds.
                return new WorkspaceData(
                    __typename,
                    new global::System.Nullable<global::System.Guid>(Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"))),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")),
                    new global::System.Nullable<global::System.Boolean>(Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("isEnterprise"))),
                    new global::System.Nullable<global::System.Boolean>(Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("isPurchaseOrder"))),
                    new global::System.Nullable<global::System.Guid>(Deserialize_NonNullableGuid(obj.GetPropertyOrNull("ownerId"))),
                    Deserialize_String(obj.GetPropertyOrNull("logoUrl")),
                    new global::System.Nullable<global::System.Int32>(Deserialize_NonNullableInt32(obj.GetPropertyOrNull("memberCount"))),
                    Deserialize_String(obj.GetPropertyOrNull("subdomain")),
                    default,
                    default,
                    default,
                    default,
                    default,
                    default,
                    default,
                    default,
                    default,
                    default);
            }
            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Optional String. An absent key or null gives null, and otherwise the value goes through
        /// the same String parser as the required version.
        /// </summary>
        private global::System.String? Deserialize_String(global::System.Text.Json.JsonElement? obj)
        {
            if(!obj.HasValue)
            {
                return default;
            }

            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return default;
            }

            return _stringParser.Parse(obj.Value.GetString()!);
        }
    }
}
