using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport.Http;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class UnassignLicense_Licenses_Unassign_LicensePool
        : global::System.IEquatable<UnassignLicense_Licenses_Unassign_LicensePool>
        , IUnassignLicense_Licenses_Unassign_LicensePool
        , IUnassignLicense_Licenses_Unassign
    {
        public UnassignLicense_Licenses_Unassign_LicensePool(
            int quantity,
            int assigned,
            int invited,
            int unassigned)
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

        public virtual global::System.Boolean Equals(UnassignLicense_Licenses_Unassign_LicensePool? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return Equals(Quantity, other.Quantity)
                && Equals(Assigned, other.Assigned)
                && Equals(Invited, other.Invited)
                && Equals(Unassigned, other.Unassigned);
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

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((UnassignLicense_Licenses_Unassign_LicensePool)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= (397 * Quantity.GetHashCode());
                hashCode ^= (397 * Assigned.GetHashCode());
                hashCode ^= (397 * Invited.GetHashCode());
                hashCode ^= (397 * Unassigned.GetHashCode());
                return hashCode;
            }
        }
    }
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class ReleaseLicenses_Licenses_Release_LicensePool
        : global::System.IEquatable<ReleaseLicenses_Licenses_Release_LicensePool>
        , IReleaseLicenses_Licenses_Release_LicensePool
        , IReleaseLicenses_Licenses_Release
    {
        public ReleaseLicenses_Licenses_Release_LicensePool(
            int quantity,
            int assigned,
            int invited,
            int unassigned)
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

        public virtual global::System.Boolean Equals(ReleaseLicenses_Licenses_Release_LicensePool? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return Equals(Quantity, other.Quantity)
                && Equals(Assigned, other.Assigned)
                && Equals(Invited, other.Invited)
                && Equals(Unassigned, other.Unassigned);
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

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((ReleaseLicenses_Licenses_Release_LicensePool)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= (397 * Quantity.GetHashCode());
                hashCode ^= (397 * Assigned.GetHashCode());
                hashCode ^= (397 * Invited.GetHashCode());
                hashCode ^= (397 * Unassigned.GetHashCode());
                return hashCode;
            }
        }
    }
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class AssignLicenses_Licenses_Assign_Pool_LicensePool
        : global::System.IEquatable<AssignLicenses_Licenses_Assign_Pool_LicensePool>
        , IAssignLicenses_Licenses_Assign_Pool_LicensePool
        , IAssignLicenses_Licenses_Assign_Pool
    {
        public AssignLicenses_Licenses_Assign_Pool_LicensePool(
            int quantity,
            int assigned,
            int invited,
            int unassigned)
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

        public virtual global::System.Boolean Equals(AssignLicenses_Licenses_Assign_Pool_LicensePool? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return Equals(Quantity, other.Quantity)
                && Equals(Assigned, other.Assigned)
                && Equals(Invited, other.Invited)
                && Equals(Unassigned, other.Unassigned);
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

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((AssignLicenses_Licenses_Assign_Pool_LicensePool)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= (397 * Quantity.GetHashCode());
                hashCode ^= (397 * Assigned.GetHashCode());
                hashCode ^= (397 * Invited.GetHashCode());
                hashCode ^= (397 * Unassigned.GetHashCode());
                return hashCode;
            }
        }
    }
}
