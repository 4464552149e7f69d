/*
 * Immutable value objects hold one result of resolving a comment: rich-text items, an annotation
 * shape, text formatting flags and a point-path geometry. The rich-text items are a text run with
 * an optional link and formatting, an attachment's metadata, a user mention, or a reference by
 * Sri. Each class sets every property once in its constructor and exposes it read-only.
 * Equals(object) rejects null and other runtime types, then hands off to the typed Equals, which
 * compares field by field. GetHashCode folds each field's hash into a seed with XOR, so equal
 * objects hash alike. Nested members are typed by interfaces named for CreateComment results.
 */
namespace Ixdalor.GraphQL
{
    using Microsoft.Extensions.DependencyInjection;
    using StrawberryShake;
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class SetCommentResolved_Messages_SetResolved_RichText_Items_TextBlock : global::System.IEquatable<SetCommentResolved_Messages_SetResolved_RichText_Items_TextBlock>, global::Ixdalor.GraphQL.ISetCommentResolved_Messages_SetResolved_RichText_Items_TextBlock, global::Ixdalor.GraphQL.ICommentTextBlockFields, global::Ixdalor.GraphQL.ISetCommentResolved_Messages_SetResolved_RichText_Items
    {
        /// <summary>
        /// Stores the three values as given, with no null checks. Content must be non-null because
        /// Equals and GetHashCode call methods on it. Href and annotations may be null.
        /// </summary>
        public SetCommentResolved_Messages_SetResolved_RichText_Items_TextBlock(
            string content,
            string? href,
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations? annotations)
        {
            Content = content;
            Href = href;
            Annotations = annotations;
        }
        
        public string Content { get; }
        
        public string? Href { get; }
        
        /// <summary>
        /// Formatting for this run. Equals keeps null apart from a present value, and a null value
        /// adds nothing to the hash.
        /// </summary>
        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations? Annotations { get; }
        
        /// <summary>
        /// Typed comparison, also reached from Equals(object) after its cast. The checks run
        /// cheapest first, so an identical reference returns before any field is read.
        /// </summary>
        public virtual global::System.Boolean Equals(SetCommentResolved_Messages_SetResolved_RichText_Items_TextBlock? other)
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Requiring the exact runtime type means a derived-class instance never equals a base
            // instance, which keeps Equals symmetric across a hierarchy.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // String Equals compares ordinally. For the optional members, both null counts as
            // equal. If only this side is null, the first branch fails and the second is skipped.
            // If only the other side is null, Href.Equals(null) returns false. Annotations compare
            // through the Equals of their runtime type.
            return Content.Equals(other.Content) &&
                (Href is null && other.Href is null || Href is not null && Href.Equals(other.Href)) &&
                (Annotations is null && other.Annotations is null || Annotations is not null && Annotations.Equals(other.Annotations));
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

            // The type guard above ensures this cast succeeds, so the typed overload makes the
            // decision.
            return Equals((SetCommentResolved_Messages_SetResolved_RichText_Items_TextBlock)obj);
        }

        /// <summary>
        /// Builds the hash by XOR-ing 397 times each field's hash into a seed of 5. Fields that
        /// Equals treats as equal make equal contributions, so equal objects hash alike.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            // Unchecked lets 397 * hash wrap on overflow instead of throwing when the project
            // compiles in a checked context.
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Content.GetHashCode();
                // A null Href is skipped rather than hashed, which matches Equals treating two
                // nulls as equal.
                if (Href is not null)
                {
                    hashCode ^= 397 * Href.GetHashCode();
                }

