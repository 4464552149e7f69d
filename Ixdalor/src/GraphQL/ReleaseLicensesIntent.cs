/*
 * Holds the fields of the ReleaseLicensesIntent input: a price id, a quantity, an optional
 * proration date, and an optional TakingBack Guid. Each setter sets a flag, and
 * IReleaseLicensesIntentInfo exposes those flags to ReleaseLicensesIntentInputValueFormatter,
 * which sends only the assigned fields. Equals and GetHashCode use just the four values.
 * BillingIntent relies on them when it compares or hashes its ReleaseLicenses field.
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
    public class ReleaseLicensesIntent : global::Ixdalor.GraphQL.State.IReleaseLicensesIntentInfo
        , global::System.IEquatable<global::Ixdalor.GraphQL.ReleaseLicensesIntent>
    {
        /// <summary>
        /// PriceId is declared non-nullable but holds null until it is assigned.
        /// </summary>
        private string _value_priceId;
        private bool _set_priceId;
        
        /// <summary>
        /// Quantity defaults to 0 with its flag false, so the flag, not the number, tells whether
        /// Quantity was given.
        /// </summary>
        private int _value_quantity;
        private bool _set_quantity;
        private global::System.DateTimeOffset? _value_prorationDate;
        private bool _set_prorationDate;
        /// <summary>
        /// A nullable Guid; null means no TakingBack value, and the flag tells whether that null
        /// was assigned.
        /// </summary>
        private global::System.Guid? _value_takingBack;
        private bool _set_takingBack;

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

            // The exact runtime type must match; derived instances never compare equal.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((ReleaseLicensesIntent)obj);
        }

        public virtual bool Equals(global::Ixdalor.GraphQL.ReleaseLicensesIntent other)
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

            // PriceId uses ordinal string equality and Quantity integer equality. Each optional
            // field matches when both sides lack a value or when the values are equal. For
            // example, TakingBack null on one side and set on the other gives false.
            if (PriceId.Equals(other.PriceId) 
                && Quantity.Equals(other.Quantity) 
                && ((!ProrationDate.HasValue && !other.ProrationDate.HasValue) || (ProrationDate.HasValue && ProrationDate.Equals(other.ProrationDate))) 
                && ((!TakingBack.HasValue && !other.TakingBack.HasValue) || (TakingBack.HasValue && TakingBack.Equals(other.TakingBack))))
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // The hash starts at 5. PriceId and Quantity always XOR in 397 times their hashes,
            // while ProrationDate and TakingBack do so only when present. With Quantity 1 and no
            // optional values, Quantity adds 397.
            int hashCode = 5;
            unchecked
            {
                hashCode ^= (397 * PriceId.GetHashCode());
                hashCode ^= (397 * Quantity.GetHashCode());
                if (ProrationDate.HasValue)
                {
                    hashCode ^= (397 * ProrationDate.GetHashCode());
                }
                if (TakingBack.HasValue)
                {
                    hashCode ^= (397 * TakingBack.GetHashCode());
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
                // Sets the flag even for a null value, which the formatter then rejects.
                _set_priceId = true;
                _value_priceId = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IReleaseLicensesIntentInfo.IsPriceIdSet => _set_priceId;

        public int Quantity 
        { 
            get
            {
                return _value_quantity;
            }
            set
            {
                // Assigning 0 sets the flag, so 0 is sent explicitly.
                _set_quantity = true;
                _value_quantity = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IReleaseLicensesIntentInfo.IsQuantitySet => _set_quantity;

        public global::System.DateTimeOffset? ProrationDate 
        { 
            get
            {
                return _value_prorationDate;
            }
            set
            {
                _set_prorationDate = true;
                // Assigning null marks ProrationDate as set, so it goes out as an explicit null.
                _value_prorationDate = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IReleaseLicensesIntentInfo.IsProrationDateSet => _set_prorationDate;

        public global::System.Guid? TakingBack 
        { 
            get
            {
                return _value_takingBack;
            }
            set
            {
                // Assigning null marks TakingBack as set, so it goes out as an explicit null.
                _set_takingBack = true;
                _value_takingBack = value;
            }
        }

        /// <summary>
        /// The formatter includes "takingBack" only when this flag is true.
        /// </summary>
        bool global::Ixdalor.GraphQL.State.IReleaseLicensesIntentInfo.IsTakingBackSet => _set_takingBack;

    }
}
