/*
 * Holds the fields of the PurchaseLicensesIntent input: a price id, a quantity, and an optional
 * discount code and proration date. Each setter records that its field was assigned.
 * PurchaseLicensesIntentInputValueFormatter reads those flags through IPurchaseLicensesIntentInfo,
 * sends only the assigned fields, and rejects an assigned null PriceId. Equality and hashing
 * compare the four values and ignore the flags. A nested intent of this type is compared and
 * hashed by BillingIntent through these members.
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
    public class PurchaseLicensesIntent : global::Ixdalor.GraphQL.State.IPurchaseLicensesIntentInfo
        , global::System.IEquatable<global::Ixdalor.GraphQL.PurchaseLicensesIntent>
    {
        /// <summary>
        /// PriceId is declared non-nullable but stays null until it is assigned.
        /// </summary>
        private string _value_priceId;
        private bool _set_priceId;
        
        /// <summary>
        /// Quantity starts at 0 with its flag false. The formatter uses the flag, not the 0, to
        /// decide whether to send it.
        /// </summary>
        private int _value_quantity;
        private bool _set_quantity;
        private string _value_discountCode;
        private bool _set_discountCode;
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

            // The exact runtime type must match, so subclasses never compare equal.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((PurchaseLicensesIntent)obj);
        }

        public virtual bool Equals(global::Ixdalor.GraphQL.PurchaseLicensesIntent other)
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

            // For example, two intents with the same PriceId, Quantity 3 on both sides, both
            // DiscountCodes null, and ProrationDates at the same instant are equal. Changing
            // Quantity to 4 on one side makes them unequal.
            if (PriceId.Equals(other.PriceId) 
                && Quantity.Equals(other.Quantity) 
                && ((DiscountCode is null && other.DiscountCode is null) || (DiscountCode is not null && DiscountCode.Equals(other.DiscountCode))) 
                && ((!ProrationDate.HasValue && !other.ProrationDate.HasValue) || (ProrationDate.HasValue && ProrationDate.Equals(other.ProrationDate))))
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // The hash starts at 5, and each field present XORs in 397 times its hash. An int's
            // hash is its own value, so Quantity 2 contributes 397 × 2 = 794.
            int hashCode = 5;
            unchecked
            {
                hashCode ^= (397 * PriceId.GetHashCode());
                hashCode ^= (397 * Quantity.GetHashCode());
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

        public string PriceId 
        { 
            get
            {
                return _value_priceId;
            }
            set
            {
                // Marks PriceId as assigned even when the value is null; that null is then
                // rejected at format time.
                _set_priceId = true;
                _value_priceId = value;
            }
        }

        /// <summary>
        /// The formatter includes "priceId" only when this flag is true.
        /// </summary>
        bool global::Ixdalor.GraphQL.State.IPurchaseLicensesIntentInfo.IsPriceIdSet => _set_priceId;

        public int Quantity 
        { 
            get
            {
                return _value_quantity;
            }
            set
            {
                // An explicit 0 still sets the flag, so 0 is sent, whereas an untouched Quantity
                // is omitted.
                _set_quantity = true;
                _value_quantity = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IPurchaseLicensesIntentInfo.IsQuantitySet => _set_quantity;

        public string? DiscountCode 
        { 
            get
            {
                return _value_discountCode;
            }
            set
            {
                _set_discountCode = true;
                // The flag is set even for null, so an explicit null discount code is sent.
                _value_discountCode = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IPurchaseLicensesIntentInfo.IsDiscountCodeSet => _set_discountCode;

        public global::System.DateTimeOffset? ProrationDate 
        { 
            get
            {
                return _value_prorationDate;
            }
            set
            {
                _set_prorationDate = true;
                // Assigning null still marks the date as set.
                _value_prorationDate = value;
            }
        }

        /// <summary>
        /// True once ProrationDate has been assigned.
        /// </summary>
        bool global::Ixdalor.GraphQL.State.IPurchaseLicensesIntentInfo.IsProrationDateSet => _set_prorationDate;

    }
}
