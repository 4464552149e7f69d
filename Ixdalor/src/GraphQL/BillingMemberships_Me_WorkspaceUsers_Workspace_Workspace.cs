/*
 * Holds one workspace record as an immutable value: the constructor copies eight values into
 * get-only properties, and nothing changes them afterwards. Equality is by value, so two
 * separately built instances with the same fields compare equal and hash alike, which lets them
 * serve as dictionary keys or be deduplicated. Equals(object) funnels into the typed Equals, and
 * GetHashCode covers the same fields, adding nothing for a null LogoUrl or Subdomain.
 */
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class BillingMemberships_Me_WorkspaceUsers_Workspace_Workspace : global::System.IEquatable<BillingMemberships_Me_WorkspaceUsers_Workspace_Workspace>, IBillingMemberships_Me_WorkspaceUsers_Workspace_Workspace
    {
        /// <summary>
        /// Stores the arguments as given, with no validation; only LogoUrl and Subdomain get null
        /// checks in Equals and GetHashCode.
        /// </summary>
        public BillingMemberships_Me_WorkspaceUsers_Workspace_Workspace(global::System.Guid id, string displayName, bool isEnterprise, bool isPurchaseOrder, global::System.Guid ownerId, global::System.String? logoUrl, int memberCount, global::System.String? subdomain)
        {
            Id = id;
            DisplayName = displayName;
            IsEnterprise = isEnterprise;
            IsPurchaseOrder = isPurchaseOrder;
            OwnerId = ownerId;
            LogoUrl = logoUrl;
            MemberCount = memberCount;
            Subdomain = subdomain;
        }

        public global::System.Guid Id
        {
            get;
        }

        public string DisplayName
        {
            get;
        }

        public bool IsEnterprise
        {
            get;
        }

        public bool IsPurchaseOrder
        {
            get;
        }

        public global::System.Guid OwnerId
        {
            get;
        }

        public global::System.String? LogoUrl
        {
            get;
        }

        public int MemberCount
        {
            get;
        }

        public global::System.String? Subdomain
        {
            get;
        }

        public virtual global::System.Boolean Equals(BillingMemberships_Me_WorkspaceUsers_Workspace_Workspace? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Requires the identical runtime type, so an instance of a derived class never equals
            // one of this class even when every field matches.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // The nullable strings match when both are null; if only this side is null the check
            // fails, and if only the other is null string Equals returns false. The booleans and
            // MemberCount go through Object.Equals, which compares the boxed values.
            return
                Id.Equals(other.Id) &&
                DisplayName.Equals(other.DisplayName) &&
                global::System.Object.Equals(IsEnterprise, other.IsEnterprise) &&
                global::System.Object.Equals(IsPurchaseOrder, other.IsPurchaseOrder) &&
                OwnerId.Equals(other.OwnerId) &&
                (LogoUrl == null && other.LogoUrl == null ||
                    LogoUrl != null &&
                    LogoUrl.Equals(other.LogoUrl)) &&
                global::System.Object.Equals(MemberCount, other.MemberCount) &&
                (Subdomain == null && other.Subdomain == null ||
                    Subdomain != null &&
                    Subdomain.Equals(other.Subdomain));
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

            return Equals((BillingMemberships_Me_WorkspaceUsers_Workspace_Workspace)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            // Unchecked lets 397 times a large hash wrap around instead of throwing when overflow
            // checking is on.
            unchecked
            {
                // Each member XORs 397 times its hash onto a seed of 5, and XOR ignores order. For
                // example, IsEnterprise true hashes to 1 and adds 397, false hashes to 0 and
                // leaves the value unchanged, and MemberCount 3 adds 1191.
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * DisplayName.GetHashCode();
                hash ^= 397 * IsEnterprise.GetHashCode();
                hash ^= 397 * IsPurchaseOrder.GetHashCode();
                hash ^= 397 * OwnerId.GetHashCode();
                // Skipping a null LogoUrl matches Equals treating two nulls as equal, so equal
                // objects still hash the same.
                if (LogoUrl != null)
                {
                    hash ^= 397 * LogoUrl.GetHashCode();
                }
                hash ^= 397 * MemberCount.GetHashCode();
                if (Subdomain != null)
                {
                    hash ^= 397 * Subdomain.GetHashCode();
                }
                return hash;
            }
        }
    }
}
