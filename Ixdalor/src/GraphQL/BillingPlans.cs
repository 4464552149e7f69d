/*
 * Models a subscription product, its optional feature lists and each of its prices, all as
 * immutable values with value equality. A product holds an id, name, optional description,
 * metadata, optional features and a read-only list of prices. Each price holds an amount, optional
 * recurring data and a product, all typed with interfaces whose names come from the memberships
 * query. Equals compares member by member, using the library's SequenceEqual helper for lists, and
 * GetHashCode folds the same members together with XOR. Instances are only built through
 * constructors and expose no setters.
 */
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class BillingPlans_Workspace_AvailableSubscriptionProducts_Product : global::System.IEquatable<BillingPlans_Workspace_AvailableSubscriptionProducts_Product>, IBillingPlans_Workspace_AvailableSubscriptionProducts_Product
    {
        /// <summary>
        /// Takes every argument as given. Description and Features may be null, but Prices must not
        /// be, because GetHashCode enumerates it without a guard.
        /// </summary>
        public BillingPlans_Workspace_AvailableSubscriptionProducts_Product(string id, string name, global::System.String? description, IBillingPlans_Workspace_AvailableSubscriptionProducts_Metadata metadata, global::Ixdalor.GraphQL.IBillingPlans_Workspace_AvailableSubscriptionProducts_Features? features, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices> prices)
        {
            Id = id;
            Name = name;
            Description = description;
            Metadata = metadata;
            Features = features;
            Prices = prices;
        }

        public string Id
        {
            get;
        }

        public string Name
        {
            get;
        }

        public global::System.String? Description
        {
            get;
        }

        public IBillingPlans_Workspace_AvailableSubscriptionProducts_Metadata Metadata
        {
            get;
        }

        public global::Ixdalor.GraphQL.IBillingPlans_Workspace_AvailableSubscriptionProducts_Features? Features
        {
            get;
        }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices> Prices
        {
            get;
        }

        public virtual global::System.Boolean Equals(BillingPlans_Workspace_AvailableSubscriptionProducts_Product? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Requires the identical runtime type, so an instance of a derived class is never
            // equal to one of this class even when all members match.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // Metadata and Prices are compared without a null guard, so both are expected to be
            // set. Features is compared through the Equals of whatever runtime type sits behind
            // the interface, so that type decides what matching feature lists means.
            return
                Id.Equals(other.Id) &&
                Name.Equals(other.Name) &&
                (Description == null && other.Description == null ||
                    Description != null &&
                    Description.Equals(other.Description)) &&
                Metadata.Equals(other.Metadata) &&
                (Features == null && other.Features == null ||
                    Features != null &&
                    Features.Equals(other.Features)) &&
                StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Prices, other.Prices);
        }

        /// <summary>
        /// Repeats the null, reference and type checks so the cast below cannot fail, then defers
        /// to the typed overload, keeping both entry points in agreement.
        /// </summary>
        public override global::System.Boolean Equals(global::System.Object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((BillingPlans_Workspace_AvailableSubscriptionProducts_Product)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * Name.GetHashCode();
                if (Description != null)
                {
                    hash ^= 397 * Description.GetHashCode();
                }
                hash ^= 397 * Metadata.GetHashCode();
                if (Features != null)
                {
                    hash ^= 397 * Features.GetHashCode();
                }
                // Prices are folded one by one. Because XOR commutes, the same prices in any order
                // give the same hash, since 397a ^ 397b equals 397b ^ 397a, and an empty list adds
                // nothing.
                foreach (var item in Prices)
                {
                    hash ^= 397 * item.GetHashCode();
                }
                return hash;
            }
        }
    }


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class BillingPlans_Workspace_AvailableSubscriptionProducts_Features_ProductFeatures : global::System.IEquatable<BillingPlans_Workspace_AvailableSubscriptionProducts_Features_ProductFeatures>, IBillingPlans_Workspace_AvailableSubscriptionProducts_Features_ProductFeatures
    {
        /// <summary>
        /// All three lists must be non-null, because GetHashCode enumerates each of them without a
        /// guard.
        /// </summary>
        public BillingPlans_Workspace_AvailableSubscriptionProducts_Features_ProductFeatures(global::System.Collections.Generic.IReadOnlyList<string> highlighted, global::System.Collections.Generic.IReadOnlyList<string> included, global::System.Collections.Generic.IReadOnlyList<string> excluded)
        {
            Highlighted = highlighted;
            Included = included;
            Excluded = excluded;
        }

        public global::System.Collections.Generic.IReadOnlyList<string> Highlighted
        {
            get;
        }

        public global::System.Collections.Generic.IReadOnlyList<string> Included
        {
            get;
        }

        public global::System.Collections.Generic.IReadOnlyList<string> Excluded
        {
            get;
        }

        public virtual global::System.Boolean Equals(BillingPlans_Workspace_AvailableSubscriptionProducts_Features_ProductFeatures? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Each list is matched only against its counterpart, so the same string placed in
            // Included on one side and in Excluded on the other makes the objects unequal.
            return
                StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Highlighted, other.Highlighted) &&
                StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Included, other.Included) &&
                StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Excluded, other.Excluded);
        }

        public override global::System.Boolean Equals(global::System.Object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((BillingPlans_Workspace_AvailableSubscriptionProducts_Features_ProductFeatures)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                // All three lists share one accumulator and multiplier, so the hash depends only
                // on which strings appear, not on which list holds them or where. For example,
                // Highlighted ["A"] with the other two lists empty hashes the same as Included
                // ["A"], while Equals still tells them apart.
                int hash = 5;
                foreach (string item in Highlighted)
                {
                    hash ^= 397 * item.GetHashCode();
                }
                foreach (string item in Included)
                {
                    hash ^= 397 * item.GetHashCode();
                }
                foreach (string item in Excluded)
                {
                    hash ^= 397 * item.GetHashCode();
                }
                return hash;
            }
        }
    }


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class BillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Price : global::System.IEquatable<BillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Price>, IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Price
    {
        /// <summary>
        /// Recurring is the only nullable member; a null Recurring takes the both-null branch in
        /// Equals and is skipped in GetHashCode.
        /// </summary>
        public BillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Price(string id, string currency, IBillingMemberships_Me_WorkspaceUsers_Price_Amount amount, IBillingMemberships_Me_WorkspaceUsers_Price_Recurring? recurring, IBillingMemberships_Me_WorkspaceUsers_Price_Product product)
        {
            Id = id;
            Currency = currency;
            Amount = amount;
            Recurring = recurring;
            Product = product;
        }

        public string Id
        {
            get;
        }

        public string Currency
        {
            get;
        }

        public IBillingMemberships_Me_WorkspaceUsers_Price_Amount Amount
        {
            get;
        }

        public IBillingMemberships_Me_WorkspaceUsers_Price_Recurring? Recurring
        {
            get;
        }

        public IBillingMemberships_Me_WorkspaceUsers_Price_Product Product
        {
            get;
        }

        public virtual global::System.Boolean Equals(BillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Price? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Amount and Product are compared through the Equals of the runtime type behind each
            // interface. Recurring matches when both sides are null, or when this side's Recurring
            // equals the other's.
            return
                Id.Equals(other.Id) &&
                Currency.Equals(other.Currency) &&
                Amount.Equals(other.Amount) &&
                (Recurring == null && other.Recurring == null ||
                    Recurring != null &&
                    Recurring.Equals(other.Recurring)) &&
                Product.Equals(other.Product);
        }

        public override global::System.Boolean Equals(global::System.Object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((BillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Price)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                // Uses the same 5-seeded XOR of 397 multiples as the other types. A null Recurring
                // leaves the hash unchanged, matching Equals treating two nulls as equal.
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * Currency.GetHashCode();
                hash ^= 397 * Amount.GetHashCode();
                if (Recurring != null)
                {
                    hash ^= 397 * Recurring.GetHashCode();
                }
                hash ^= 397 * Product.GetHashCode();
                return hash;
            }
        }
    }
}
