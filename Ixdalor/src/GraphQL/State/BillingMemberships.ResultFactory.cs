using StrawberryShake;
using System;

namespace Ixdalor.GraphQL.State
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingMembershipsResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.BillingMembershipsResult>
    {
        public BillingMembershipsResultFactory()
        {
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.IBillingMembershipsResult);

        public global::Ixdalor.GraphQL.State.BillingMembershipsResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            if (dataInfo is BillingMembershipsResultInfo resultInfo)
            {
                return new global::Ixdalor.GraphQL.State.BillingMembershipsResult(MapNonNullableIBillingMemberships_Me(resultInfo.Me));
            }

            throw new global::System.ArgumentException("BillingMembershipsResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IBillingMemberships_Me MapNonNullableIBillingMemberships_Me(global::Ixdalor.GraphQL.State.UserData data)
        {
            global::Ixdalor.GraphQL.IBillingMemberships_Me mappedData = null;

            if (data.__typename.Equals("User", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.BillingMemberships_Me_User
                (
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableIBillingMemberships_Me_WorkspaceUsersNonNullableArray(data.WorkspaceUsers ?? throw new global::System.ArgumentNullException())
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return mappedData;
        }

        private global::System.Collections.Generic.IReadOnlyList<IBillingMemberships_Me_WorkspaceUsers> MapNonNullableIBillingMemberships_Me_WorkspaceUsersNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.WorkspaceUserData> list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<IBillingMemberships_Me_WorkspaceUsers> mappedList = new global::System.Collections.Generic.List<IBillingMemberships_Me_WorkspaceUsers>();

            foreach (global::Ixdalor.GraphQL.State.WorkspaceUserData current in list)
            {
                mappedList.Add(MapNonNullableIBillingMemberships_Me_WorkspaceUsers(current));
            }

            return mappedList;
        }

        private global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers MapNonNullableIBillingMemberships_Me_WorkspaceUsers(global::Ixdalor.GraphQL.State.WorkspaceUserData data)
        {
            global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers mappedData = null;

            if (data.__typename.Equals("WorkspaceUser", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.BillingMemberships_Me_WorkspaceUsers_WorkspaceUser
                (
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.Role ?? throw new global::System.ArgumentNullException(),
                    data.UnsubscribedAt,
                    data.UserAckUnsubscribedAt,
                    data.LicenseWorks ?? throw new global::System.ArgumentNullException(),
                    data.LicenseWorksUntil,
                    MapIBillingMemberships_Me_WorkspaceUsers_Subscription(data.Subscription),
                    MapIBillingMemberships_Me_WorkspaceUsers_Price(data.Price),
                    MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Workspace(data.Workspace ?? throw new global::System.ArgumentNullException())
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return mappedData;
        }

        private global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Subscription MapIBillingMemberships_Me_WorkspaceUsers_Subscription(global::Ixdalor.GraphQL.State.SubscriptionData data)
        {
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Subscription mappedData = null;

            if (data.__typename.Equals("Subscription", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.BillingMemberships_Me_WorkspaceUsers_Subscription_Subscription
                (
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.Status ?? throw new global::System.ArgumentNullException(),
                    data.TrialEnd
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return mappedData;
        }

        private global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price MapIBillingMemberships_Me_WorkspaceUsers_Price(global::Ixdalor.GraphQL.State.PriceData data)
        {
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price mappedData = null;

            if (data.__typename.Equals("Price", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.BillingMemberships_Me_WorkspaceUsers_Price_Price
                (
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.Currency ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Amount(data.Amount ?? throw new global::System.ArgumentNullException()),
                    MapIBillingMemberships_Me_WorkspaceUsers_Price_Recurring(data.Recurring),
                    MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product(data.Product ?? throw new global::System.ArgumentNullException())
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return mappedData;
        }

        private global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Amount MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Amount(global::Ixdalor.GraphQL.State.MoneyData data)
        {
            global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Amount mappedData = null;

            if (data.__typename.Equals("Money", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.State.BillingMemberships_Me_WorkspaceUsers_Price_Amount_Money
                (
                    data.AmountCents ?? throw new global::System.ArgumentNullException()
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return mappedData;
        }

        private global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Recurring MapIBillingMemberships_Me_WorkspaceUsers_Price_Recurring(global::Ixdalor.GraphQL.State.PriceRecurringData data)
        {
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Recurring mappedData = null;

            if (data.__typename.Equals("PriceRecurring", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.State.BillingMemberships_Me_WorkspaceUsers_Price_Recurring_PriceRecurring
                (
                    data.Interval ?? throw new global::System.ArgumentNullException(),
                    data.IntervalCount ?? throw new global::System.ArgumentNullException()
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return mappedData;
        }

        private global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Product MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product(global::Ixdalor.GraphQL.State.ProductData data)
        {
            global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Product mappedData = null;

            if (data.__typename.Equals("Product", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.State.BillingMemberships_Me_WorkspaceUsers_Price_Product_Product
                (
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.Name ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata(data.Metadata ?? throw new global::System.ArgumentNullException())
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return mappedData;
        }

        private global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata(global::Ixdalor.GraphQL.State.ProductMetadataData data)
        {
            global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata mappedData = null;

            if (data.__typename.Equals("ProductMetadata", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.State.BillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata_ProductMetadata
                (
                    data.ProductType ?? throw new global::System.ArgumentNullException()
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return mappedData;
        }

        private global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Workspace MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Workspace(global::Ixdalor.GraphQL.State.WorkspaceData data)
        {
            global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Workspace mappedData = null;

            if (data.__typename.Equals("Workspace", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.BillingMemberships_Me_WorkspaceUsers_Workspace_Workspace
                (
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    data.IsEnterprise ?? throw new global::System.ArgumentNullException(),
                    data.IsPurchaseOrder ?? throw new global::System.ArgumentNullException(),
                    data.OwnerId ?? throw new global::System.ArgumentNullException(),
                    data.LogoUrl,
                    data.MemberCount ?? throw new global::System.ArgumentNullException(),
                    data.Subdomain
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return mappedData;
        }

        global::System.Object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            return Create(dataInfo, snapshot);
        }
    }
}
