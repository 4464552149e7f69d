/*
 * Turns the stored data of the billing workspace detail query into typed result objects.
 * BillingWorkspaceDetailResultInfo holds the raw UserData under Me. The factory's Create checks
 * that it received that info type, then passes Me to a chain of private mappers. These walk down
 * through the workspace user, its membership subscription and price, the workspace, and the
 * workspace billing with its owner, admins, subscription items, dunning and license pools. Each
 * mapper checks the __typename, rejects missing required fields and builds one result object. The
 * price, money, recurrence and product mappers are shared by several branches.
 */
using StrawberryShake;
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake.Http;

namespace Ixdalor.GraphQL.State
{
    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class BillingWorkspaceDetailResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.BillingWorkspaceDetailResult>
    {
        /// <summary>
        /// The constructor does no work, and the mappers below read only their arguments and keep
        /// nothing between calls.
        /// </summary>
        public BillingWorkspaceDetailResultFactory()
        {
        }
    
        /// <summary>
        /// Reports the result's interface type, IBillingWorkspaceDetailResult, rather than the
        /// concrete BillingWorkspaceDetailResult that Create returns.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.IBillingWorkspaceDetailResult);
    
        /// <inheritdoc />
        public global::Ixdalor.GraphQL.State.BillingWorkspaceDetailResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Only a BillingWorkspaceDetailResultInfo carries the Me data this factory needs; the
            // pattern test fails for any other info type and for null.
            if (dataInfo is BillingWorkspaceDetailResultInfo entityIdInfo)
            {
                // Me is mapped as required, so the result is either built with a Me object or the
                // mapping throws. Exceptions from any nested mapper pass straight out of Create.
                return new BillingWorkspaceDetailResult(
                    MapNonNullableIBillingWorkspaceDetail_Me(entityIdInfo.Me));
            }
            // Reached when dataInfo is null or belongs to a different operation.
            throw new global::System.ArgumentException($@"BillingWorkspaceDetailResultInfo expected.");
        }

