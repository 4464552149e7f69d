/*
 * Immutable value object pairing a Guid Id with an optional ExpiresAt timestamp, exposed through
 * the IClearUploadLinkExpiration_UploadLinks_ClearExpiration_UploadLink interface. Both values are
 * set once in the constructor and only read afterwards, so equality and hash code stay stable
 * while an instance sits in a set or serves as a dictionary key. The object overload of Equals
 * first screens out null, the same reference and a different runtime type, then hands off to the
 * typed overload, which compares the fields. GetHashCode folds in the same fields, so two
 * instances that compare equal also hash equal.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006, CS8765
using System.Net.Http;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using Ixdalor.GraphQL;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ClearUploadLinkExpiration_UploadLinks_ClearExpiration_UploadLink
        : global::System.IEquatable<
          global::Ixdalor.GraphQL.ClearUploadLinkExpiration_UploadLinks_ClearExpiration_UploadLink
        >
        , global::Ixdalor.GraphQL.IClearUploadLinkExpiration_UploadLinks_ClearExpiration_UploadLink
    {
        public ClearUploadLinkExpiration_UploadLinks_ClearExpiration_UploadLink(
            global::System.Guid id,
            global::System.DateTimeOffset? expiresAt
        )
        {
            Id = id;
            ExpiresAt = expiresAt;
        }

        public global::System.Guid Id
        {
            get;
        }
        public global::System.DateTimeOffset? ExpiresAt
        {
            get;
        }

        /// <summary>
        /// The GetType check below means an instance never equals one of a different runtime type,
        /// even when every field matches, so the comparison stays symmetric if a subclass overrides
        /// this method.
        /// </summary>
        public virtual global::System.Boolean Equals(
            global::Ixdalor.GraphQL.ClearUploadLinkExpiration_UploadLinks_ClearExpiration_UploadLink other
        )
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

            if (Id.Equals(other.Id))
            {
                // Both null counts as equal. If only other.ExpiresAt is null, the Nullable Equals
                // call returns false. If only this ExpiresAt is null, the branch falls to return
                // false.
                if (ExpiresAt is not null || other.ExpiresAt is not null)
                {
                    if (ExpiresAt is not null)
                    {
                        return ExpiresAt.Equals(other.ExpiresAt);
                    }
                    return false;
                }

                return true;
            }

            return false;
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Style", "IDE0051:Remove unused private members", Justification = "This code is generaed.")]
        public override global::System.Boolean Equals(global::System.Object? obj)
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

            return Equals((global::Ixdalor.GraphQL.ClearUploadLinkExpiration_UploadLinks_ClearExpiration_UploadLink)obj);
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Style", "IDE0051:Remove unused private members", Justification = "This code is generaed.")]
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                // The unchecked block lets 397 times a large hash wrap around instead of throwing,
                // even in a checked build. A null ExpiresAt is skipped, leaving 5 ^ (397 * Id
                // hash), which matches the both-null case that Equals treats as equal.
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                if (ExpiresAt is not null)
                {
                    hashCode ^= 397 * ExpiresAt.GetHashCode();
                }
                return hashCode;
            }
        }
    }
}
