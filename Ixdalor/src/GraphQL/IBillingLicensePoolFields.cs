using System.Linq;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Counts for one licence pool, tied to a single price.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingLicensePoolFields
    {
        /// <summary>
        /// Live Stripe price quantity — denormalized source of truth.
        ///
        /// === DEPRECATED ===
        ///
        /// The pool's quantity is derivable from `priceId` + the
        /// subscription the price belongs to:
        ///
        ///   SELECT id, quantity FROM subscription_items
        ///   WHERE subscription_id = :subscriptionId
        ///     AND price_id = :priceId
        ///
        /// This field is retained as a cache (still populated on
        /// every webhook / reconciler tick) so the existing web
        /// admin panel doesn&apos;t break during the rollout. New clients
        /// should read `quantity` from the join above.
        ///
        /// Will be removed in mobile-v2 once all clients have
        /// migrated to the additive-pool model.
        /// </summary>
        global::System.Int32 Quantity { get; }

        /// <summary>
        /// Count of distinct workspace_users with status=ACCEPTED
        /// who serve against THIS pool. Computed from
        /// `WorkspaceUser.assigned_price_id = priceId` joined with
        /// `status=ACCEPTED` — no `role=MEMBER` filter, so the
        /// value matches what the web admin panel sums over all
        /// statuses.
        /// </summary>
        global::System.Int32 Assigned { get; }

        /// <summary>
        /// Count of distinct workspace_users with status=PENDING
        /// (email invite outstanding, no user_id attached yet)
        /// whose `pending_price_id` matches this pool.
        /// </summary>
        global::System.Int32 Invited { get; }

        /// <summary>
        /// Pool room remaining = quantity - assigned - invited
        /// (clamped at 0). Free seat in this pool that&apos;ll be billed
        /// at the grid price on next subscription push.
        /// </summary>
        global::System.Int32 Unassigned { get; }

        /// <summary>
        /// Tier-auto-growth cap if the [pool] was granted by
        /// auto-growth. null for the base pool and any standard
        /// custom-domain pool.
        /// </summary>
        global::System.Int32? Cap { get; }

        /// <summary>
        /// Price identifies the pool that the counts above belong to.
        /// </summary>
        Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price Price { get; }
    }
}
