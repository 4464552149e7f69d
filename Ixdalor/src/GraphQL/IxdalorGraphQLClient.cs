/*
 * Holds immutable result objects for billing and license GraphQL operations read through the
 * StrawberryShake client: a card setup session, saved card details, a license price change and a
 * license purchase. Each class takes every value through its constructor, exposes them as get-only
 * properties and never changes them afterwards. Equality is by value: two objects match only when
 * their runtime types are identical and every field compares equal. Hash codes start from 5 and
 * XOR in 397 times each field's hash. The classes are linked only through their interfaces: the
 * price-change result holds a list of items typed as IChangeLicensePrice_Licenses_ChangePrice,
 * which the license pool class below implements.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Ixdalor.GraphQL;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport.Http;
using JsonDocument = System.Text.Json.JsonDocument;

#nullable enable annotations
#nullable disable warnings

#pragma warning disable

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Implements both the session-specific interface and the wider
    /// ICreateCardSetupSession_Billing_CreateCardSetupSession, so one instance can be returned
    /// wherever either type is expected.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class CreateCardSetupSession_Billing_CreateCardSetupSession_CardSetupSession
        : global::System.IEquatable<CreateCardSetupSession_Billing_CreateCardSetupSession_CardSetupSession>, ICreateCardSetupSession_Billing_CreateCardSetupSession_CardSetupSession, ICreateCardSetupSession_Billing_CreateCardSetupSession
    {
        /// <summary>
        /// Stores the arguments unchanged, with no validation, so whatever the caller passes is
        /// what Equals and GetHashCode later read.
        /// </summary>
        public CreateCardSetupSession_Billing_CreateCardSetupSession_CardSetupSession(string url, string sessionId, global::System.DateTimeOffset expiresAt)
        {
            Url = url;
            SessionId = sessionId;
            ExpiresAt = expiresAt;
        }

        public string Url { get; }

        public string SessionId { get; }

        /// <summary>
        /// DateTimeOffset equality compares the UTC instant, so two expiry values written with
        /// different offsets for the same moment count as equal here.
        /// </summary>
        public global::System.DateTimeOffset ExpiresAt { get; }

        public virtual global::System.Boolean Equals(CreateCardSetupSession_Billing_CreateCardSetupSession_CardSetupSession? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Requires an exact runtime type match, so a subclass instance never equals a base
            // instance even when all fields agree, which keeps Equals symmetric.
            if (!Equals(other.GetType(), GetType())) return false;

            return
                Url.Equals(other.Url) &&
                SessionId.Equals(other.SessionId) &&
                ExpiresAt.Equals(other.ExpiresAt);
        }

        /// <summary>
        /// Runs the same null, identity and type checks and then defers to the typed overload, so
        /// both Equals paths always give the same answer.
        /// </summary>
        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (!Equals(obj.GetType(), GetType()))
            {
                return false;
            }

            return Equals((CreateCardSetupSession_Billing_CreateCardSetupSession_CardSetupSession)obj);
        }

        public override int GetHashCode()
        {
            // Multiplying a large hash by 397 can overflow; unchecked makes it wrap silently
            // instead of throwing in a checked build.
            unchecked
            {
                // Each field's hash is multiplied by 397 and XORed into a seed of 5, so objects
                // that are equal under Equals always produce the same value.
                var hash = 5;
                hash ^= 397 * Url.GetHashCode();
                hash ^= 397 * SessionId.GetHashCode();
                hash ^= 397 * ExpiresAt.GetHashCode();
                return hash;
            }
        }
    }

    /// <summary>
    /// Describes a saved card, and also implements
    /// ICompleteCardSetup_Billing_CompleteCardSetup_Card so it can fill that wider card slot.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class CompleteCardSetup_Billing_CompleteCardSetup_Card_CardDetails
        : global::System.IEquatable<CompleteCardSetup_Billing_CompleteCardSetup_Card_CardDetails>, ICompleteCardSetup_Billing_CompleteCardSetup_Card_CardDetails, ICompleteCardSetup_Billing_CompleteCardSetup_Card
    {
        public CompleteCardSetup_Billing_CompleteCardSetup_Card_CardDetails(string brand, string last4, int expMonth, int expYear)
        {
            Brand = brand;
            Last4 = last4;
            ExpMonth = expMonth;
            ExpYear = expYear;
        }

        public string Brand { get; }

        public string Last4 { get; }

        public int ExpMonth { get; }

        public int ExpYear { get; }

        /// <summary>
        /// ExpMonth and ExpYear are passed to Object.Equals, which boxes both ints and compares
        /// them by value, so the outcome is the same as using ==.
        /// </summary>
        public virtual global::System.Boolean Equals(CompleteCardSetup_Billing_CompleteCardSetup_Card_CardDetails? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (!Equals(other.GetType(), GetType())) return false;

            return
                Brand.Equals(other.Brand) &&
                Last4.Equals(other.Last4) &&
                global::System.Object.Equals(ExpMonth, other.ExpMonth) &&
                global::System.Object.Equals(ExpYear, other.ExpYear);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (!Equals(obj.GetType(), GetType()))
            {
                return false;
            }

            return Equals((CompleteCardSetup_Billing_CompleteCardSetup_Card_CardDetails)obj);
        }

        /// <summary>
        /// An int's hash is the int itself, so for example ExpMonth 4 contributes 397 * 4 = 1588 to
        /// the XOR chain.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 5;
                hash ^= 397 * Brand.GetHashCode();
                hash ^= 397 * Last4.GetHashCode();
                hash ^= 397 * ExpMonth.GetHashCode();
                hash ^= 397 * ExpYear.GetHashCode();
                return hash;
            }
        }
    }

    /// <summary>
    /// Wraps the list of price-change results, and equality depends on the list's contents rather
    /// than on whether both objects hold the same list instance.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class ChangeLicensePrice_Licenses_LicenseMutations
        : global::System.IEquatable<ChangeLicensePrice_Licenses_LicenseMutations>, IChangeLicensePrice_Licenses_LicenseMutations, IChangeLicensePrice_Licenses
    {
        /// <summary>
        /// Keeps the caller's list reference as it is, so the caller must not change that list
        /// afterwards, or equality and hashing will see the change.
        /// </summary>
        public ChangeLicensePrice_Licenses_LicenseMutations(global::System.Collections.Generic.IReadOnlyList<IChangeLicensePrice_Licenses_ChangePrice> changePrice)
        {
            ChangePrice = changePrice;
        }

        public global::System.Collections.Generic.IReadOnlyList<IChangeLicensePrice_Licenses_ChangePrice> ChangePrice { get; }

        public virtual global::System.Boolean Equals(ChangeLicensePrice_Licenses_LicenseMutations? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (!Equals(other.GetType(), GetType())) return false;

            // Delegates to StrawberryShake's sequence comparison, so two results with separately
            // built lists can still compare equal.
            return
                global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(ChangePrice, other.ChangePrice);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (!Equals(obj.GetType(), GetType()))
            {
                return false;
            }

            return Equals((ChangeLicensePrice_Licenses_LicenseMutations)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // An empty list leaves the hash at 5, and because XOR is order-independent, the
                // same items in a different order give the same hash.
                var hash = 5;
                foreach (var item in ChangePrice)
                {
                    hash ^= 397 * item.GetHashCode();
                }
                return hash;
            }
        }
    }

    /// <summary>
    /// One element of the ChangePrice list above; its four counts come back exactly as received,
    /// with no relation between them enforced here.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class ChangeLicensePrice_Licenses_ChangePrice_LicensePool
        : global::System.IEquatable<ChangeLicensePrice_Licenses_ChangePrice_LicensePool>, IChangeLicensePrice_Licenses_ChangePrice_LicensePool, IChangeLicensePrice_Licenses_ChangePrice
    {
        /// <summary>
        /// Takes the four counts without range or consistency checks, so negative values or counts
        /// that do not add up are stored as they are.
        /// </summary>
        public ChangeLicensePrice_Licenses_ChangePrice_LicensePool(int quantity, int assigned, int invited, int unassigned)
        {
            Quantity = quantity;
            Assigned = assigned;
            Invited = invited;
            Unassigned = unassigned;
        }

        public int Quantity { get; }

        public int Assigned { get; }

        public int Invited { get; }

        public int Unassigned { get; }

        public virtual global::System.Boolean Equals(ChangeLicensePrice_Licenses_ChangePrice_LicensePool? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (!Equals(other.GetType(), GetType())) return false;

            // Every count must match for equality; a single differing count, such as Invited 0
            // against 1, makes the objects unequal.
            return
                global::System.Object.Equals(Quantity, other.Quantity) &&
                global::System.Object.Equals(Assigned, other.Assigned) &&
                global::System.Object.Equals(Invited, other.Invited) &&
                global::System.Object.Equals(Unassigned, other.Unassigned);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (!Equals(obj.GetType(), GetType()))
            {
                return false;
            }

            return Equals((ChangeLicensePrice_Licenses_ChangePrice_LicensePool)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Worked example: Quantity 3 gives 5 ^ 1191 = 1186, Assigned 1 gives 1186 ^ 397 =
                // 1327, and Invited 0 and Unassigned 0 each XOR in 0, leaving 1327.
                var hash = 5;
                hash ^= 397 * Quantity.GetHashCode();
                hash ^= 397 * Assigned.GetHashCode();
                hash ^= 397 * Invited.GetHashCode();
                hash ^= 397 * Unassigned.GetHashCode();
                return hash;
            }
        }
    }

    /// <summary>
    /// Has the same shape as the price-change pool, but it is a separate type, so the exact type
    /// check in Equals keeps it from ever equaling a ChangeLicensePrice pool with identical counts.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class PurchaseLicenses_Licenses_Purchase_LicensePool
        : global::System.IEquatable<PurchaseLicenses_Licenses_Purchase_LicensePool>, IPurchaseLicenses_Licenses_Purchase_LicensePool, IPurchaseLicenses_Licenses_Purchase
    {
        /// <summary>
        /// Stores the pool counts returned after a purchase, unvalidated, the same way the
        /// price-change pool does.
        /// </summary>
        public PurchaseLicenses_Licenses_Purchase_LicensePool(int quantity, int assigned, int invited, int unassigned)
        {
            Quantity = quantity;
            Assigned = assigned;
            Invited = invited;
            Unassigned = unassigned;
        }

        public int Quantity { get; }

        public int Assigned { get; }

        public int Invited { get; }

        public int Unassigned { get; }

        public virtual global::System.Boolean Equals(PurchaseLicenses_Licenses_Purchase_LicensePool? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // This exact-type check is what separates purchase pools from price-change pools, even
            // though their fields line up one for one.
            if (!Equals(other.GetType(), GetType())) return false;

            return
                global::System.Object.Equals(Quantity, other.Quantity) &&
                global::System.Object.Equals(Assigned, other.Assigned) &&
                global::System.Object.Equals(Invited, other.Invited) &&
                global::System.Object.Equals(Unassigned, other.Unassigned);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (!Equals(obj.GetType(), GetType()))
            {
                return false;
            }

            // The cast cannot fail because the runtime type was matched just above.
            return Equals((PurchaseLicenses_Licenses_Purchase_LicensePool)obj);
        }

        public override int GetHashCode()
        {
            // Uses the same seed and multiplier as the other pool, so equal counts give equal
            // hashes across both types, even though Equals still returns false between them.
            unchecked
            {
                var hash = 5;
                hash ^= 397 * Quantity.GetHashCode();
                hash ^= 397 * Assigned.GetHashCode();
                hash ^= 397 * Invited.GetHashCode();
                hash ^= 397 * Unassigned.GetHashCode();
                return hash;
            }
        }
    }
}
