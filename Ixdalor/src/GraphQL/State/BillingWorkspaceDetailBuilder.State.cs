/*
 * Turns the data of a billing workspace detail GraphQL response into a tree of entity data
 * records. BuildData reads the top-level "me" property and passes it down a chain of private
 * Deserialize_ readers, one per selection. Object readers check "__typename" and build one record.
 * List readers loop over arrays. Leaf readers hand the raw JSON value to one of the scalar and
 * enum parsers, which the constructor resolves once and every later call shares. Readers named
 * NonNullable throw ArgumentNullException on a missing or JSON-null value while the rest return
 * null, so a single missing required field anywhere aborts the whole build.
 */
using System;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State;

/// <summary>
/// After construction an instance holds only read-only parser references and the data factory, so
/// it keeps no per-response state. Each BuildData call works solely on the JsonElement it is given.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public class BillingWorkspaceDetailBuilder : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IBillingWorkspaceDetailResult>
{
    /// <summary>
    /// There is one leaf parser per GraphQL scalar or enum this selection uses, each keyed by the
    /// GraphQL type name given to the resolver. The first type argument is the JSON value's shape
    /// (string, bool, int, double) and the second is the CLR value stored in the data records.
    /// </summary>
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::Ixdalor.GraphQL.WorkspaceUserRole> _workspaceUserRoleParser;
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::Ixdalor.GraphQL.SubscriptionStatusType> _subscriptionStatusTypeParser;
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::Ixdalor.GraphQL.RecurringInterval> _recurringIntervalParser;
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::Ixdalor.GraphQL.ProductType> _productTypeParser;
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::Ixdalor.GraphQL.DiscountDuration> _discountDurationParser;
    /// <summary>
    /// Parses UUID strings into Guid for every Guid-typed id and ownerId field: user, workspace
    /// user, workspace and public user.
    /// </summary>
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::System.Guid> _uUIDParser;
    /// <summary>
    /// Shared by the optional and the required DateTime readers; those two differ only in how they
    /// treat a missing or null value.
    /// </summary>
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::System.DateTimeOffset> _dateTimeParser;
    /// <summary>
    /// Boolean, Int and Float parsers take the already-typed JSON value rather than a string,
    /// matching the GetBoolean, GetInt32 and GetDouble calls in the readers below.
    /// </summary>
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.Boolean, global::System.Boolean> _booleanParser;
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::System.String> _stringParser;
    /// <summary>
    /// Shared by the optional and required Int readers. JSON numbers are first read with GetInt32,
    /// so a value that does not fit Int32 fails before it reaches this parser.
    /// </summary>
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.Int32, global::System.Int32> _intParser;
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.Double, global::System.Double> _floatParser;

    /// <summary>
    /// Resolves every parser up front, so the per-response readers do no lookups and cannot meet a
    /// missing serializer halfway through a response.
    /// </summary>
    public BillingWorkspaceDetailBuilder(
        global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IBillingWorkspaceDetailResult> resultDataFactory,
        global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
    {
        // A null factory fails here, at construction, rather than when the first response is
        // built.
        ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
        // Each lookup is by GraphQL type name. If the resolver returns null for any name,
        // construction throws ArgumentException naming that type, so a missing serializer shows up
        // before any response is read.
        _workspaceUserRoleParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.WorkspaceUserRole>("WorkspaceUserRole") ?? throw new System.ArgumentException("No serializer for type `WorkspaceUserRole` found.");
        _subscriptionStatusTypeParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.SubscriptionStatusType>("SubscriptionStatusType") ?? throw new System.ArgumentException("No serializer for type `SubscriptionStatusType` found.");
        _recurringIntervalParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.RecurringInterval>("RecurringInterval") ?? throw new System.ArgumentException("No serializer for type `RecurringInterval` found.");
        _productTypeParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.ProductType>("ProductType") ?? throw new System.ArgumentException("No serializer for type `ProductType` found.");
        _discountDurationParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.DiscountDuration>("DiscountDuration") ?? throw new System.ArgumentException("No serializer for type `DiscountDuration` found.");
        // The key is the GraphQL scalar name "UUID", not the CLR type, so a string-to-Guid parser
        // must be registered under exactly that name.
        _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ?? throw new System.ArgumentException("No serializer for type `UUID` found.");
        _dateTimeParser = serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime") ?? throw new System.ArgumentException("No serializer for type `DateTime` found.");
        // Registered with bool as both input and output, because the reader passes the value
        // already read by GetBoolean.
        _booleanParser = serializerResolver.GetLeafValueParser<bool, bool>("Boolean") ?? throw new System.ArgumentException("No serializer for type `Boolean` found.");
        _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ?? throw new System.ArgumentException("No serializer for type `String` found.");
        _intParser = serializerResolver.GetLeafValueParser<int, int>("Int") ?? throw new System.ArgumentException("No serializer for type `Int` found.");
        _floatParser = serializerResolver.GetLeafValueParser<double, double>("Float") ?? throw new System.ArgumentException("No serializer for type `Float` found.");
    }

    /// <summary>
    /// Overrides the abstract factory property of OperationResultBuilder and is set only in the
    /// constructor.
    /// </summary>
    protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IBillingWorkspaceDetailResult> ResultDataFactory { get; }

    /// <summary>
    /// Entry point for one response's data object. Only "me" is read from it; any other top-level
    /// property is ignored.
    /// </summary>
    protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
    {
        // GetPropertyOrNull gives a null element when "me" is not present, and the required reader
        // turns that into ArgumentNullException. Any exception raised anywhere in the tree
        // propagates out of BuildData, so no partial result is built.
        return new BillingWorkspaceDetailResultInfo(Deserialize_NonNullableIBillingWorkspaceDetail_Me(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "me")));
    }

    /// <summary>
    /// "me" is required: absent, JSON null or an unknown type name all throw rather than yielding
    /// an empty result.
    /// </summary>
    private global::Ixdalor.GraphQL.State.UserData Deserialize_NonNullableIBillingWorkspaceDetail_Me(global::System.Text.Json.JsonElement? obj)
    {
        // Absence and JSON null are checked separately, because GetPropertyOrNull returns a
        // nullable JsonElement and a present element can still hold JSON null.
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        // GetProperty throws KeyNotFoundException when the object lacks "__typename", so every
        // object in the response must carry it. GetString returns null for a JSON-null type name,
        // which then matches no branch.
        typeName = obj.Value.GetProperty("__typename").GetString();

        // The comparison is ordinal, so "user" or "USER" do not match and fall through to
        // NotSupportedException.
        if (string.Equals(typeName, "User", global::System.StringComparison.Ordinal))
        {
            // The Guid from the required reader is widened to Guid? to fit the record's
            // constructor parameter.
            System.Guid? _123_id = Deserialize_NonNullableGuid(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "id"));
            global::Ixdalor.GraphQL.State.WorkspaceUserData? _124_workspaceUser = Deserialize_IBillingWorkspaceDetail_Me_WorkspaceUser(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "workspaceUser"));
            // Only id and workspaceUser are selected, so every other UserData slot gets null.
            // Example: {"__typename":"User","id":"<uuid>","workspaceUser":null} yields a UserData
            // whose workspace user is null, because that reader is the nullable kind.
            return new UserData("User", _123_id, null, null, null, null, _124_workspaceUser, null, null, null, null, null);
        }

        // Reached when __typename names any type other than User, for example a "Bot" object under
        // "me".
        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Shared Guid reader. It needs a present, non-null JSON string, which it hands to the UUID
    /// parser.
    /// </summary>
    private global::System.Guid Deserialize_NonNullableGuid(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        // The null-forgiving operator holds after the Null check. GetString still throws
        // InvalidOperationException if the value is a number, boolean, object or array.
        return _uUIDParser.Parse(obj.Value.GetString()!);
    }

    /// <summary>
    /// Optional object: an absent or JSON-null workspaceUser returns null instead of throwing, but
    /// an object with another type name still throws.
    /// </summary>
    private global::Ixdalor.GraphQL.State.WorkspaceUserData? Deserialize_IBillingWorkspaceDetail_Me_WorkspaceUser(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            return null;
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            return null;
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        // Only "WorkspaceUser" is accepted; the type name check is case-sensitive, as for every
        // object reader here.
        if (string.Equals(typeName, "WorkspaceUser", global::System.StringComparison.Ordinal))
        {
            // Fields are read in selection order, and each required reader throws on a gap. So the
            // first missing required field stops the build before any later field is read.
            System.Guid? _125_id = Deserialize_NonNullableGuid(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "id"));
            global::Ixdalor.GraphQL.WorkspaceUserRole? _126_role = Deserialize_NonNullableWorkspaceUserRole(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "role"));
            // The three date fields here use the optional DateTime reader, so each may be absent
            // or null without error.
            global::System.DateTimeOffset? _127_unsubscribedAt = Deserialize_DateTimeOffset(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "unsubscribedAt"));
            global::System.DateTimeOffset? _128_userAckUnsubscribedAt = Deserialize_DateTimeOffset(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "userAckUnsubscribedAt"));
            // licenseWorks is required: a missing or null value throws even though the local
            // variable is declared bool?.
            bool? _129_licenseWorks = Deserialize_NonNullableBoolean(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "licenseWorks"));
            global::System.DateTimeOffset? _130_licenseWorksUntil = Deserialize_DateTimeOffset(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "licenseWorksUntil"));
            // subscription and price use the readers also named for the billing memberships
            // selection. Those readers fill only the fields that selection reads: id, status and
            // trialEnd for a subscription.
            global::Ixdalor.GraphQL.State.SubscriptionData? _131_subscription = Deserialize_IBillingMemberships_Me_WorkspaceUsers_Subscription(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "subscription"));
            global::Ixdalor.GraphQL.State.PriceData? _132_price = Deserialize_IBillingMemberships_Me_WorkspaceUsers_Price(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "price"));
            // workspace and workspaceBilling are two selections on the same Workspace type, and
            // each produces its own WorkspaceData. The first record holds identity fields such as
            // id and displayName; the second holds owner, subscription, admins, billing and
            // license pools.
            global::Ixdalor.GraphQL.State.WorkspaceData _133_workspace = Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Workspace(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "workspace"));
            global::Ixdalor.GraphQL.State.WorkspaceData _134_workspaceBilling = Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "workspaceBilling"));
            // The trailing slot is null because this selection reads nothing else of
            // WorkspaceUser.
            return new WorkspaceUserData("WorkspaceUser", _125_id, _126_role, _127_unsubscribedAt, _128_userAckUnsubscribedAt, _129_licenseWorks, _130_licenseWorksUntil, _131_subscription, _132_price, _133_workspace, _134_workspaceBilling, null);
        }

        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Required enum reader for the member's role; a missing or null role throws
    /// ArgumentNullException.
    /// </summary>
    private global::Ixdalor.GraphQL.WorkspaceUserRole Deserialize_NonNullableWorkspaceUserRole(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        // The raw string goes to the WorkspaceUserRole parser, and what happens on an unlisted
        // name is up to that parser.
        return _workspaceUserRoleParser.Parse(obj.Value.GetString()!);
    }

    /// <summary>
    /// Optional DateTime reader: absence and JSON null both map to null, so a caller cannot tell
    /// them apart.
    /// </summary>
    private global::System.DateTimeOffset? Deserialize_DateTimeOffset(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            return null;
        }
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            return null;
        }
        // A present value must be a JSON string, since GetString throws on any other kind before
        // the parser sees it.
        return _dateTimeParser.Parse(obj.Value.GetString()!);
    }

    /// <summary>
    /// Required Boolean reader, used for licenseWorks, isEnterprise, isPurchaseOrder and
    /// cancelAtPeriodEnd.
    /// </summary>
    private global::System.Boolean Deserialize_NonNullableBoolean(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        // GetBoolean throws InvalidOperationException for anything but JSON true or false, so the
        // quoted string "true" is rejected.
        return _booleanParser.Parse(obj.Value.GetBoolean());
    }

    /// <summary>
    /// Narrow subscription reader for the member: it returns null when absent or null, and
    /// otherwise reads three fields.
    /// </summary>
    private global::Ixdalor.GraphQL.State.SubscriptionData? Deserialize_IBillingMemberships_Me_WorkspaceUsers_Subscription(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            return null;
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            return null;
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        if (string.Equals(typeName, "Subscription", global::System.StringComparison.Ordinal))
        {
            global::System.String _50_id = Deserialize_NonNullableString(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "id"));
            global::Ixdalor.GraphQL.SubscriptionStatusType? _51_status = Deserialize_NonNullableSubscriptionStatusType(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "status"));
            global::System.Int32? _52_trialEnd = Deserialize_Int32(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "trialEnd"));
            // Only id, status and trialEnd are selected, so the other SubscriptionData slots get
            // default or null. The constructor takes cancelAt and cancelAtPeriodEnd before
            // trialEnd, which is why trialEnd sits in the sixth position.
            return new SubscriptionData("Subscription", _50_id, _51_status, default(global::System.Int32?), default(global::System.Boolean?), _52_trialEnd, default(global::System.Int32?), null, null, null);
        }

        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Required string reader for ids, names, currencies and emails. An empty JSON string ""
    /// passes, because only absence and JSON null are rejected.
    /// </summary>
    private global::System.String Deserialize_NonNullableString(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        // After the Null check the parser receives a non-null string; a non-string JSON value
        // fails in GetString.
        return _stringParser.Parse(obj.Value.GetString()!);
    }

    /// <summary>
    /// Required enum reader for subscription status, used by both subscription readers.
    /// </summary>
    private global::Ixdalor.GraphQL.SubscriptionStatusType Deserialize_NonNullableSubscriptionStatusType(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        return _subscriptionStatusTypeParser.Parse(obj.Value.GetString()!);
    }

    /// <summary>
    /// Optional Int reader for trial dates, cancelAt, durationInMonths, licenseRoom,
    /// licenseShortfall and cap.
    /// </summary>
    private global::System.Int32? Deserialize_Int32(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            return null;
        }
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            return null;
        }
        // GetInt32 throws FormatException when the number has a fraction or lies outside Int32,
        // for example 1.5 or 2147483648. Such a value fails even though the field itself is
        // optional.
        return _intParser.Parse(obj.Value.GetInt32());
    }

    /// <summary>
    /// Optional price of the member. When present, it must be a "Price" object with every required
    /// field.
    /// </summary>
    private global::Ixdalor.GraphQL.State.PriceData? Deserialize_IBillingMemberships_Me_WorkspaceUsers_Price(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            return null;
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            return null;
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        if (string.Equals(typeName, "Price", global::System.StringComparison.Ordinal))
        {
            global::System.String _36_id = Deserialize_NonNullableString(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "id"));
            global::System.String _37_currency = Deserialize_NonNullableString(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "currency"));
            // amount and product are required even though price itself is optional: once a price
            // object is present, a null amount throws.
            global::Ixdalor.GraphQL.State.MoneyData _38_amount = Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Amount(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "amount"));
            global::Ixdalor.GraphQL.State.PriceRecurringData? _39_recurring = Deserialize_IBillingMemberships_Me_WorkspaceUsers_Price_Recurring(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "recurring"));
            global::Ixdalor.GraphQL.State.ProductData _40_product = Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "product"));
            // The recurring slot may be null, while the other slots hold required values.
            return new PriceData("Price", _36_id, _37_currency, _38_amount, _39_recurring, _40_product);
        }

        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Required Money reader used by all three Price readers; the amount of a present price may not
    /// be missing.
    /// </summary>
    private global::Ixdalor.GraphQL.State.MoneyData Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Amount(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        if (string.Equals(typeName, "Money", global::System.StringComparison.Ordinal))
        {
            // amountCents is an integer count of cents, so a fractional JSON number fails in
            // GetInt32.
            global::System.Int32? _23_amountCents = Deserialize_NonNullableInt32(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "amountCents"));
            // This selection reads only amountCents, so the record's currency is left null; the
            // price's own currency field carries it instead. The discount amountOff reader below
            // fills both.
            return new MoneyData("Money", _23_amountCents, default(global::System.String));
        }

        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Required Int reader for counts and amounts; a missing value throws instead of defaulting to
    /// zero.
    /// </summary>
    private global::System.Int32 Deserialize_NonNullableInt32(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        return _intParser.Parse(obj.Value.GetInt32());
    }

    /// <summary>
    /// Optional recurring part of a price: only recurring itself may be null.
    /// </summary>
    private global::Ixdalor.GraphQL.State.PriceRecurringData? Deserialize_IBillingMemberships_Me_WorkspaceUsers_Price_Recurring(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            return null;
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            return null;
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        if (string.Equals(typeName, "PriceRecurring", global::System.StringComparison.Ordinal))
        {
            global::Ixdalor.GraphQL.RecurringInterval? _43_interval = Deserialize_NonNullableRecurringInterval(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "interval"));
            // interval and intervalCount are both required inside a present recurring object.
            global::System.Int32? _44_intervalCount = Deserialize_NonNullableInt32(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "intervalCount"));
            return new PriceRecurringData("PriceRecurring", _43_interval, _44_intervalCount);
        }

        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Required enum reader for the recurring interval.
    /// </summary>
    private global::Ixdalor.GraphQL.RecurringInterval Deserialize_NonNullableRecurringInterval(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        return _recurringIntervalParser.Parse(obj.Value.GetString()!);
    }

    /// <summary>
    /// Required product reader shared by every Price reader in this builder.
    /// </summary>
    private global::Ixdalor.GraphQL.State.ProductData Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        if (string.Equals(typeName, "Product", global::System.StringComparison.Ordinal))
        {
            global::System.String _41_id = Deserialize_NonNullableString(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "id"));
            global::System.String _42_name = Deserialize_NonNullableString(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "name"));
            // metadata is required too, so a product without a metadata object throws
            // ArgumentNullException.
            global::Ixdalor.GraphQL.State.ProductMetadataData _141_metadata = Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "metadata"));
            // The last three ProductData slots are not selected and are set to null.
            return new ProductData("Product", _41_id, _42_name, _141_metadata, null, null, null);
        }

        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Required reader for the product's metadata object; it reads productType only.
    /// </summary>
    private global::Ixdalor.GraphQL.State.ProductMetadataData Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        if (string.Equals(typeName, "ProductMetadata", global::System.StringComparison.Ordinal))
        {
            global::Ixdalor.GraphQL.ProductType? _142_productType = Deserialize_NonNullableProductType(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "productType"));
            // productType is read with the required enum reader, so a metadata object without it
            // throws.
            return new ProductMetadataData("ProductMetadata", _142_productType);
        }

        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Required enum reader for the product type.
    /// </summary>
    private global::Ixdalor.GraphQL.ProductType Deserialize_NonNullableProductType(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        return _productTypeParser.Parse(obj.Value.GetString()!);
    }

    /// <summary>
    /// Reads the identity fields of the member's workspace into a WorkspaceData that carries no
    /// billing details.
    /// </summary>
    private global::Ixdalor.GraphQL.State.WorkspaceData Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Workspace(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        if (string.Equals(typeName, "Workspace", global::System.StringComparison.Ordinal))
        {
            // Both id and ownerId are required UUIDs and go through the same Guid reader.
            System.Guid? _156_id = Deserialize_NonNullableGuid(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "id"));
            global::System.String _157_displayName = Deserialize_NonNullableString(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "displayName"));
            bool? _158_isEnterprise = Deserialize_NonNullableBoolean(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "isEnterprise"));
            bool? _159_isPurchaseOrder = Deserialize_NonNullableBoolean(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "isPurchaseOrder"));
            System.Guid? _160_ownerId = Deserialize_NonNullableGuid(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "ownerId"));
            // logoUrl and subdomain use the optional string reader, so unlike displayName they may
            // be absent or null.
            global::System.String? _161_logoUrl = Deserialize_String(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "logoUrl"));
            // memberCount is required, so a workspace without it fails the whole build.
            global::System.Int32? _162_memberCount = Deserialize_NonNullableInt32(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "memberCount"));
            global::System.String? _163_subdomain = Deserialize_String(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "subdomain"));
            // Ten trailing nulls stand for Workspace fields this selection does not read. They
            // include the owner, subscription, admins, billing and license pool slots, which the
            // workspaceBilling reader fills in its own record.
            return new WorkspaceData("Workspace", _156_id, _157_displayName, _158_isEnterprise, _159_isPurchaseOrder, _160_ownerId, _161_logoUrl, _162_memberCount, _163_subdomain, null, null, null, null, null, null, null, null, null, null);
        }

        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Optional string reader: absence and JSON null both map to null, while an empty string stays
    /// "".
    /// </summary>
    private global::System.String? Deserialize_String(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            return null;
        }
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            return null;
        }
        return _stringParser.Parse(obj.Value.GetString()!);
    }

    /// <summary>
    /// Required second view of the same workspace, read for its billing-related fields only.
    /// </summary>
    private global::Ixdalor.GraphQL.State.WorkspaceData Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        if (string.Equals(typeName, "Workspace", global::System.StringComparison.Ordinal))
        {
            // The owner is required: a workspace without an owner object throws.
            global::Ixdalor.GraphQL.State.PublicUserData _114_owner = Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Owner(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "owner"));
            global::Ixdalor.GraphQL.State.SubscriptionData? _115_subscription = Deserialize_IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "subscription"));
            // admins and licensePools are required arrays, although either may be empty.
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PublicUserData> _116_admins = Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_AdminsNonNullableArray(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "admins"));
            global::Ixdalor.GraphQL.State.WorkspaceBillingData _117_billing = Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "billing"));
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LicensePoolData> _118_licensePools = Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePoolsNonNullableArray(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "licensePools"));
            // The identity slots are left at default here because this selection reads only owner,
            // subscription, admins, billing and licensePools. The id and display name come only
            // from the record built by the workspace reader.
            return new WorkspaceData("Workspace", default(global::System.Guid?), null, default(global::System.Boolean?), default(global::System.Boolean?), default(global::System.Guid?), default(global::System.String?), default(global::System.Int32?), default(global::System.String?), null, _114_owner, _115_subscription, _116_admins, _117_billing, _118_licensePools, null, null, null, null);
        }

        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Required reader for the workspace owner as a PublicUser.
    /// </summary>
    private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Owner(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        if (string.Equals(typeName, "PublicUser", global::System.StringComparison.Ordinal))
        {
            System.Guid? _119_id = Deserialize_NonNullableGuid(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "id"));
            global::System.String _120_displayName = Deserialize_NonNullableString(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "displayName"));
            global::System.String _121_primaryEmail = Deserialize_NonNullableString(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "primaryEmail"));
            // profilePictureUrl is the only optional field of a public user.
            global::System.String? _122_profilePictureUrl = Deserialize_String(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "profilePictureUrl"));
            // The last PublicUserData slot is not selected and is null.
            return new PublicUserData("PublicUser", _119_id, _120_displayName, _121_primaryEmail, _122_profilePictureUrl, null);
        }

        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Full subscription reader for the billing view. It returns null when absent, and otherwise
    /// reads every field, including line items and discount.
    /// </summary>
    private global::Ixdalor.GraphQL.State.SubscriptionData? Deserialize_IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            return null;
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            return null;
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        if (string.Equals(typeName, "Subscription", global::System.StringComparison.Ordinal))
        {
            global::System.String _54_id = Deserialize_NonNullableString(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "id"));
            global::Ixdalor.GraphQL.SubscriptionStatusType? _55_status = Deserialize_NonNullableSubscriptionStatusType(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "status"));
            // trialStart, trialEnd and cancelAt are optional Int values, not DateTime, while
            // cancelAtPeriodEnd is a required Boolean.
            global::System.Int32? _56_trialStart = Deserialize_Int32(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "trialStart"));
            global::System.Int32? _57_trialEnd = Deserialize_Int32(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "trialEnd"));
            global::System.Int32? _58_cancelAt = Deserialize_Int32(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "cancelAt"));
            bool? _59_cancelAtPeriodEnd = Deserialize_NonNullableBoolean(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "cancelAtPeriodEnd"));
            global::System.String _60_currency = Deserialize_NonNullableString(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "currency"));
            // items is a required array: a missing list throws, and an empty one gives an empty
            // list.
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.SubscriptionItemData> _61_items = Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_ItemsNonNullableArray(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "items"));
            global::Ixdalor.GraphQL.State.DiscountData? _62_discount = Deserialize_IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Discount(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "discount"));
            // Arguments follow the constructor's order, not the read order: cancelAt and
            // cancelAtPeriodEnd come before trialEnd, and trialStart comes after it. Swapping two
            // of these Int? arguments would still compile.
            return new SubscriptionData("Subscription", _54_id, _55_status, _58_cancelAt, _59_cancelAtPeriodEnd, _57_trialEnd, _56_trialStart, _60_currency, _61_items, _62_discount);
        }

        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Required list reader for subscription items. The result keeps the JSON array's order.
    /// </summary>
    private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.SubscriptionItemData> Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_ItemsNonNullableArray(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        // A new list is built for each call, so separate responses never share a collection.
        var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.SubscriptionItemData>();
        // EnumerateArray throws InvalidOperationException when the value is not a JSON array. Each
        // element is passed on as a present element, so a null entry inside the array throws in
        // the item reader.
        foreach (var element in obj.Value.EnumerateArray())
        {
            list.Add(Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items(element));
        }

        return list;
    }

    /// <summary>
    /// Required reader for one subscription item. A null array entry or a non-"SubscriptionItem"
    /// type name throws.
    /// </summary>
    private global::Ixdalor.GraphQL.State.SubscriptionItemData Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        if (string.Equals(typeName, "SubscriptionItem", global::System.StringComparison.Ordinal))
        {
            global::System.String _63_id = Deserialize_NonNullableString(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "id"));
            // quantity is required here, unlike the optional Int fields of the subscription
            // itself.
            global::System.Int32? _64_quantity = Deserialize_NonNullableInt32(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "quantity"));
            // currentPeriodEnd uses the required DateTime reader, unlike the optional dates on the
            // workspace user.
            global::System.DateTimeOffset? _65_currentPeriodEnd = Deserialize_NonNullableDateTimeOffset(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "currentPeriodEnd"));
            global::Ixdalor.GraphQL.State.PriceData _66_price = Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_Price(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "price"));
            // The item's price is always filled, since its reader throws on absence.
            return new SubscriptionItemData("SubscriptionItem", _63_id, _64_quantity, _65_currentPeriodEnd, _66_price);
        }

        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Required DateTime reader for currentPeriodEnd and the dunning failedAt.
    /// </summary>
    private global::System.DateTimeOffset Deserialize_NonNullableDateTimeOffset(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        // The date string goes to the DateTime parser; a non-string value fails in GetString
        // first.
        return _dateTimeParser.Parse(obj.Value.GetString()!);
    }

    /// <summary>
    /// Price reader for subscription items. It reads the same fields as the other two Price readers
    /// and shares their Money, recurring and Product readers.
    /// </summary>
    private global::Ixdalor.GraphQL.State.PriceData Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_Price(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        if (string.Equals(typeName, "Price", global::System.StringComparison.Ordinal))
        {
            global::System.String _67_id = Deserialize_NonNullableString(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "id"));
            global::System.String _68_currency = Deserialize_NonNullableString(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "currency"));
            global::Ixdalor.GraphQL.State.MoneyData _69_amount = Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Amount(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "amount"));
            global::Ixdalor.GraphQL.State.PriceRecurringData? _70_recurring = Deserialize_IBillingMemberships_Me_WorkspaceUsers_Price_Recurring(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "recurring"));
            global::Ixdalor.GraphQL.State.ProductData _71_product = Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "product"));
            // Built the same way as the member and license pool prices, so all three price records
            // have the same shape.
            return new PriceData("Price", _67_id, _68_currency, _69_amount, _70_recurring, _71_product);
        }

        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Optional discount of the billing subscription: absence or JSON null gives null.
    /// </summary>
    private global::Ixdalor.GraphQL.State.DiscountData? Deserialize_IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Discount(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            return null;
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            return null;
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        if (string.Equals(typeName, "Discount", global::System.StringComparison.Ordinal))
        {
            global::System.String? _72_code = Deserialize_String(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "code"));
            // percentOff and amountOff are both optional, and this reader does not require either
            // one to be present.
            global::System.Double? _73_percentOff = Deserialize_Double(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "percentOff"));
            // amountOff is read as Money with both amountCents and currency, unlike a price
            // amount.
            global::Ixdalor.GraphQL.State.MoneyData? _74_amountOff = Deserialize_IBillingChargePreview_Billing_Preview_Discount_AmountOff(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "amountOff"));
            // duration is required once a discount object is present.
            global::Ixdalor.GraphQL.DiscountDuration? _75_duration = Deserialize_NonNullableDiscountDuration(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "duration"));
            global::System.Int32? _76_durationInMonths = Deserialize_Int32(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "durationInMonths"));
            global::System.DateTimeOffset? _77_startedAt = Deserialize_DateTimeOffset(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "startedAt"));
            global::System.DateTimeOffset? _78_endsAt = Deserialize_DateTimeOffset(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "endsAt"));
            // Every DiscountData slot is filled from this selection; none is left at default.
            return new DiscountData("Discount", _72_code, _73_percentOff, _74_amountOff, _75_duration, _76_durationInMonths, _77_startedAt, _78_endsAt);
        }

        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Optional Float reader, used only for percentOff.
    /// </summary>
    private global::System.Double? Deserialize_Double(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            return null;
        }
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            return null;
        }
        // GetDouble accepts any JSON number, integral or not: 25 becomes 25.0 and 12.5 stays 12.5.
        return _floatParser.Parse(obj.Value.GetDouble());
    }

    /// <summary>
    /// Optional Money reader that also reads currency, so a present amountOff has a non-null
    /// currency.
    /// </summary>
    private global::Ixdalor.GraphQL.State.MoneyData? Deserialize_IBillingChargePreview_Billing_Preview_Discount_AmountOff(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            return null;
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            return null;
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        if (string.Equals(typeName, "Money", global::System.StringComparison.Ordinal))
        {
            global::System.Int32? _79_amountCents = Deserialize_NonNullableInt32(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "amountCents"));
            // currency is required inside amountOff; a Money object without it throws.
            global::System.String _80_currency = Deserialize_NonNullableString(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "currency"));
            return new MoneyData("Money", _79_amountCents, _80_currency);
        }

        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Required enum reader for the discount duration.
    /// </summary>
    private global::Ixdalor.GraphQL.DiscountDuration Deserialize_NonNullableDiscountDuration(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        return _discountDurationParser.Parse(obj.Value.GetString()!);
    }

    /// <summary>
    /// Required list reader for workspace admins; JSON order is kept.
    /// </summary>
    private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PublicUserData> Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_AdminsNonNullableArray(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        // An empty admins array gives an empty list, not null.
        var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.PublicUserData>();
        foreach (var element in obj.Value.EnumerateArray())
        {
            list.Add(Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Admins(element));
        }

        return list;
    }

    /// <summary>
    /// Reads one admin with the same fields and rules as the owner reader, but as a separate
    /// method.
    /// </summary>
    private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Admins(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        if (string.Equals(typeName, "PublicUser", global::System.StringComparison.Ordinal))
        {
            System.Guid? _123_id = Deserialize_NonNullableGuid(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "id"));
            global::System.String _124_displayName = Deserialize_NonNullableString(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "displayName"));
            global::System.String _125_primaryEmail = Deserialize_NonNullableString(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "primaryEmail"));
            global::System.String? _126_profilePictureUrl = Deserialize_String(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "profilePictureUrl"));
            // The trailing PublicUserData slot is not selected and is null.
            return new PublicUserData("PublicUser", _123_id, _124_displayName, _125_primaryEmail, _126_profilePictureUrl, null);
        }

        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Required reader for the workspace billing summary object.
    /// </summary>
    private global::Ixdalor.GraphQL.State.WorkspaceBillingData Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        if (string.Equals(typeName, "WorkspaceBilling", global::System.StringComparison.Ordinal))
        {
            // licenseRoom and licenseShortfall may be absent or null, and dunning is an optional
            // nested object.
            global::System.Int32? _136_licenseRoom = Deserialize_Int32(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "licenseRoom"));
            global::System.Int32? _137_licenseShortfall = Deserialize_Int32(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "licenseShortfall"));
            global::Ixdalor.GraphQL.State.DunningData? _138_dunning = Deserialize_IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_Dunning(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "dunning"));
            // The fifth slot is not selected and gets a null Int.
            return new WorkspaceBillingData("WorkspaceBilling", _136_licenseRoom, _137_licenseShortfall, _138_dunning, default(global::System.Int32?));
        }

        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Optional dunning state: absent or JSON null gives null and no dunning record.
    /// </summary>
    private global::Ixdalor.GraphQL.State.DunningData? Deserialize_IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_Dunning(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            return null;
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            return null;
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        if (string.Equals(typeName, "Dunning", global::System.StringComparison.Ordinal))
        {
            // failedAt is required once a dunning object is present. nextAttemptAt, accessEndsAt
            // and paymentMethodLast4 may be null.
            global::System.DateTimeOffset? _132_failedAt = Deserialize_NonNullableDateTimeOffset(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "failedAt"));
            global::System.DateTimeOffset? _131_nextAttemptAt = Deserialize_DateTimeOffset(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "nextAttemptAt"));
            global::System.DateTimeOffset? _133_accessEndsAt = Deserialize_DateTimeOffset(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "accessEndsAt"));
            global::System.String? _134_paymentMethodLast4 = Deserialize_String(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "paymentMethodLast4"));
            // Values are passed as failedAt, nextAttemptAt, accessEndsAt, paymentMethodLast4,
            // which is not the order of the numbers in the local names.
            return new DunningData("Dunning", _132_failedAt, _131_nextAttemptAt, _133_accessEndsAt, _134_paymentMethodLast4);
        }

        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Required list reader for license pools; a missing or null list throws, and an empty array
    /// gives an empty list.
    /// </summary>
    private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LicensePoolData> Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePoolsNonNullableArray(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        // The list is filled in JSON order, one record per array entry.
        var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.LicensePoolData>();
        foreach (var element in obj.Value.EnumerateArray())
        {
            list.Add(Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools(element));
        }

        return list;
    }

    /// <summary>
    /// Reads one license pool's counts and its price.
    /// </summary>
    private global::Ixdalor.GraphQL.State.LicensePoolData Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        if (string.Equals(typeName, "LicensePool", global::System.StringComparison.Ordinal))
        {
            // quantity, assigned, invited and unassigned must all be present integers; no check
            // ties them to each other.
            global::System.Int32? _144_quantity = Deserialize_NonNullableInt32(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "quantity"));
            global::System.Int32? _145_assigned = Deserialize_NonNullableInt32(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "assigned"));
            global::System.Int32? _146_invited = Deserialize_NonNullableInt32(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "invited"));
            global::System.Int32? _147_unassigned = Deserialize_NonNullableInt32(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "unassigned"));
            // cap is the only optional count in a pool.
            global::System.Int32? _148_cap = Deserialize_Int32(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "cap"));
            global::Ixdalor.GraphQL.State.PriceData _149_price = Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "price"));
            // The pool's price is always present, since its reader throws on a missing value.
            return new LicensePoolData("LicensePool", _144_quantity, _145_assigned, _146_invited, _147_unassigned, _148_cap, _149_price);
        }

        throw new global::System.NotSupportedException();
    }

    /// <summary>
    /// Price reader for license pools. It has the same fields and shared sub-readers as the member
    /// and item price readers.
    /// </summary>
    private global::Ixdalor.GraphQL.State.PriceData Deserialize_NonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price(global::System.Text.Json.JsonElement? obj)
    {
        if (obj == null)
        {
            throw new ArgumentNullException();
        }
        string? typeName;
        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new ArgumentNullException();
        }
        typeName = obj.Value.GetProperty("__typename").GetString();

        if (string.Equals(typeName, "Price", global::System.StringComparison.Ordinal))
        {
            global::System.String _36_id = Deserialize_NonNullableString(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "id"));
            global::System.String _37_currency = Deserialize_NonNullableString(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "currency"));
            global::Ixdalor.GraphQL.State.MoneyData _38_amount = Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Amount(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "amount"));
            global::Ixdalor.GraphQL.State.PriceRecurringData? _39_recurring = Deserialize_IBillingMemberships_Me_WorkspaceUsers_Price_Recurring(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "recurring"));
            global::Ixdalor.GraphQL.State.ProductData _40_product = Deserialize_NonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product(global::StrawberryShake.Json.JsonElementExtensions.GetPropertyOrNull(obj, "product"));
            // A type name other than "Price" falls through to NotSupportedException below.
            return new PriceData("Price", _36_id, _37_currency, _38_amount, _39_recurring, _40_product);
        }

        throw new global::System.NotSupportedException();
    }
}
