using System;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using Ixdalor.GraphQL.State;

namespace Ixdalor.GraphQL.State
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class SubscriptionContextBuilder
        : OperationResultBuilder<ISubscriptionContextResult>
    {
        private readonly ILeafValueParser<string, global::Ixdalor.GraphQL.FeatureEntitlement> _featureEntitlementParser;

        private readonly ILeafValueParser<string, global::Ixdalor.GraphQL.SubscriptionStatusType> _subscriptionStatusTypeParser;

        private readonly ILeafValueParser<string, global::Ixdalor.GraphQL.ProductType> _productTypeParser;

        private readonly ILeafValueParser<string, global::System.Guid> _uUIDParser;

        private readonly ILeafValueParser<int, int> _intParser;

        private readonly ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;

        private readonly ILeafValueParser<bool, bool> _booleanParser;

        private readonly ILeafValueParser<string, string> _stringParser;

        public SubscriptionContextBuilder(
            IOperationResultDataFactory<ISubscriptionContextResult> resultDataFactory,
            ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ??
                throw new ArgumentNullException(nameof(resultDataFactory));
            _featureEntitlementParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.FeatureEntitlement>("FeatureEntitlement") ??
                throw new ArgumentException(
                    "No serializer for type `FeatureEntitlement` found.");
            _subscriptionStatusTypeParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.SubscriptionStatusType>("SubscriptionStatusType") ??
                throw new ArgumentException(
                    "No serializer for type `SubscriptionStatusType` found.");
            _productTypeParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.ProductType>("ProductType") ??
                throw new ArgumentException(
                    "No serializer for type `ProductType` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ??
                throw new ArgumentException(
                    "No serializer for type `UUID` found.");
            _intParser = serializerResolver.GetLeafValueParser<int, int>("Int") ??
                throw new ArgumentException(
                    "No serializer for type `Int` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime") ??
                throw new ArgumentException(
                    "No serializer for type `DateTime` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<bool, bool>("Boolean") ??
                throw new ArgumentException(
                    "No serializer for type `Boolean` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ??
                throw new ArgumentException(
                    "No serializer for type `String` found.");
        }

        protected override IOperationResultDataFactory<ISubscriptionContextResult> ResultDataFactory { get; }

        protected override IOperationResultDataInfo BuildData(
            global::System.Text.Json.JsonElement obj)
        {
            return new global::Ixdalor.GraphQL.State.SubscriptionContextResultInfo(
                Deserialize_NonNullableISubscriptionContext_Me(
                    obj.GetPropertyOrNull("me")));
        }

        private global::Ixdalor.GraphQL.State.UserData Deserialize_NonNullableISubscriptionContext_Me(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return obj.Value.GetProperty("__typename").GetString() switch
            {
                "User" => new global::Ixdalor.GraphQL.State.UserData(
                    __typename: "User"!,
                    id: Deserialize_NonNullableGuid(
                        obj.GetPropertyOrNull("id")),
                    entitlements: Deserialize_NonNullableISubscriptionContext_Me_EntitlementsNonNullableArray(
                        obj.GetPropertyOrNull("entitlements")),
                    workspaceUsers: Deserialize_NonNullableISubscriptionContext_Me_WorkspaceUsersNonNullableArray(
                        obj.GetPropertyOrNull("workspaceUsers"))),
                _ => throw new NotSupportedException()
            };
        }

        private global::System.Guid Deserialize_NonNullableGuid(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            global::System.Guid result;
            result = _uUIDParser.Parse(obj.Value.GetString()!);
            return result;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.EntitlementData> Deserialize_NonNullableISubscriptionContext_Me_EntitlementsNonNullableArray(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.EntitlementData> list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.EntitlementData>();
            foreach (global::System.Text.Json.JsonElement item in obj.Value.EnumerateArray())
            {
                list.Add(Deserialize_NonNullableISubscriptionContext_Me_Entitlements(item));
            }

            return list;
        }

        private global::Ixdalor.GraphQL.State.EntitlementData Deserialize_NonNullableISubscriptionContext_Me_Entitlements(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return obj.Value.GetProperty("__typename").GetString() switch
            {
                "Entitlement" => new global::Ixdalor.GraphQL.State.EntitlementData(
                    __typename: "Entitlement"!,
                    id: Deserialize_NonNullableGuid(
                        obj.GetPropertyOrNull("id")),
                    feature: Deserialize_NonNullableFeatureEntitlement(
                        obj.GetPropertyOrNull("feature")),
                    featureLimit: Deserialize_Int32(
                        obj.GetPropertyOrNull("featureLimit"))),
                _ => throw new NotSupportedException()
            };
        }

        private global::Ixdalor.GraphQL.FeatureEntitlement Deserialize_NonNullableFeatureEntitlement(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            global::Ixdalor.GraphQL.FeatureEntitlement result;
            result = _featureEntitlementParser.Parse(obj.Value.GetString()!);
            return result;
        }

        private int? Deserialize_Int32(
            JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }

            global::System.Int32 result;
            result = _intParser.Parse(obj.Value.GetInt32());
            return result;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.WorkspaceUserData> Deserialize_NonNullableISubscriptionContext_Me_WorkspaceUsersNonNullableArray(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.WorkspaceUserData> list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.WorkspaceUserData>();
            foreach (global::System.Text.Json.JsonElement item in obj.Value.EnumerateArray())
            {
                list.Add(Deserialize_NonNullableISubscriptionContext_Me_WorkspaceUsers(item));
            }

            return list;
        }

        private global::Ixdalor.GraphQL.State.WorkspaceUserData Deserialize_NonNullableISubscriptionContext_Me_WorkspaceUsers(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return obj.Value.GetProperty("__typename").GetString() switch
            {
                "WorkspaceUser" => new global::Ixdalor.GraphQL.State.WorkspaceUserData(
                    __typename: "WorkspaceUser"!,
                    id: Deserialize_NonNullableGuid(
                        obj.GetPropertyOrNull("id")),
                    unsubscribedAt: Deserialize_DateTimeOffset(
                        obj.GetPropertyOrNull("unsubscribedAt")),
                    userAckUnsubscribedAt: Deserialize_DateTimeOffset(
                        obj.GetPropertyOrNull("userAckUnsubscribedAt")),
                    licenseWorks: Deserialize_NonNullableBoolean(
                        obj.GetPropertyOrNull("licenseWorks")),
                    licenseWorksUntil: Deserialize_DateTimeOffset(
                        obj.GetPropertyOrNull("licenseWorksUntil")),
                    workspace: Deserialize_NonNullableISubscriptionContext_Me_WorkspaceUsers_Workspace(
                        obj.GetPropertyOrNull("workspace")),
                    subscription: Deserialize_ISubscriptionContext_Me_WorkspaceUsers_Subscription(
                        obj.GetPropertyOrNull("subscription")),
                    price: Deserialize_ISubscriptionContext_Me_WorkspaceUsers_Price(
                        obj.GetPropertyOrNull("price"))),
                _ => throw new NotSupportedException()
            };
        }

        private global::System.DateTimeOffset? Deserialize_DateTimeOffset(
            JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }

            global::System.DateTimeOffset result;
            result = _dateTimeParser.Parse(obj.Value.GetString()!);
            return result;
        }

        private bool Deserialize_NonNullableBoolean(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            global::System.Boolean result;
            result = _booleanParser.Parse(obj.Value.GetBoolean());
            return result;
        }

        private global::Ixdalor.GraphQL.State.WorkspaceData Deserialize_NonNullableISubscriptionContext_Me_WorkspaceUsers_Workspace(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return obj.Value.GetProperty("__typename").GetString() switch
            {
                "Workspace" => new global::Ixdalor.GraphQL.State.WorkspaceData(
                    __typename: "Workspace"!,
                    displayName: Deserialize_NonNullableString(
                        obj.GetPropertyOrNull("displayName"))),
                _ => throw new NotSupportedException()
            };
        }

        private string Deserialize_NonNullableString(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            string result;
            result = _stringParser.Parse(obj.Value.GetString()!);
            return result;
        }

        private global::Ixdalor.GraphQL.State.SubscriptionData? Deserialize_ISubscriptionContext_Me_WorkspaceUsers_Subscription(
            JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }

            return obj.Value.GetProperty("__typename").GetString() switch
            {
                "Subscription" => new global::Ixdalor.GraphQL.State.SubscriptionData(
                    __typename: "Subscription"!,
                    id: Deserialize_NonNullableString(
                        obj.GetPropertyOrNull("id")),
                    status: Deserialize_NonNullableSubscriptionStatusType(
                        obj.GetPropertyOrNull("status")),
                    trialEnd: Deserialize_Int32(
                        obj.GetPropertyOrNull("trialEnd"))),
                _ => throw new NotSupportedException()
            };
        }

        private global::Ixdalor.GraphQL.SubscriptionStatusType Deserialize_NonNullableSubscriptionStatusType(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            global::Ixdalor.GraphQL.SubscriptionStatusType result;
            result = _subscriptionStatusTypeParser.Parse(obj.Value.GetString()!);
            return result;
        }

        private global::Ixdalor.GraphQL.State.PriceData? Deserialize_ISubscriptionContext_Me_WorkspaceUsers_Price(
            JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }

            return obj.Value.GetProperty("__typename").GetString() switch
            {
                "Price" => new global::Ixdalor.GraphQL.State.PriceData(
                    __typename: "Price"!,
                    product: Deserialize_NonNullableISubscriptionContext_Me_WorkspaceUsers_Price_Product(
                        obj.GetPropertyOrNull("product"))),
                _ => throw new NotSupportedException()
            };
        }

        private global::Ixdalor.GraphQL.State.ProductData Deserialize_NonNullableISubscriptionContext_Me_WorkspaceUsers_Price_Product(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return obj.Value.GetProperty("__typename").GetString() switch
            {
                "Product" => new global::Ixdalor.GraphQL.State.ProductData(
                    __typename: "Product"!,
                    metadata: Deserialize_NonNullableISubscriptionContext_Me_WorkspaceUsers_Price_Product_Metadata(
                        obj.GetPropertyOrNull("metadata"))),
                _ => throw new NotSupportedException()
            };
        }

        private global::Ixdalor.GraphQL.State.ProductMetadataData Deserialize_NonNullableISubscriptionContext_Me_WorkspaceUsers_Price_Product_Metadata(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return obj.Value.GetProperty("__typename").GetString() switch
            {
                "ProductMetadata" => new global::Ixdalor.GraphQL.State.ProductMetadataData(
                    __typename: "ProductMetadata"!,
                    productType: Deserialize_NonNullableProductType(
                        obj.GetPropertyOrNull("productType"))),
                _ => throw new NotSupportedException()
            };
        }

        private global::Ixdalor.GraphQL.ProductType Deserialize_NonNullableProductType(
            JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            global::Ixdalor.GraphQL.ProductType result;
            result = _productTypeParser.Parse(obj.Value.GetString()!);
            return result;
        }
    }
}