                if (Annotations is not null)
                {
                    hashCode ^= 397 * Annotations.GetHashCode();
                }
                return hashCode;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class SetCommentResolved_Messages_SetResolved_RichText_Items_AttachmentBlock : global::System.IEquatable<SetCommentResolved_Messages_SetResolved_RichText_Items_AttachmentBlock>, global::Ixdalor.GraphQL.ISetCommentResolved_Messages_SetResolved_RichText_Items_AttachmentBlock, global::Ixdalor.GraphQL.ICommentAttachmentBlockFields, global::Ixdalor.GraphQL.ISetCommentResolved_Messages_SetResolved_RichText_Items
    {
        /// <summary>
        /// Stores the attachment's id, name, type, byte size and storage key as given. None is
        /// checked, and the string members must be non-null because Equals and GetHashCode call
        /// methods on them.
        /// </summary>
        public SetCommentResolved_Messages_SetResolved_RichText_Items_AttachmentBlock(
            global::System.Guid id,
            string filename,
            string filetype,
            long sizeBytes,
            string s3Key)
        {
            Id = id;
            Filename = filename;
            Filetype = filetype;
            SizeBytes = sizeBytes;
            S3Key = s3Key;
        }
        
        public global::System.Guid Id { get; }
        
        public string Filename { get; }
        
        public string Filetype { get; }
        
        public long SizeBytes { get; }
        
        public string S3Key { get; }
        
        public virtual global::System.Boolean Equals(SetCommentResolved_Messages_SetResolved_RichText_Items_AttachmentBlock? other)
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

            // Every member is required, so equality is a plain conjunction that stops at the first
            // mismatch; a differing Id skips all the string comparisons.
            return Id.Equals(other.Id) &&
                Filename.Equals(other.Filename) &&
                Filetype.Equals(other.Filetype) &&
                SizeBytes.Equals(other.SizeBytes) &&
                S3Key.Equals(other.S3Key);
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

            // Reached only when obj has exactly this runtime type, so the cast cannot fail.
            return Equals((SetCommentResolved_Messages_SetResolved_RichText_Items_AttachmentBlock)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                // XOR does not depend on order, so swapping the values of Filename and Filetype
                // leaves the hash unchanged. Equals still tells the two objects apart, and that is
                // what a hash table relies on.
                hashCode ^= 397 * Id.GetHashCode();
                hashCode ^= 397 * Filename.GetHashCode();
                hashCode ^= 397 * Filetype.GetHashCode();
                hashCode ^= 397 * SizeBytes.GetHashCode();
                hashCode ^= 397 * S3Key.GetHashCode();
                return hashCode;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class SetCommentResolved_Messages_SetResolved_RichText_Items_MentionBlock : global::System.IEquatable<SetCommentResolved_Messages_SetResolved_RichText_Items_MentionBlock>, global::Ixdalor.GraphQL.ISetCommentResolved_Messages_SetResolved_RichText_Items_MentionBlock, global::Ixdalor.GraphQL.ICommentMentionBlockFields, global::Ixdalor.GraphQL.ISetCommentResolved_Messages_SetResolved_RichText_Items
    {
        /// <summary>
        /// The userId is always present, while user may be null. Two mentions of the same id are
        /// therefore unequal when only one carries the user object.
        /// </summary>
        public SetCommentResolved_Messages_SetResolved_RichText_Items_MentionBlock(
            global::System.Guid userId,
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User? user)
        {
            UserId = userId;
            User = user;
        }
        
        public global::System.Guid UserId { get; }
        
        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User? User { get; }
        
        public virtual global::System.Boolean Equals(SetCommentResolved_Messages_SetResolved_RichText_Items_MentionBlock? other)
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

            // Two mentions with the same UserId are equal only if both lack User or both hold
            // equal User objects.
            return UserId.Equals(other.UserId) &&
                (User is null && other.User is null || User is not null && User.Equals(other.User));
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

            return Equals((SetCommentResolved_Messages_SetResolved_RichText_Items_MentionBlock)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                // Worked case: with User null and a UserId whose hash is 1, the result is 5 ^ 397
                // = 392, because both set bits of 5 are also set in 397.
                var hashCode = 5;
                hashCode ^= 397 * UserId.GetHashCode();
                // Skipping a null User matches Equals, where two null Users count as equal.
                if (User is not null)
                {
                    hashCode ^= 397 * User.GetHashCode();
                }
                return hashCode;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class SetCommentResolved_Messages_SetResolved_RichText_Items_SriReferenceBlock : global::System.IEquatable<SetCommentResolved_Messages_SetResolved_RichText_Items_SriReferenceBlock>, global::Ixdalor.GraphQL.ISetCommentResolved_Messages_SetResolved_RichText_Items_SriReferenceBlock, global::Ixdalor.GraphQL.ICommentSriReferenceBlockFields, global::Ixdalor.GraphQL.ISetCommentResolved_Messages_SetResolved_RichText_Items
    {
        /// <summary>
        /// All three values are required. Sri and displayName must be non-null because they are
        /// dereferenced when comparing and hashing.
        /// </summary>
        public SetCommentResolved_Messages_SetResolved_RichText_Items_SriReferenceBlock(
            string sri,
            string displayName,
            long fileSize)
        {
            Sri = sri;
            DisplayName = displayName;
            FileSize = fileSize;
        }
        
        public string Sri { get; }
        
        public string DisplayName { get; }
        
        public long FileSize { get; }
        
        public virtual global::System.Boolean Equals(SetCommentResolved_Messages_SetResolved_RichText_Items_SriReferenceBlock? other)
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

            // FileSize is a long and compares exactly. Both strings compare ordinally, so the
            // check is case-sensitive.
            return Sri.Equals(other.Sri) &&
                DisplayName.Equals(other.DisplayName) &&
                FileSize.Equals(other.FileSize);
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

            return Equals((SetCommentResolved_Messages_SetResolved_RichText_Items_SriReferenceBlock)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                // Same scheme as the other classes: seed 5, then each field's hash times 397,
                // XOR-ed in.
                var hashCode = 5;
                hashCode ^= 397 * Sri.GetHashCode();
                hashCode ^= 397 * DisplayName.GetHashCode();
                hashCode ^= 397 * FileSize.GetHashCode();
                return hashCode;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class SetCommentResolved_Messages_SetResolved_Annotations_Shapes_AnnotationShape : global::System.IEquatable<SetCommentResolved_Messages_SetResolved_Annotations_Shapes_AnnotationShape>, global::Ixdalor.GraphQL.ISetCommentResolved_Messages_SetResolved_Annotations_Shapes_AnnotationShape, global::Ixdalor.GraphQL.ISetCommentResolved_Messages_SetResolved_Annotations_Shapes, global::Ixdalor.GraphQL.IAnnotationShapeFields
    {
        /// <summary>
        /// Every argument is required. Color and geometry are dereferenced by Equals and
        /// GetHashCode, so they must be non-null.
        /// </summary>
        public SetCommentResolved_Messages_SetResolved_Annotations_Shapes_AnnotationShape(
            global::Ixdalor.GraphQL.AnnotationTool tool,
            string color,
            double strokeWidth,
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry geometry)
        {
            Tool = tool;
            Color = color;
            StrokeWidth = strokeWidth;
            Geometry = geometry;
        }
        
        public global::Ixdalor.GraphQL.AnnotationTool Tool { get; }
        
        public string Color { get; }
        
        public double StrokeWidth { get; }
        
        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry Geometry { get; }
        
        public virtual global::System.Boolean Equals(SetCommentResolved_Messages_SetResolved_Annotations_Shapes_AnnotationShape? other)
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

            // Tool is an enum compared by value. StrokeWidth uses double.Equals, which unlike ==
            // treats NaN as equal to NaN, so equality stays reflexive. Geometry compares through
            // the Equals of its runtime type.
            return Tool.Equals(other.Tool) &&
                Color.Equals(other.Color) &&
                StrokeWidth.Equals(other.StrokeWidth) &&
                Geometry.Equals(other.Geometry);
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

            return Equals((SetCommentResolved_Messages_SetResolved_Annotations_Shapes_AnnotationShape)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                // Enum and double hashes follow their values. Shapes that are equal under Equals,
                // NaN widths included, therefore get the same hash here.
                hashCode ^= 397 * Tool.GetHashCode();
                hashCode ^= 397 * Color.GetHashCode();
                hashCode ^= 397 * StrokeWidth.GetHashCode();
                hashCode ^= 397 * Geometry.GetHashCode();
                return hashCode;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class SetCommentResolved_Messages_SetResolved_RichText_Items_Annotations_Annotations : global::System.IEquatable<SetCommentResolved_Messages_SetResolved_RichText_Items_Annotations_Annotations>, global::Ixdalor.GraphQL.ISetCommentResolved_Messages_SetResolved_RichText_Items_Annotations_Annotations, global::Ixdalor.GraphQL.ISetCommentResolved_Messages_SetResolved_RichText_Items_Annotations, global::Ixdalor.GraphQL.ICommentTextAnnotations
    {
        /// <summary>
        /// Five independent formatting flags for a text run. Every combination is accepted.
        /// </summary>
        public SetCommentResolved_Messages_SetResolved_RichText_Items_Annotations_Annotations(
            bool bold,
            bool italic,
            bool strikethrough,
            bool underline,
            bool code)
        {
            Bold = bold;
            Italic = italic;
            Strikethrough = strikethrough;
            Underline = underline;
            Code = code;
        }
        
        public bool Bold { get; }
        
        public bool Italic { get; }
        
        public bool Strikethrough { get; }
        
        public bool Underline { get; }
        
        public bool Code { get; }
        
        public virtual global::System.Boolean Equals(SetCommentResolved_Messages_SetResolved_RichText_Items_Annotations_Annotations? other)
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

            // Equal only when all five flags match.
            return Bold.Equals(other.Bold) &&
                Italic.Equals(other.Italic) &&
                Strikethrough.Equals(other.Strikethrough) &&
                Underline.Equals(other.Underline) &&
                Code.Equals(other.Code);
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

            // The guard above leaves only this exact type here, so the cast succeeds.
            return Equals((SetCommentResolved_Messages_SetResolved_RichText_Items_Annotations_Annotations)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                // bool.GetHashCode gives 1 for true and 0 for false, so each true flag XORs 397
                // into the seed. Worked case: Bold and Italic true with the rest false gives 5 ^
                // 397 ^ 397 = 5, the same as all flags false. Equals still separates the two.
                hashCode ^= 397 * Bold.GetHashCode();
                hashCode ^= 397 * Italic.GetHashCode();
                hashCode ^= 397 * Strikethrough.GetHashCode();
                hashCode ^= 397 * Underline.GetHashCode();
                hashCode ^= 397 * Code.GetHashCode();
                return hashCode;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class SetCommentResolved_Messages_SetResolved_Annotations_Shapes_Geometry_PathGeometry : global::System.IEquatable<SetCommentResolved_Messages_SetResolved_Annotations_Shapes_Geometry_PathGeometry>, global::Ixdalor.GraphQL.ISetCommentResolved_Messages_SetResolved_Annotations_Shapes_Geometry_PathGeometry, global::Ixdalor.GraphQL.ISetCommentResolved_Messages_SetResolved_Annotations_Shapes_Geometry, global::Ixdalor.GraphQL.IAnnotationPathGeometryFields
    {
        /// <summary>
        /// Stores the given list reference as is. Points must not be null, because GetHashCode
        /// enumerates it.
        /// </summary>
        public SetCommentResolved_Messages_SetResolved_Annotations_Shapes_Geometry_PathGeometry(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points> points)
        {
            Points = points;
        }
        
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points> Points { get; }
        
        public virtual global::System.Boolean Equals(SetCommentResolved_Messages_SetResolved_Annotations_Shapes_Geometry_PathGeometry? other)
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

            // Delegates the point comparison to the library's sequence helper. No other member
            // takes part in equality.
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

            return Equals((SetCommentResolved_Messages_SetResolved_Annotations_Shapes_Geometry_PathGeometry)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                // Each point's hash is XOR-ed in, so the hash ignores order: the lists (a, b) and
                // (b, a) hash alike, and an empty list yields the seed 5. Equality alone decides
                // between such lists.
                foreach (var item in Points)
                {
                    hashCode ^= 397 * item.GetHashCode();
                }

                return hashCode;
            }
        }
    }
}
