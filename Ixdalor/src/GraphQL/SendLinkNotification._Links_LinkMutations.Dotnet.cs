/*
 * Holds the result of a link notification mutation: a read-only list of strings returned from it,
 * set once by the constructor. Equality requires the same runtime type and equal lists, compared
 * through StrawberryShake's sequence helper. The hash starts at 5 and XORs in 397 times each
 * string's hash.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using StrawberryShake;
using StrawberryShake.Transport.Http;


namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class SendLinkNotification_Links_LinkMutations : global::System.IEquatable<SendLinkNotification_Links_LinkMutations>, global::Ixdalor.GraphQL.ISendLinkNotification_Links_LinkMutations, global::Ixdalor.GraphQL.ISendLinkNotification_Links
    {
        public SendLinkNotification_Links_LinkMutations(global::System.Collections.Generic.IReadOnlyList<string> sendNotification)
        {
            // The list is stored as given, so it must be non-null for Equals and GetHashCode to
            // work.
            SendNotification = sendNotification;
        }

        public global::System.Collections.Generic.IReadOnlyList<string> SendNotification { get; }

        public virtual bool Equals(SendLinkNotification_Links_LinkMutations? other)
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // The list contents decide equality here, not the list reference. Two separate lists
            // that hold the same strings produce equal objects.
            return global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(SendNotification, other.SendNotification);
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((SendLinkNotification_Links_LinkMutations)obj);
        }

        public override int GetHashCode()
        {
            int hash = 5;

            // An empty list hashes to 5. String hashes are ordinal, and XOR ignores position, so
            // ["a", "b"] and ["b", "a"] hash alike, and a repeated string cancels its own term.
            foreach (var item in SendNotification)
            {
                hash ^= 397 * item.GetHashCode();
            }

            return hash;
        }
    }
}