        /// <summary>
        /// Maps the required Me object. Only the typename "User" is accepted, and its Id must be
        /// present. The workspace user goes to the nullable mapper, so a user with no workspace
        /// user still yields a User result whose workspaceUser is null.
        /// </summary>
        private IBillingWorkspaceDetail_Me MapNonNullableIBillingWorkspaceDetail_Me(
            global::Ixdalor.GraphQL.State.UserData data)
        {
            IBillingWorkspaceDetail_Me? value = default;
            // The comparison is ordinal and case-sensitive: "User" matches, but "user" goes to the
            // NotSupportedException branch.
            if (data.__typename.Equals("User", global::System.StringComparison.Ordinal))
            {
                // Id is tested before anything is built, so a missing Id throws
                // ArgumentNullException without the workspace user being mapped at all.
                if (data.Id == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else
                {
                    // Arguments are evaluated left to right, so Id is read before the workspace
                    // user mapping starts. Any exception from deep inside the workspace user tree
                    // surfaces from this constructor call.
                    value = new global::Ixdalor.GraphQL.State.
                        BillingWorkspaceDetail_Me_User
                        (
                            id: data.Id ?? throw new global::System.ArgumentNullException(),
                            workspaceUser: MapIBillingWorkspaceDetail_Me_WorkspaceUser(data.WorkspaceUser)
                        );
                }
            }
            else
            {
                // A typename other than User ends the mapping with NotSupportedException rather
                // than producing a null Me.
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// Maps the optional workspace user. The typename must be "WorkspaceUser", and Id, Role and
        /// LicenseWorks must all be present. The nested subscription, price, workspace and
        /// workspace billing are mapped while the object is built.
        /// </summary>
        private IBillingWorkspaceDetail_Me_WorkspaceUser? MapIBillingWorkspaceDetail_Me_WorkspaceUser(
            global::Ixdalor.GraphQL.State.WorkspaceUserData? data)
        {
            // A null workspace user is an accepted answer and gives null before any typename
            // check.
            if (data is null)
            {
                return default(IBillingWorkspaceDetail_Me_WorkspaceUser);
            }
            IBillingWorkspaceDetail_Me_WorkspaceUser? value = default;
            if (data.__typename.Equals("WorkspaceUser", global::System.StringComparison.Ordinal))
            {
                // The three required scalars are checked in the order Id, Role, LicenseWorks, and
                // the first one missing throws before any nested object is mapped. For example,
                // data with Id and Role set but LicenseWorks null throws at the third check.
                if (data.Id == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else if (data.Role == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else if (data.LicenseWorks == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else
                {
                    // Arguments run in order, so subscription and price are mapped before
                    // Workspace and WorkspaceBilling are tested for null. A bad price typename
                    // therefore raises NotSupportedException even if Workspace is also missing.
                    // Both workspace arguments are WorkspaceData: Workspace supplies the identity
                    // fields, and WorkspaceBilling supplies the owner, subscription, admins,
                    // billing and pools. The unsubscribe dates and LicenseWorksUntil are copied
                    // without checks.
                    value = new global::Ixdalor.GraphQL.
                        BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceUser
                        (
                            id: data.Id ?? throw new global::System.ArgumentNullException(),
                            role: data.Role ?? throw new global::System.ArgumentNullException(),
                            unsubscribedAt: data.UnsubscribedAt,
                            userAckUnsubscribedAt: data.UserAckUnsubscribedAt,
                            licenseWorks: data.LicenseWorks ?? throw new global::System.ArgumentNullException(),
                            licenseWorksUntil: data.LicenseWorksUntil,
                            subscription: MapIBillingMemberships_Me_WorkspaceUsers_Subscription(data.Subscription),
                            price: MapIBillingMemberships_Me_WorkspaceUsers_Price(data.Price),
                            workspace: MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Workspace(data.Workspace ?? throw new global::System.ArgumentNullException()),
                            workspaceBilling: MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling(data.WorkspaceBilling ?? throw new global::System.ArgumentNullException())
                        );
                }
            }
            else
            {
                // A wrong typename throws instead of returning null, so a null result from this
                // mapper only comes from null input.
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// Maps the membership-level subscription, which keeps only Id, Status and TrialEnd. The
        /// billing-level subscription further down is mapped from the same SubscriptionData type
        /// into a larger shape. Null input gives null.
        /// </summary>
        private IBillingMemberships_Me_WorkspaceUsers_Subscription? MapIBillingMemberships_Me_WorkspaceUsers_Subscription(
            global::Ixdalor.GraphQL.State.SubscriptionData? data)
        {
            if (data is null)
            {
                return default(IBillingMemberships_Me_WorkspaceUsers_Subscription);
            }
            IBillingMemberships_Me_WorkspaceUsers_Subscription? value = default;
            if (data.__typename.Equals("Subscription", global::System.StringComparison.Ordinal))
            {
                // Id and Status are required and checked in that order. TrialEnd is copied
                // unchecked, so a null TrialEnd stays null rather than causing an error.
                if (data.Id == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else if (data.Status == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else
                {
                    value = new global::Ixdalor.GraphQL.
                        BillingMemberships_Me_WorkspaceUsers_Subscription_Subscription
                        (
                            id: data.Id ?? throw new global::System.ArgumentNullException(),
                            status: data.Status ?? throw new global::System.ArgumentNullException(),
                            trialEnd: data.TrialEnd
                        );
                }
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// Maps the optional membership price. No fields are tested up front: Id, Currency, Amount
        /// and Product are each checked only by the ?? inside the argument list, so they fail in
        /// that order. The amount, recurrence and product go through shared mappers that the
        /// subscription item and license pool prices also use.
        /// </summary>
        private IBillingMemberships_Me_WorkspaceUsers_Price? MapIBillingMemberships_Me_WorkspaceUsers_Price(
            global::Ixdalor.GraphQL.State.PriceData? data)
        {
            if (data is null)
            {
                return default(IBillingMemberships_Me_WorkspaceUsers_Price);
            }
            IBillingMemberships_Me_WorkspaceUsers_Price? value = default;
            if (data.__typename.Equals("Price", global::System.StringComparison.Ordinal))
            {
                // Because the checks happen while arguments are evaluated, a null Currency throws
                // before Amount is mapped, and a bad Amount typename throws before Product is
                // looked at. A null Recurring stays null.
                value = new global::Ixdalor.GraphQL.
                    BillingMemberships_Me_WorkspaceUsers_Price_Price
                    (
                        id: data.Id ?? throw new global::System.ArgumentNullException(),
                        currency: data.Currency ?? throw new global::System.ArgumentNullException(),
                        amount: MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Amount(data.Amount ?? throw new global::System.ArgumentNullException()),
                        recurring: MapIBillingMemberships_Me_WorkspaceUsers_Price_Recurring(data.Recurring),
                        product: MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product(data.Product ?? throw new global::System.ArgumentNullException())
                    );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// Shared by all three price mappers. It takes the money object as required, accepts only
        /// "Money" and keeps just AmountCents. For example, AmountCents of 1500 becomes an amount
        /// object with amountCents 1500 and no currency; the price carries its own Currency.
        /// </summary>
        private IBillingMemberships_Me_WorkspaceUsers_Price_Amount MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Amount(
            global::Ixdalor.GraphQL.State.MoneyData data)
        {
            IBillingMemberships_Me_WorkspaceUsers_Price_Amount? value = default;
            if (data.__typename.Equals("Money", global::System.StringComparison.Ordinal))
            {
                // A Money object without AmountCents is rejected rather than being read as zero.
                if (data.AmountCents == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else
                {
                    value = new global::Ixdalor.GraphQL.State.
                        BillingMemberships_Me_WorkspaceUsers_Price_Amount_Money
                        (
                            amountCents: data.AmountCents ?? throw new global::System.ArgumentNullException()
                        );
                }
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// Shared recurrence mapper, where null input returns null. Otherwise the typename must be
        /// "PriceRecurring", and both Interval and IntervalCount must be present, checked in that
        /// order and then passed through unchanged.
        /// </summary>
        private IBillingMemberships_Me_WorkspaceUsers_Price_Recurring? MapIBillingMemberships_Me_WorkspaceUsers_Price_Recurring(
            global::Ixdalor.GraphQL.State.PriceRecurringData? data)
        {
            if (data is null)
            {
                return default(IBillingMemberships_Me_WorkspaceUsers_Price_Recurring);
            }
            IBillingMemberships_Me_WorkspaceUsers_Price_Recurring? value = default;
            if (data.__typename.Equals("PriceRecurring", global::System.StringComparison.Ordinal))
            {
                if (data.Interval == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else if (data.IntervalCount == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else
                {
                    value = new global::Ixdalor.GraphQL.State.
                        BillingMemberships_Me_WorkspaceUsers_Price_Recurring_PriceRecurring
                        (
                            interval: data.Interval ?? throw new global::System.ArgumentNullException(),
                            intervalCount: data.IntervalCount ?? throw new global::System.ArgumentNullException()
                        );
                }
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// Shared product mapper that accepts only "Product". Id, Name and Metadata are checked
        /// through the ?? in the argument list, in that order. Metadata is mapped as required, so a
        /// returned product carries a metadata object.
        /// </summary>
        private IBillingMemberships_Me_WorkspaceUsers_Price_Product MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product(
            global::Ixdalor.GraphQL.State.ProductData data)
        {
            IBillingMemberships_Me_WorkspaceUsers_Price_Product? value = default;
            if (data.__typename.Equals("Product", global::System.StringComparison.Ordinal))
            {
                value = new global::Ixdalor.GraphQL.State.
                    BillingMemberships_Me_WorkspaceUsers_Price_Product_Product
                    (
                        id: data.Id ?? throw new global::System.ArgumentNullException(),
                        name: data.Name ?? throw new global::System.ArgumentNullException(),
                        metadata: MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata(data.Metadata ?? throw new global::System.ArgumentNullException())
                    );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// Maps product metadata, whose one field ProductType must be present; a missing
        /// ProductType throws ArgumentNullException.
        /// </summary>
        private IBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata(
            global::Ixdalor.GraphQL.State.ProductMetadataData data)
        {
            IBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata? value = default;
            if (data.__typename.Equals("ProductMetadata", global::System.StringComparison.Ordinal))
            {
                if (data.ProductType == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else
                {
                    value = new global::Ixdalor.GraphQL.State.
                        BillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata_ProductMetadata
                        (
                            productType: data.ProductType ?? throw new global::System.ArgumentNullException()
                        );
                }
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// Maps the workspace identity from WorkspaceData. Six fields are required and tested in
        /// the order Id, DisplayName, IsEnterprise, IsPurchaseOrder, OwnerId, MemberCount, and the
        /// first null one throws ArgumentNullException. LogoUrl and Subdomain are copied unchecked.
        /// </summary>
        private IBillingMemberships_Me_WorkspaceUsers_Workspace MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Workspace(
            global::Ixdalor.GraphQL.State.WorkspaceData data)
        {
            IBillingMemberships_Me_WorkspaceUsers_Workspace? value = default;
            if (data.__typename.Equals("Workspace", global::System.StringComparison.Ordinal))
            {
                if (data.Id == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else if (data.DisplayName == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else if (data.IsEnterprise == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else if (data.IsPurchaseOrder == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else if (data.OwnerId == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else if (data.MemberCount == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else
                {
                    // Each ?? unwraps a value the checks above have already proved present, giving
                    // the non-null argument the constructor takes.
                    value = new global::Ixdalor.GraphQL.
                        BillingMemberships_Me_WorkspaceUsers_Workspace_Workspace
                        (
                            id: data.Id ?? throw new global::System.ArgumentNullException(),
                            displayName: data.DisplayName ?? throw new global::System.ArgumentNullException(),
                            isEnterprise: data.IsEnterprise ?? throw new global::System.ArgumentNullException(),
                            isPurchaseOrder: data.IsPurchaseOrder ?? throw new global::System.ArgumentNullException(),
                            ownerId: data.OwnerId ?? throw new global::System.ArgumentNullException(),
                            logoUrl: data.LogoUrl,
                            memberCount: data.MemberCount ?? throw new global::System.ArgumentNullException(),
                            subdomain: data.Subdomain
                        );
                }
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// Maps the billing view of the same workspace data. Owner, Admins, Billing and
        /// LicensePools are required and tested by ?? as the arguments are evaluated, interleaved
        /// with their mapping. The owner is therefore fully mapped before Admins is checked, so
        /// owner errors come first. Subscription is optional.
        /// </summary>
        private IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling(
            global::Ixdalor.GraphQL.State.WorkspaceData data)
        {
            IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling? value = default;
            if (data.__typename.Equals("Workspace", global::System.StringComparison.Ordinal))
            {
                value = new global::Ixdalor.GraphQL.
                    BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Workspace
                    (
                        owner: MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Owner(data.Owner ?? throw new global::System.ArgumentNullException()),
                        subscription: MapIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription(data.Subscription),
                        admins: MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_AdminsNonNullableArray(data.Admins ?? throw new global::System.ArgumentNullException()),
                        billing: MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing(data.Billing ?? throw new global::System.ArgumentNullException()),
                        licensePools: MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePoolsNonNullableArray(data.LicensePools ?? throw new global::System.ArgumentNullException())
                    );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// Maps the workspace owner from the "PublicUser" typename. Only Id is tested up front, but
        /// DisplayName and PrimaryEmail are still required through ??, so a null DisplayName also
        /// throws ArgumentNullException. ProfilePictureUrl is copied unchecked.
        /// </summary>
        private IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Owner MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Owner(
            global::Ixdalor.GraphQL.State.PublicUserData data)
        {
            IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Owner? value = default;
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                if (data.Id == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else
                {
                    value = new global::Ixdalor.GraphQL.
                        BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Owner_PublicUser
                        (
                            id: data.Id ?? throw new global::System.ArgumentNullException(),
                            displayName: data.DisplayName ?? throw new global::System.ArgumentNullException(),
                            primaryEmail: data.PrimaryEmail ?? throw new global::System.ArgumentNullException(),
                            profilePictureUrl: data.ProfilePictureUrl
                        );
                }
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// Maps the billing-level subscription, which is optional and has more fields than the
        /// membership one. Id, Status and CancelAtPeriodEnd are tested first, then Currency and
        /// Items are required through ??, and Discount is optional. The trial and cancel dates are
        /// copied unchecked.
        /// </summary>
        private IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription? MapIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription(
            global::Ixdalor.GraphQL.State.SubscriptionData? data)
        {
            if (data is null)
            {
                return default(IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription);
            }
            IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription? value = default;
            if (data.__typename.Equals("Subscription", global::System.StringComparison.Ordinal))
            {
                if (data.Id == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else if (data.Status == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else if (data.CancelAtPeriodEnd == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else
                {
                    // Items are mapped before the discount, so a bad item aborts the mapping
                    // before Discount is looked at. An empty Items list is accepted and gives an
                    // empty list.
                    value = new global::Ixdalor.GraphQL.
                        BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Subscription
                        (
                            id: data.Id ?? throw new global::System.ArgumentNullException(),
                            status: data.Status ?? throw new global::System.ArgumentNullException(),
                            trialStart: data.TrialStart,
                            trialEnd: data.TrialEnd,
                            cancelAt: data.CancelAt,
                            cancelAtPeriodEnd: data.CancelAtPeriodEnd ?? throw new global::System.ArgumentNullException(),
                            currency: data.Currency ?? throw new global::System.ArgumentNullException(),
                            items: MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_ItemsNonNullableArray(data.Items ?? throw new global::System.ArgumentNullException()),
                            discount: MapIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Discount(data.Discount)
                        );
                }
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// Maps the subscription items one by one and keeps their order. A null list throws and an
        /// empty list gives an empty result. The first item that fails to map stops the loop, and
        /// no partial list is returned. Three input items give a three-element list in the same
        /// order.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items> MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_ItemsNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.SubscriptionItemData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }
            // A new list is built, so the result does not share storage with the input list.
            var placeholder = new global::System.Collections.Generic.List<IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items>();
            foreach(var item in list)
            {
                placeholder.Add(
                    MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items(item)
                );
            }
            return placeholder;
        }

        /// <summary>
        /// Maps one subscription item. Id, Quantity and CurrentPeriodEnd are required, in that
        /// order. Price must be present and is mapped with the item-level price mapper.
        /// </summary>
        private IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items(
            global::Ixdalor.GraphQL.State.SubscriptionItemData data)
        {
            IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items? value = default;
            if (data.__typename.Equals("SubscriptionItem", global::System.StringComparison.Ordinal))
            {
                if (data.Id == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else if (data.Quantity == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else if (data.CurrentPeriodEnd == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else
                {
                    value = new global::Ixdalor.GraphQL.
                        BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_SubscriptionItem
                        (
                            id: data.Id ?? throw new global::System.ArgumentNullException(),
                            quantity: data.Quantity ?? throw new global::System.ArgumentNullException(),
                            currentPeriodEnd: data.CurrentPeriodEnd ?? throw new global::System.ArgumentNullException(),
                            price: MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_Price(data.Price ?? throw new global::System.ArgumentNullException())
                        );
                }
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// Item-level price, using the same field order and the same shared amount, recurrence and
        /// product mappers as the membership price, but producing the item's own price type. It
        /// takes the price as required, so its caller has already rejected a null Price.
        /// </summary>
        private IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_Price MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_Price(
            global::Ixdalor.GraphQL.State.PriceData data)
        {
            IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_Price? value = default;
            if (data.__typename.Equals("Price", global::System.StringComparison.Ordinal))
            {
                value = new global::Ixdalor.GraphQL.
                    BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_Price_Price
                    (
                        id: data.Id ?? throw new global::System.ArgumentNullException(),
                        currency: data.Currency ?? throw new global::System.ArgumentNullException(),
                        amount: MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Amount(data.Amount ?? throw new global::System.ArgumentNullException()),
                        recurring: MapIBillingMemberships_Me_WorkspaceUsers_Price_Recurring(data.Recurring),
                        product: MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product(data.Product ?? throw new global::System.ArgumentNullException())
                    );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// Maps the optional discount, in which only Duration is required. Code, PercentOff,
        /// DurationInMonths, StartedAt and EndsAt are copied unchecked. AmountOff goes through an
        /// optional money mapper, so a discount with a null AmountOff gets a null amountOff.
        /// </summary>
        private IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Discount? MapIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Discount(
            global::Ixdalor.GraphQL.State.DiscountData? data)
        {
            if (data is null)
            {
                return default(IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Discount);
            }
            IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Discount? value = default;
            if (data.__typename.Equals("Discount", global::System.StringComparison.Ordinal))
            {
                if (data.Duration == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else
                {
                    value = new global::Ixdalor.GraphQL.
                        BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Discount_Discount
                        (
                            code: data.Code,
                            percentOff: data.PercentOff,
                            amountOff: MapIBillingChargePreview_Billing_Preview_Discount_AmountOff(data.AmountOff),
                            duration: data.Duration ?? throw new global::System.ArgumentNullException(),
                            durationInMonths: data.DurationInMonths,
                            startedAt: data.StartedAt,
                            endsAt: data.EndsAt
                        );
                }
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// Money mapper for discount amounts. Unlike the price amount mapper, it is nullable and
        /// also requires Currency, which is checked by ?? after the up-front AmountCents check. For
        /// example, AmountCents 500 with a null Currency throws ArgumentNullException.
        /// </summary>
        private IBillingChargePreview_Billing_Preview_Discount_AmountOff? MapIBillingChargePreview_Billing_Preview_Discount_AmountOff(
            global::Ixdalor.GraphQL.State.MoneyData? data)
        {
            if (data is null)
            {
                return default(IBillingChargePreview_Billing_Preview_Discount_AmountOff);
            }
            IBillingChargePreview_Billing_Preview_Discount_AmountOff? value = default;
            if (data.__typename.Equals("Money", global::System.StringComparison.Ordinal))
            {
                if (data.AmountCents == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else
                {
                    value = new global::Ixdalor.GraphQL.State.
                        BillingChargePreview_Billing_Preview_Discount_AmountOff_Money
                        (
                            amountCents: data.AmountCents ?? throw new global::System.ArgumentNullException(),
                            currency: data.Currency ?? throw new global::System.ArgumentNullException()
                        );
                }
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// Maps the admins list under the same rules as the subscription items: order is kept, an
        /// empty list stays empty, a null list throws, and any admin that fails aborts the whole
        /// list.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Admins> MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_AdminsNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PublicUserData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }
            var placeholder = new global::System.Collections.Generic.List<IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Admins>();
            foreach(var item in list)
            {
                placeholder.Add(
                    MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Admins(item)
                );
            }
            return placeholder;
        }

        /// <summary>
        /// Applies the owner mapper's rules and produces the admin type: Id is tested first,
        /// DisplayName and PrimaryEmail are required through ??, and ProfilePictureUrl is optional.
        /// </summary>
        private IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Admins MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Admins(
            global::Ixdalor.GraphQL.State.PublicUserData data)
        {
            IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Admins? value = default;
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                if (data.Id == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else
                {
                    value = new global::Ixdalor.GraphQL.
                        BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Admins_PublicUser
                        (
                            id: data.Id ?? throw new global::System.ArgumentNullException(),
                            displayName: data.DisplayName ?? throw new global::System.ArgumentNullException(),
                            primaryEmail: data.PrimaryEmail ?? throw new global::System.ArgumentNullException(),
                            profilePictureUrl: data.ProfilePictureUrl
                        );
                }
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// Maps the workspace billing summary. It accepts only "WorkspaceBilling" and requires none
        /// of its fields: LicenseRoom and LicenseShortfall are copied as given, and Dunning is
        /// optional.
        /// </summary>
        private IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing(
            global::Ixdalor.GraphQL.State.WorkspaceBillingData data)
        {
            IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing? value = default;
            if (data.__typename.Equals("WorkspaceBilling", global::System.StringComparison.Ordinal))
            {
                value = new global::Ixdalor.GraphQL.
                    BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_WorkspaceBilling
                    (
                        licenseRoom: data.LicenseRoom,
                        licenseShortfall: data.LicenseShortfall,
                        dunning: MapIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_Dunning(data.Dunning)
                    );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// Maps the optional dunning state. FailedAt is the one required field, while
        /// NextAttemptAt, AccessEndsAt and PaymentMethodLast4 are copied unchecked.
        /// </summary>
        private IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_Dunning? MapIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_Dunning(
            global::Ixdalor.GraphQL.State.DunningData? data)
        {
            if (data is null)
            {
                return default(IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_Dunning);
            }
            IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_Dunning? value = default;
            if (data.__typename.Equals("Dunning", global::System.StringComparison.Ordinal))
            {
                if (data.FailedAt == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else
                {
                    value = new global::Ixdalor.GraphQL.
                        BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_Dunning_Dunning
                        (
                            failedAt: data.FailedAt ?? throw new global::System.ArgumentNullException(),
                            nextAttemptAt: data.NextAttemptAt,
                            accessEndsAt: data.AccessEndsAt,
                            paymentMethodLast4: data.PaymentMethodLast4
                        );
                }
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// Maps the license pools under the same list rules as the items and admins: order is kept,
        /// and the first failure aborts the whole list.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools> MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePoolsNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LicensePoolData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }
            var placeholder = new global::System.Collections.Generic.List<IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools>();
            foreach(var item in list)
            {
                placeholder.Add(
                    MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools(item)
                );
            }
            return placeholder;
        }

        /// <summary>
        /// Maps one license pool. Quantity, Assigned, Invited and Unassigned are required and
        /// checked in that order. Cap is copied unchecked, and Price must be present.
        /// </summary>
        private IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools(
            global::Ixdalor.GraphQL.State.LicensePoolData data)
        {
            IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools? value = default;
            if (data.__typename.Equals("LicensePool", global::System.StringComparison.Ordinal))
            {
                if (data.Quantity == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else if (data.Assigned == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else if (data.Invited == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else if (data.Unassigned == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else
                {
                    value = new global::Ixdalor.GraphQL.
                        BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_LicensePool
                        (
                            quantity: data.Quantity ?? throw new global::System.ArgumentNullException(),
                            assigned: data.Assigned ?? throw new global::System.ArgumentNullException(),
                            invited: data.Invited ?? throw new global::System.ArgumentNullException(),
                            unassigned: data.Unassigned ?? throw new global::System.ArgumentNullException(),
                            cap: data.Cap,
                            price: MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price(data.Price ?? throw new global::System.ArgumentNullException())
                        );
                }
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        /// <summary>
        /// License pool price, using the same ?? order (Id, Currency, Amount, Product) and the same
        /// shared amount, recurrence and product mappers as the other price mappers.
        /// </summary>
        private IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price(
            global::Ixdalor.GraphQL.State.PriceData data)
        {
            IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price? value = default;
            if (data.__typename.Equals("Price", global::System.StringComparison.Ordinal))
            {
                value = new global::Ixdalor.GraphQL.
                    BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price_Price
                    (
                        id: data.Id ?? throw new global::System.ArgumentNullException(),
                        currency: data.Currency ?? throw new global::System.ArgumentNullException(),
                        amount: MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Amount(data.Amount ?? throw new global::System.ArgumentNullException()),
                        recurring: MapIBillingMemberships_Me_WorkspaceUsers_Price_Recurring(data.Recurring),
                        product: MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product(data.Product ?? throw new global::System.ArgumentNullException())
                    );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

    
        /// <summary>
        /// Non-generic entry point of the interface. It forwards to the typed Create, so both paths
        /// share the same type check and mapping.
        /// </summary>
        object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class BillingWorkspaceDetailResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        /// <summary>
        /// Holds the raw data the factory maps; the constructor stores Me without checking it.
        /// </summary>
        public BillingWorkspaceDetailResultInfo(
            global::Ixdalor.GraphQL.State.UserData me)
        {
            Me = me;
        }
        
        public global::Ixdalor.GraphQL.State.UserData Me { get; }
        
        /// <summary>
        /// This info references no store entities; all of the result's data is carried in Me.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; }

        /// <summary>
        /// Returns a new info that carries the same Me.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            return new BillingWorkspaceDetailResultInfo(
                Me);
        }
    }
}
