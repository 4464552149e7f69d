/*
 * Represents the input for a price change. It has two required fields, a workspace-user Guid and a
 * price id, plus an optional discount code and proration date. Every setter records that it ran,
 * and IChangePriceIntentInfo exposes those flags so a serializer can leave out omitted fields.
 * Equality and hashing use only the four values. The required fields are compared directly; the
 * optional ones match when both are absent or when the values are equal.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using StrawberryShake;
using Ixdalor.GraphQL;
using Ixdalor.GraphQL.State;

#nullable enable
#pragma warning disable CS8618
#pragma warning disable CS8602
#pragma warning disable CS8604
#pragma warning disable CS8625


namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class ChangePriceIntent : global::Ixdalor.GraphQL.State.IChangePriceIntentInfo
        , global::System.IEquatable<global::Ixdalor.GraphQL.ChangePriceIntent>
    {
        /// <summary>
        /// Guid is a value type and can never hold null, so the paired flag is the only record of
        /// whether WorkspaceUserId was assigned.
        /// </summary>
        private global::System.Guid _value_workspaceUserId;
        private bool _set_workspaceUserId;
        /// <summary>
        /// PriceId is declared non-nullable but holds null until it is assigned.
        /// </summary>
        private string _value_priceId;
        private bool _set_priceId;
        private string _value_discountCode;
        private bool _set_discountCode;
        /// <summary>
        /// A nullable DateTimeOffset that stays null when no proration date is given.
        /// </summary>
        private global::System.DateTimeOffset? _value_prorationDate;
        private bool _set_prorationDate;

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact runtime type must match; a derived instance is never equal.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((ChangePriceIntent)obj);
        }

        public virtual bool Equals(global::Ixdalor.GraphQL.ChangePriceIntent other)
        {
            if (other is null)
            {
                return false;
            }

            if (Object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
               return false;
            }

            // WorkspaceUserId is compared by Guid value, and PriceId and DiscountCode by ordinal
            // string equality. ProrationDate uses DateTimeOffset equality, which compares
            // instants. For example, 10:00 +02:00 equals 08:00 +00:00. A date present on only one
            // side makes the objects unequal.
            if (WorkspaceUserId.Equals(other.WorkspaceUserId) 
                && PriceId.Equals(other.PriceId) 
                && ((DiscountCode is null && other.DiscountCode is null) || (DiscountCode is not null && DiscountCode.Equals(other.DiscountCode))) 
                && ((!ProrationDate.HasValue && !other.ProrationDate.HasValue) || (ProrationDate.HasValue && ProrationDate.Equals(other.ProrationDate))))
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // The hash starts at 5. The two required fields always XOR in 397 times their hashes,
            // and the optional fields do so only when present.
            int hashCode = 5;
            unchecked
            {
                hashCode ^= (397 * WorkspaceUserId.GetHashCode());
                hashCode ^= (397 * PriceId.GetHashCode());
                if (DiscountCode is not null)
                {
                    hashCode ^= (397 * DiscountCode.GetHashCode());
                }
                if (ProrationDate.HasValue)
                {
                    hashCode ^= (397 * ProrationDate.GetHashCode());
                }
            }

            return hashCode;            
        }

        public global::System.Guid WorkspaceUserId 
        { 
            get
            {
                return _value_workspaceUserId;
            }
            set
            {
                // The flag is set before the value is stored and stays true from then on.
                _set_workspaceUserId = true;
                _value_workspaceUserId = value;
            }
        }

        /// <summary>
        /// Exposed only through the interface, for serializers deciding whether to send
        /// workspaceUserId.
        /// </summary>
        bool global::Ixdalor.GraphQL.State.IChangePriceIntentInfo.IsWorkspaceUserIdSet => _set_workspaceUserId;

        public string PriceId 
        { 
            get
            {
                return _value_priceId;
            }
            set
            {
                // Assigning any string, including null, marks PriceId as set.
                _set_priceId = true;
                _value_priceId = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IChangePriceIntentInfo.IsPriceIdSet => _set_priceId;

        public string? DiscountCode 
        { 
            get
            {
                return _value_discountCode;
            }
            set
            {
                _set_discountCode = true;
                // An explicit null discount code still sets the flag, so it can be sent as null.
                _value_discountCode = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IChangePriceIntentInfo.IsDiscountCodeSet => _set_discountCode;

        public global::System.DateTimeOffset? ProrationDate 
        { 
            get
            {
                return _value_prorationDate;
            }
            set
            {
                // Assigning null sets the flag just as a real date does.
                _set_prorationDate = true;
                _value_prorationDate = value;
            }
        }

        /// <summary>
        /// True once ProrationDate has been assigned, even to null.
        /// </summary>
        bool global::Ixdalor.GraphQL.State.IChangePriceIntentInfo.IsProrationDateSet => _set_prorationDate;

    }
}
