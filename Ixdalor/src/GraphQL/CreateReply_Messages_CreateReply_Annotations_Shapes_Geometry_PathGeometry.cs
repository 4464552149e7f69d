/*
 * Holds a path shape's geometry as a read-only list of points and gives it value equality, so two
 * instances built from equal point sequences compare equal. The typed Equals does the real
 * comparison. The object overload narrows to it after null, identity and exact-type checks.
 * GetHashCode folds each point's hash into one value.
 */
using System;
using System.Collections.Generic;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateReply_Messages_CreateReply_Annotations_Shapes_Geometry_PathGeometry : global::System.IEquatable<CreateReply_Messages_CreateReply_Annotations_Shapes_Geometry_PathGeometry>
        , ICreateReply_Messages_CreateReply_Annotations_Shapes_Geometry_PathGeometry
    {
        /// <summary>
        /// Stores the list reference as given with no null check, yet both Equals and GetHashCode
        /// read Points, so callers need to pass a list.
        /// </summary>
        public CreateReply_Messages_CreateReply_Annotations_Shapes_Geometry_PathGeometry(global::System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points> points)
        {
            Points = points;
        }

        public global::System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points> Points { get; }

        public virtual global::System.Boolean Equals(CreateReply_Messages_CreateReply_Annotations_Shapes_Geometry_PathGeometry other)
        {
            if (other == null)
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

            // Points are compared as sequences by the StrawberryShake helper, element against
            // element, rather than by list reference.
            return StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Points, other.Points);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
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

            return Equals((CreateReply_Messages_CreateReply_Annotations_Shapes_Geometry_PathGeometry)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                // An empty list leaves the hash at its seed of 5, and unchecked lets 397 times a
                // large item hash wrap instead of throwing.
                foreach (var item in Points)
                {
                    hash ^= 397 * item.GetHashCode();
                }

                return hash;
            }
        }
    }
}
