using StrawberryShake;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Map raw GraphQL response data to the per-fragment interfaces.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingPlansResultFactory : IOperationResultDataFactory<BillingPlansResult>
    {
        public BillingPlansResultFactory()
        {
        }

        global::System.Type IOperationResultDataFactory.ResultType => typeof(IBillingPlansResult);

        /// <summary>
        /// Creates Ixdalor.GraphQL.State.BillingPlansResult from the dataInfo
        /// </summary>
        public global::Ixdalor.GraphQL.State.BillingPlansResult Create(IOperationResultDataInfo dataInfo, IEntityStoreSnapshot? snapshot = default)
        {
            if (dataInfo is global::Ixdalor.GraphQL.State.BillingPlansResultInfo BillingPlansResult)
            {
                return new global::Ixdalor.GraphQL.State.BillingPlansResult(MapNonNullableIBillingPlans_Workspace(BillingPlansResult.Workspace));
            }

            throw new System.ArgumentException("BillingPlansResultInfo expected.");
        }

        private IBillingPlans_Workspace MapNonNullableIBillingPlans_Workspace(global::Ixdalor.GraphQL.State.WorkspaceData data)
        {
            IBillingPlans_Workspace billingPlans_Workspace = null;

            if (data.__typename.Equals("Workspace", global::System.StringComparison.Ordinal))
            {
                if (data.Id == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                var Id = (global::System.Guid)data.Id;
                if (data.AvailableSubscriptionProducts == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                billingPlans_Workspace = new global::Ixdalor.GraphQL.State.BillingPlans_Workspace_Workspace(Id, MapNonNullableIBillingPlans_Workspace_AvailableSubscriptionProductsNonNullableArray(data.AvailableSubscriptionProducts));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return billingPlans_Workspace;
        }

        private global::System.Collections.Generic.IReadOnlyList<IBillingPlans_Workspace_AvailableSubscriptionProducts> MapNonNullableIBillingPlans_Workspace_AvailableSubscriptionProductsNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ProductData> list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            var retVal_0 = new global::System.Collections.Generic.List<IBillingPlans_Workspace_AvailableSubscriptionProducts>();
            foreach (var item_0 in list)
            {
                retVal_0.Add(MapNonNullableIBillingPlans_Workspace_AvailableSubscriptionProducts(item_0));
            }

            return retVal_0;
        }

        private IBillingPlans_Workspace_AvailableSubscriptionProducts MapNonNullableIBillingPlans_Workspace_AvailableSubscriptionProducts(global::Ixdalor.GraphQL.State.ProductData data)
        {
            IBillingPlans_Workspace_AvailableSubscriptionProducts billingPlans_Workspace_AvailableSubscriptionProducts = null;

            if (data.__typename.Equals("Product", global::System.StringComparison.Ordinal))
            {
                if (data.Id == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                var Id = (global::System.String)data.Id;
                if (data.Name == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                var Name = (global::System.String)data.Name;
                var Description = data.Description;
                if (data.Metadata == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                var Metadata = MapNonNullableIBillingPlans_Workspace_AvailableSubscriptionProducts_Metadata(data.Metadata);
                var Features = MapIBillingPlans_Workspace_AvailableSubscriptionProducts_Features(data.Features);
                if (data.Prices == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                billingPlans_Workspace_AvailableSubscriptionProducts = new global::Ixdalor.GraphQL.BillingPlans_Workspace_AvailableSubscriptionProducts_Product(Id, Name, Description, Metadata, Features, MapNonNullableIBillingPlans_Workspace_AvailableSubscriptionProducts_PricesNonNullableArray(data.Prices));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return billingPlans_Workspace_AvailableSubscriptionProducts;
        }

        private IBillingPlans_Workspace_AvailableSubscriptionProducts_Metadata MapNonNullableIBillingPlans_Workspace_AvailableSubscriptionProducts_Metadata(global::Ixdalor.GraphQL.State.ProductMetadataData data)
        {
            IBillingPlans_Workspace_AvailableSubscriptionProducts_Metadata billingPlans_Workspace_AvailableSubscriptionProducts_Metadata = null;

            if (data.__typename.Equals("ProductMetadata", global::System.StringComparison.Ordinal))
            {
                if (data.ProductType == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                var ProductType = (global::Ixdalor.GraphQL.ProductType)data.ProductType;
                billingPlans_Workspace_AvailableSubscriptionProducts_Metadata = new global::Ixdalor.GraphQL.State.BillingPlans_Workspace_AvailableSubscriptionProducts_Metadata_ProductMetadata(ProductType);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return billingPlans_Workspace_AvailableSubscriptionProducts_Metadata;
        }

        private IBillingPlans_Workspace_AvailableSubscriptionProducts_Features MapIBillingPlans_Workspace_AvailableSubscriptionProducts_Features(global::Ixdalor.GraphQL.State.ProductFeaturesData data)
        {
            if (data == null)
            {
                return null;
            }

            IBillingPlans_Workspace_AvailableSubscriptionProducts_Features billingPlans_Workspace_AvailableSubscriptionProducts_Features = null;

            if (data.__typename.Equals("ProductFeatures", global::System.StringComparison.Ordinal))
            {
                if (data.Highlighted == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                var Highlighted = data.Highlighted;
                if (data.Included == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                var Included = data.Included;
                if (data.Excluded == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                var Excluded = data.Excluded;
                billingPlans_Workspace_AvailableSubscriptionProducts_Features = new global::Ixdalor.GraphQL.BillingPlans_Workspace_AvailableSubscriptionProducts_Features_ProductFeatures(Highlighted, Included, Excluded);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return billingPlans_Workspace_AvailableSubscriptionProducts_Features;
        }

        private global::System.Collections.Generic.IReadOnlyList<IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices> MapNonNullableIBillingPlans_Workspace_AvailableSubscriptionProducts_PricesNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PriceData> list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            var retVal_0 = new global::System.Collections.Generic.List<IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices>();
            foreach (var item_0 in list)
            {
                retVal_0.Add(MapNonNullableIBillingPlans_Workspace_AvailableSubscriptionProducts_Prices(item_0));
            }

            return retVal_0;
        }

        private IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices MapNonNullableIBillingPlans_Workspace_AvailableSubscriptionProducts_Prices(global::Ixdalor.GraphQL.State.PriceData data)
        {
            IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices billingPlans_Workspace_AvailableSubscriptionProducts_Prices = null;

            if (data.__typename.Equals("Price", global::System.StringComparison.Ordinal))
            {
                if (data.Id == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                var Id = (global::System.String)data.Id;
                if (data.Currency == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                var Currency = (global::System.String)data.Currency;
                if (data.Amount == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                var Amount = MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Amount(data.Amount);
                var Recurring = MapIBillingMemberships_Me_WorkspaceUsers_Price_Recurring(data.Recurring);
                if (data.Product == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                var Product = MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product(data.Product);
                billingPlans_Workspace_AvailableSubscriptionProducts_Prices = new global::Ixdalor.GraphQL.BillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Price(Id, Currency, Amount, Recurring, Product);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return billingPlans_Workspace_AvailableSubscriptionProducts_Prices;
        }

        private IBillingMemberships_Me_WorkspaceUsers_Price_Amount MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Amount(global::Ixdalor.GraphQL.State.MoneyData data)
        {
            IBillingMemberships_Me_WorkspaceUsers_Price_Amount billingMemberships_Me_WorkspaceUsers_Price_Amount = null;

            if (data.__typename.Equals("Money", global::System.StringComparison.Ordinal))
            {
                if (data.AmountCents == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                var AmountCents = (global::System.Int32)data.AmountCents;
                billingMemberships_Me_WorkspaceUsers_Price_Amount = new global::Ixdalor.GraphQL.State.BillingMemberships_Me_WorkspaceUsers_Price_Amount_Money(AmountCents);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return billingMemberships_Me_WorkspaceUsers_Price_Amount;
        }

        private IBillingMemberships_Me_WorkspaceUsers_Price_Recurring MapIBillingMemberships_Me_WorkspaceUsers_Price_Recurring(global::Ixdalor.GraphQL.State.PriceRecurringData data)
        {
            if (data == null)
            {
                return null;
            }

            IBillingMemberships_Me_WorkspaceUsers_Price_Recurring billingMemberships_Me_WorkspaceUsers_Price_Recurring = null;

            if (data.__typename.Equals("PriceRecurring", global::System.StringComparison.Ordinal))
            {
                if (data.Interval == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                var Interval = (global::Ixdalor.GraphQL.RecurringInterval)data.Interval;
                if (data.IntervalCount == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                var IntervalCount = (global::System.Int32)data.IntervalCount;
                billingMemberships_Me_WorkspaceUsers_Price_Recurring = new global::Ixdalor.GraphQL.State.BillingMemberships_Me_WorkspaceUsers_Price_Recurring_PriceRecurring(Interval, IntervalCount);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return billingMemberships_Me_WorkspaceUsers_Price_Recurring;
        }

        private IBillingMemberships_Me_WorkspaceUsers_Price_Product MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product(global::Ixdalor.GraphQL.State.ProductData data)
        {
            IBillingMemberships_Me_WorkspaceUsers_Price_Product billingMemberships_Me_WorkspaceUsers_Price_Product = null;

            if (data.__typename.Equals("Product", global::System.StringComparison.Ordinal))
            {
                if (data.Id == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                var Id = (global::System.String)data.Id;
                if (data.Name == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                var Name = (global::System.String)data.Name;
                if (data.Metadata == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                var Metadata = MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata(data.Metadata);
                billingMemberships_Me_WorkspaceUsers_Price_Product = new global::Ixdalor.GraphQL.State.BillingMemberships_Me_WorkspaceUsers_Price_Product_Product(Id, Name, Metadata);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return billingMemberships_Me_WorkspaceUsers_Price_Product;
        }

        private IBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata(global::Ixdalor.GraphQL.State.ProductMetadataData data)
        {
            IBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata billingMemberships_Me_WorkspaceUsers_Price_Product_Metadata = null;

            if (data.__typename.Equals("ProductMetadata", global::System.StringComparison.Ordinal))
            {
                if (data.ProductType == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                var ProductType = (global::Ixdalor.GraphQL.ProductType)data.ProductType;
                billingMemberships_Me_WorkspaceUsers_Price_Product_Metadata = new global::Ixdalor.GraphQL.State.BillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata_ProductMetadata(ProductType);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return billingMemberships_Me_WorkspaceUsers_Price_Product_Metadata;
        }

        object? IOperationResultDataFactory.Create(IOperationResultDataInfo dataInfo, IEntityStoreSnapshot snapshot)
        {
            return Create(dataInfo, snapshot);
        }
    }
}
