/*
 * Holds the two optional fields of the AssignTarget GraphQL input and records, for each field,
 * whether its setter has run. Each setter sets a private flag, and the explicit IAssignTargetInfo
 * members expose that flag. AssignTargetInputValueFormatter reads those flags to tell an omitted
 * field from one set to null. Equality and hashing compare only the values, never the flags, so an
 * object whose Email was set to null equals one whose Email was never touched.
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
    public class AssignTarget : global::Ixdalor.GraphQL.State.IAssignTargetInfo
        , global::System.IEquatable<global::Ixdalor.GraphQL.AssignTarget>
    {
        /// <summary>
        /// Each value field has a flag beside it. The flag turns true on the first assignment, and
        /// nothing in the class turns it back to false.
        /// </summary>
        private global::System.Guid? _value_userId;
        private bool _set_userId;
        private string _value_email;
        private bool _set_email;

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

            // The exact runtime type must match, so a derived instance never equals a base
            // instance, even when the values are the same.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((AssignTarget)obj);
        }

        public virtual bool Equals(global::Ixdalor.GraphQL.AssignTarget other)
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

            // A field pair matches when both sides are null, or when the left side is non-null and
            // equal to the right. Email uses string equality, which is ordinal and case-sensitive.
            if (((!UserId.HasValue && !other.UserId.HasValue) || (UserId.HasValue && UserId.Equals(other.UserId))) 
                && ((Email is null && other.Email is null) || (Email is not null && Email.Equals(other.Email))))
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // The hash starts at 5, and each non-null field XORs in 397 times its hash. With both
            // fields null the result stays 5. The unchecked block lets the multiply wrap instead
            // of throwing in a checked build.
            int hashCode = 5;
            unchecked
            {
                if (UserId.HasValue)
                {
                    hashCode ^= (397 * UserId.GetHashCode());
                }
                if (Email is not null)
                {
                    hashCode ^= (397 * Email.GetHashCode());
                }
            }

            return hashCode;            
        }

        public global::System.Guid? UserId 
        { 
            get
            {
                return _value_userId;
            }
            set
            {
                // The flag is set even when the value is null, which is what lets an explicit null
                // reach the server.
                _set_userId = true;
                _value_userId = value;
            }
        }

        /// <summary>
        /// This is implemented explicitly, so only code holding the value as IAssignTargetInfo can
        /// read the flag.
        /// </summary>
        bool global::Ixdalor.GraphQL.State.IAssignTargetInfo.IsUserIdSet => _set_userId;

        public string? Email 
        { 
            get
            {
                return _value_email;
            }
            set
            {
                _set_email = true;
                _value_email = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IAssignTargetInfo.IsEmailSet => _set_email;

    }
}
