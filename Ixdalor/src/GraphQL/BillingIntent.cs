/*
 * Models the BillingIntent input, which contains three optional nested intents: purchasing
 * licenses, releasing licenses, and changing price. Each property records in a paired flag that it
 * was assigned. BillingIntentInputValueFormatter reads those flags through IBillingIntentInfo to
 * decide which keys to emit. Equality and hashing call the nested intents' own Equals and
 * GetHashCode, which in these files compare field values. Two separately built BillingIntents with
 * equal nested contents therefore compare equal.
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
    public class BillingIntent : global::Ixdalor.GraphQL.State.IBillingIntentInfo
        , global::System.IEquatable<global::Ixdalor.GraphQL.BillingIntent>
    {
        /// <summary>
        /// The reference-typed values start null. Only the paired flag tells an untouched field
        /// apart from one explicitly set to null.
        /// </summary>
        private global::Ixdalor.GraphQL.PurchaseLicensesIntent _value_purchaseLicenses;
        private bool _set_purchaseLicenses;
        private global::Ixdalor.GraphQL.ReleaseLicensesIntent _value_releaseLicenses;
        private bool _set_releaseLicenses;
        private global::Ixdalor.GraphQL.ChangePriceIntent _value_changePrice;
        private bool _set_changePrice;

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            // The same reference is equal without comparing any fields.
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact runtime type must match; a subclass instance is never equal to this one.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((BillingIntent)obj);
        }

        public virtual bool Equals(global::Ixdalor.GraphQL.BillingIntent other)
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

            // Each nested pair matches when both sides are null, or when the left side is non-null
            // and its Equals accepts the right side. For example, this.PurchaseLicenses null and
            // other.PurchaseLicenses set fails both branches, so the result is false.
            if (((PurchaseLicenses is null && other.PurchaseLicenses is null) || (PurchaseLicenses is not null && PurchaseLicenses.Equals(other.PurchaseLicenses))) 
                && ((ReleaseLicenses is null && other.ReleaseLicenses is null) || (ReleaseLicenses is not null && ReleaseLicenses.Equals(other.ReleaseLicenses))) 
                && ((ChangePrice is null && other.ChangePrice is null) || (ChangePrice is not null && ChangePrice.Equals(other.ChangePrice))))
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // The hash starts at 5, and each non-null nested intent XORs in 397 times its own
            // hash. Because the nested hashes are value-based, equal BillingIntents get equal
            // hashes. With all three fields null the result is 5.
            int hashCode = 5;
            unchecked
            {
                if (PurchaseLicenses is not null)
                {
                    hashCode ^= (397 * PurchaseLicenses.GetHashCode());
                }
                if (ReleaseLicenses is not null)
                {
                    hashCode ^= (397 * ReleaseLicenses.GetHashCode());
                }
                if (ChangePrice is not null)
                {
                    hashCode ^= (397 * ChangePrice.GetHashCode());
                }
            }

            return hashCode;            
        }

        public global::Ixdalor.GraphQL.PurchaseLicensesIntent? PurchaseLicenses 
        { 
            get
            {
                return _value_purchaseLicenses;
            }
            set
            {
                // The flag is set before the value is stored, and it is set even for null.
                _set_purchaseLicenses = true;
                _value_purchaseLicenses = value;
            }
        }

        /// <summary>
        /// Explicit implementation keeps the flag off the public surface; the formatter reads it
        /// through the interface.
        /// </summary>
        bool global::Ixdalor.GraphQL.State.IBillingIntentInfo.IsPurchaseLicensesSet => _set_purchaseLicenses;

        public global::Ixdalor.GraphQL.ReleaseLicensesIntent? ReleaseLicenses 
        { 
            get
            {
                return _value_releaseLicenses;
            }
            set
            {
                _set_releaseLicenses = true;
                _value_releaseLicenses = value;
            }
        }

        /// <summary>
        /// True once ReleaseLicenses has been assigned, whatever the value.
        /// </summary>
        bool global::Ixdalor.GraphQL.State.IBillingIntentInfo.IsReleaseLicensesSet => _set_releaseLicenses;

        public global::Ixdalor.GraphQL.ChangePriceIntent? ChangePrice 
        { 
            get
            {
                return _value_changePrice;
            }
            set
            {
                _set_changePrice = true;
                _value_changePrice = value;
            }
        }

        /// <summary>
        /// True once ChangePrice has been assigned, whatever the value.
        /// </summary>
        bool global::Ixdalor.GraphQL.State.IBillingIntentInfo.IsChangePriceSet => _set_changePrice;

    }
}
