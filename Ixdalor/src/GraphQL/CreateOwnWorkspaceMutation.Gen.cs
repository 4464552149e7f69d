/*
 * Immutable value object describing a workspace, exposed through the
 * ICreateOwnWorkspace_CreateDefaultWorkspace_Workspace interface. It holds an Id, DisplayName, two
 * Boolean flags, OwnerId, an optional LogoUrl, MemberCount and an optional Subdomain. The
 * constructor sets all eight values and nothing changes them later. Equals(object) rejects null,
 * accepts the same reference and rejects a different runtime type, then delegates to the typed
 * Equals, which compares all eight fields with null-aware checks for the two optional strings.
 * GetHashCode mixes the same fields and skips the optional strings when they are null, so
 * instances that compare equal produce the same hash.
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
    public class CreateOwnWorkspace_CreateDefaultWorkspace_Workspace
        : global::System.IEquatable<
          global::Ixdalor.GraphQL.CreateOwnWorkspace_CreateDefaultWorkspace_Workspace
        >
        , global::Ixdalor.GraphQL.ICreateOwnWorkspace_CreateDefaultWorkspace_Workspace
    {
        /// <summary>
        /// DisplayName is the only reference-type argument without a nullable annotation. Equals
        /// and GetHashCode call methods on it directly, so it must not be null.
        /// </summary>
        public CreateOwnWorkspace_CreateDefaultWorkspace_Workspace(
            global::System.Guid id,
            global::System.String displayName,
            global::System.Boolean isEnterprise,
            global::System.Boolean isPurchaseOrder,
            global::System.Guid ownerId,
            global::System.String? logoUrl,
            global::System.Int32 memberCount,
            global::System.String? subdomain
        )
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
        public global::System.String DisplayName
        {
            get;
        }
        public global::System.Boolean IsEnterprise
        {
            get;
        }
        public global::System.Boolean IsPurchaseOrder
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
        public global::System.Int32 MemberCount
        {
            get;
        }
        public global::System.String? Subdomain
        {
            get;
        }

        public virtual global::System.Boolean Equals(
            global::Ixdalor.GraphQL.CreateOwnWorkspace_CreateDefaultWorkspace_Workspace other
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

            // The four leading fields are tested together first. A mismatch on any of them skips
            // all the nested checks and ends at return false.
            if (
                Id.Equals(other.Id)
                && DisplayName.Equals(other.DisplayName)
                && IsEnterprise.Equals(other.IsEnterprise)
                && IsPurchaseOrder.Equals(other.IsPurchaseOrder)
            )
            {
                if (OwnerId.Equals(other.OwnerId))
                {
                    // LogoUrl matches when both sides are null, or when a non-null value equals
                    // the other ordinally. Null on only one side is a mismatch: null against "x"
                    // fails, and so does "x" against null.
                    if (
                        (LogoUrl is null && other.LogoUrl is null)
                        || (LogoUrl is not null && LogoUrl.Equals(other.LogoUrl))
                    )
                    {
                        if (MemberCount.Equals(other.MemberCount))
                        {
                            // Subdomain follows the same null-aware rule as LogoUrl. Its result is
                            // the final answer once every other field has matched.
                            return (Subdomain is null && other.Subdomain is null)
                                || (Subdomain is not null && Subdomain.Equals(other.Subdomain));
                        }
                    }
                }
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

            return Equals(
                (global::Ixdalor.GraphQL.CreateOwnWorkspace_CreateDefaultWorkspace_Workspace)obj
            );
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Style", "IDE0051:Remove unused private members", Justification = "This code is generaed.")]
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                // Because a Boolean hashes to 1 or 0, a true IsEnterprise XORs in 397 * 1 = 397,
                // while false XORs in 0 and leaves the value unchanged. An int hashes to itself,
                // so a MemberCount of 3 XORs in 1191. A null LogoUrl or Subdomain contributes
                // nothing, which is consistent with two nulls comparing equal.
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                hashCode ^= 397 * DisplayName.GetHashCode();
                hashCode ^= 397 * IsEnterprise.GetHashCode();
                hashCode ^= 397 * IsPurchaseOrder.GetHashCode();
                hashCode ^= 397 * OwnerId.GetHashCode();
                if (LogoUrl is not null)
                {
                    hashCode ^= 397 * LogoUrl.GetHashCode();
                }
                hashCode ^= 397 * MemberCount.GetHashCode();
                if (Subdomain is not null)
                {
                    hashCode ^= 397 * Subdomain.GetHashCode();
                }
                return hashCode;
            }
        }
    }
}
