/*
 * Immutable value object holding a link's Guid Id, Name, LinkType and Url, exposed through the
 * ICreateLink_Links_Create_Link interface. The constructor fixes all four values. Equals(object)
 * rejects null, accepts the same reference, rejects a different runtime type, and then delegates
 * to the typed Equals, which compares every field. GetHashCode mixes those same four fields, so
 * instances that compare equal share a hash and can be used together as set members or dictionary
 * keys.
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
    public class CreateLink_Links_Create_Link
        : global::System.IEquatable<global::Ixdalor.GraphQL.CreateLink_Links_Create_Link>
        , global::Ixdalor.GraphQL.ICreateLink_Links_Create_Link
    {
        /// <summary>
        /// Name and Url are stored as given. Equals and GetHashCode later call methods on them
        /// without a null check, so callers are expected to pass non-null strings.
        /// </summary>
        public CreateLink_Links_Create_Link(
            global::System.Guid id,
            global::System.String name,
            global::Ixdalor.GraphQL.LinkType linkType,
            global::System.String url
        )
        {
            Id = id;
            Name = name;
            LinkType = linkType;
            Url = url;
        }

        public global::System.Guid Id
        {
            get;
        }
        public global::System.String Name
        {
            get;
        }
        public global::Ixdalor.GraphQL.LinkType LinkType
        {
            get;
        }
        public global::System.String Url
        {
            get;
        }

        public virtual global::System.Boolean Equals(
            global::Ixdalor.GraphQL.CreateLink_Links_Create_Link other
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

            // Fields are checked in the order Id, Name, LinkType, Url, and the first mismatch
            // falls through to return false. String Equals here is ordinal and case-sensitive, so
            // "a" and "A" differ.
            if (Id.Equals(other.Id) && Name.Equals(other.Name))
            {
                if (LinkType.Equals(other.LinkType))
                {
                    return Url.Equals(other.Url);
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

            return Equals((global::Ixdalor.GraphQL.CreateLink_Links_Create_Link)obj);
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Style", "IDE0051:Remove unused private members", Justification = "This code is generaed.")]
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                // Each field's hash is multiplied by 397 and XORed in with wraparound. Because XOR
                // is order-independent, the result does not depend on which field is mixed first.
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                hashCode ^= 397 * Name.GetHashCode();
                hashCode ^= 397 * LinkType.GetHashCode();
                hashCode ^= 397 * Url.GetHashCode();
                return hashCode;
            }
        }
    }
}
