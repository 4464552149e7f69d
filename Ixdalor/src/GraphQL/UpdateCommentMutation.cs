#nullable enable
#pragma warning disable CS1591, CS0612, CS0618, CS1574

using System;
using System.Collections.Generic;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// UpdateComment
    ///
    /// UpdateComment_Messages_Update_RichText_Items_AttachmentBlock
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateComment_Messages_Update_RichText_Items_AttachmentBlock
        : global::System.IEquatable<UpdateComment_Messages_Update_RichText_Items_AttachmentBlock>
        , IUpdateComment_Messages_Update_RichText_Items_AttachmentBlock
        , IUpdateComment_Messages_Update_RichText_Items
        , ICommentAttachmentBlockFields
    {
        public UpdateComment_Messages_Update_RichText_Items_AttachmentBlock(System.Guid id, string filename, string filetype, long sizeBytes, string s3Key)
        {
            Id = id;
            Filename = filename;
            Filetype = filetype;
            SizeBytes = sizeBytes;
            S3Key = s3Key;
        }

        public System.Guid Id { get; }

        public string Filename { get; }

        public string Filetype { get; }

        public long SizeBytes { get; }

        public string S3Key { get; }

        public virtual global::System.Boolean Equals(UpdateComment_Messages_Update_RichText_Items_AttachmentBlock? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (!(other.GetType() == GetType()))
            {
                return false;
            }

            return Id.Equals(other.Id) &&
                Filename.Equals(other.Filename) &&
                Filetype.Equals(other.Filetype) &&
                SizeBytes.Equals(other.SizeBytes) &&
                S3Key.Equals(other.S3Key);
        }

        public override global::System.Boolean Equals(System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (!(obj.GetType() == GetType()))
            {
                return false;
            }

            return Equals((UpdateComment_Messages_Update_RichText_Items_AttachmentBlock)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= (397 * Id.GetHashCode());
                hashCode ^= (397 * Filename.GetHashCode());
                hashCode ^= (397 * Filetype.GetHashCode());
                hashCode ^= (397 * SizeBytes.GetHashCode());
                hashCode ^= (397 * S3Key.GetHashCode());
                return hashCode;
            }
        }
    }

    /// <summary>
    /// UpdateComment
    ///
    /// UpdateComment_Messages_Update_RichText_Items_MentionBlock
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateComment_Messages_Update_RichText_Items_MentionBlock
        : global::System.IEquatable<UpdateComment_Messages_Update_RichText_Items_MentionBlock>
        , IUpdateComment_Messages_Update_RichText_Items_MentionBlock
        , IUpdateComment_Messages_Update_RichText_Items
        , ICommentMentionBlockFields
    {
        public UpdateComment_Messages_Update_RichText_Items_MentionBlock(System.Guid userId, ICreateComment_Messages_CreateComment_RichText_User? user)
        {
            UserId = userId;
            User = user;
        }

        public System.Guid UserId { get; }

        public ICreateComment_Messages_CreateComment_RichText_User? User { get; }

        public virtual global::System.Boolean Equals(UpdateComment_Messages_Update_RichText_Items_MentionBlock? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (!(other.GetType() == GetType()))
            {
                return false;
            }

            return UserId.Equals(other.UserId) &&
                (User is null && other.User is null ||
                User != null && User.Equals(other.User));
        }

        public override global::System.Boolean Equals(System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (!(obj.GetType() == GetType()))
            {
                return false;
            }

            return Equals((UpdateComment_Messages_Update_RichText_Items_MentionBlock)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= (397 * UserId.GetHashCode());
                if (!(User is null))
                {
                    hashCode ^= (397 * User.GetHashCode());
                }
                return hashCode;
            }
        }
    }

    /// <summary>
    /// UpdateComment
    ///
    /// UpdateComment_Messages_Update_RichText_Items_SriReferenceBlock
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateComment_Messages_Update_RichText_Items_SriReferenceBlock
        : global::System.IEquatable<UpdateComment_Messages_Update_RichText_Items_SriReferenceBlock>
        , IUpdateComment_Messages_Update_RichText_Items_SriReferenceBlock
        , IUpdateComment_Messages_Update_RichText_Items
        , ICommentSriReferenceBlockFields
    {
        public UpdateComment_Messages_Update_RichText_Items_SriReferenceBlock(string sri, string displayName, long fileSize)
        {
            Sri = sri;
            DisplayName = displayName;
            FileSize = fileSize;
        }

        public string Sri { get; }

        public string DisplayName { get; }

        public long FileSize { get; }

        public virtual global::System.Boolean Equals(UpdateComment_Messages_Update_RichText_Items_SriReferenceBlock? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (!(other.GetType() == GetType()))
            {
                return false;
            }

            return Sri.Equals(other.Sri) &&
                DisplayName.Equals(other.DisplayName) &&
                FileSize.Equals(other.FileSize);
        }

        public override global::System.Boolean Equals(System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (!(obj.GetType() == GetType()))
            {
                return false;
            }

            return Equals((UpdateComment_Messages_Update_RichText_Items_SriReferenceBlock)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= (397 * Sri.GetHashCode());
                hashCode ^= (397 * DisplayName.GetHashCode());
                hashCode ^= (397 * FileSize.GetHashCode());
                return hashCode;
            }
        }
    }

    /// <summary>
    /// UpdateComment
    ///
    /// UpdateComment_Messages_Update_Annotations_Shapes_AnnotationShape
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateComment_Messages_Update_Annotations_Shapes_AnnotationShape
        : global::System.IEquatable<UpdateComment_Messages_Update_Annotations_Shapes_AnnotationShape>
        , IUpdateComment_Messages_Update_Annotations_Shapes_AnnotationShape
        , IUpdateComment_Messages_Update_Annotations_Shapes
        , IAnnotationShapeFields
    {
        public UpdateComment_Messages_Update_Annotations_Shapes_AnnotationShape(AnnotationTool tool, string color, double strokeWidth, ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry geometry)
        {
            Tool = tool;
            Color = color;
            StrokeWidth = strokeWidth;
            Geometry = geometry;
        }

        public AnnotationTool Tool { get; }

        public string Color { get; }

        public double StrokeWidth { get; }

        public ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry Geometry { get; }

        public virtual global::System.Boolean Equals(UpdateComment_Messages_Update_Annotations_Shapes_AnnotationShape? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (!(other.GetType() == GetType()))
            {
                return false;
            }

            return Tool.Equals(other.Tool) &&
                Color.Equals(other.Color) &&
                StrokeWidth.Equals(other.StrokeWidth) &&
                Geometry.Equals(other.Geometry);
        }

        public override global::System.Boolean Equals(System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (!(obj.GetType() == GetType()))
            {
                return false;
            }

            return Equals((UpdateComment_Messages_Update_Annotations_Shapes_AnnotationShape)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= (397 * Tool.GetHashCode());
                hashCode ^= (397 * Color.GetHashCode());
                hashCode ^= (397 * StrokeWidth.GetHashCode());
                hashCode ^= (397 * Geometry.GetHashCode());
                return hashCode;
            }
        }
    }

    /// <summary>
    /// UpdateComment
    ///
    /// UpdateComment_Messages_Update_RichText_Items_Annotations_Annotations
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateComment_Messages_Update_RichText_Items_Annotations_Annotations
        : global::System.IEquatable<UpdateComment_Messages_Update_RichText_Items_Annotations_Annotations>
        , IUpdateComment_Messages_Update_RichText_Items_Annotations_Annotations
        , IUpdateComment_Messages_Update_RichText_Items_Annotations
        , ICommentTextAnnotations
    {
        public UpdateComment_Messages_Update_RichText_Items_Annotations_Annotations(bool bold, bool italic, bool strikethrough, bool underline, bool code)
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

        public virtual global::System.Boolean Equals(UpdateComment_Messages_Update_RichText_Items_Annotations_Annotations? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (!(other.GetType() == GetType()))
            {
                return false;
            }

            return Bold.Equals(other.Bold) &&
                Italic.Equals(other.Italic) &&
                Strikethrough.Equals(other.Strikethrough) &&
                Underline.Equals(other.Underline) &&
                Code.Equals(other.Code);
        }

        public override global::System.Boolean Equals(System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (!(obj.GetType() == GetType()))
            {
                return false;
            }

            return Equals((UpdateComment_Messages_Update_RichText_Items_Annotations_Annotations)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= (397 * Bold.GetHashCode());
                hashCode ^= (397 * Italic.GetHashCode());
                hashCode ^= (397 * Strikethrough.GetHashCode());
                hashCode ^= (397 * Underline.GetHashCode());
                hashCode ^= (397 * Code.GetHashCode());
                return hashCode;
            }
        }
    }

    /// <summary>
    /// UpdateComment
    ///
    /// UpdateComment_Messages_Update_Annotations_Shapes_Geometry_PathGeometry
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateComment_Messages_Update_Annotations_Shapes_Geometry_PathGeometry
        : global::System.IEquatable<UpdateComment_Messages_Update_Annotations_Shapes_Geometry_PathGeometry>
        , IUpdateComment_Messages_Update_Annotations_Shapes_Geometry_PathGeometry
        , IUpdateComment_Messages_Update_Annotations_Shapes_Geometry
        , IAnnotationPathGeometryFields
    {
        public UpdateComment_Messages_Update_Annotations_Shapes_Geometry_PathGeometry(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points> points)
        {
            Points = points;
        }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points> Points { get; }

        public virtual global::System.Boolean Equals(UpdateComment_Messages_Update_Annotations_Shapes_Geometry_PathGeometry? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (!(other.GetType() == GetType()))
            {
                return false;
            }

            return global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Points, other.Points);
        }

        public override global::System.Boolean Equals(System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (!(obj.GetType() == GetType()))
            {
                return false;
            }

            return Equals((UpdateComment_Messages_Update_Annotations_Shapes_Geometry_PathGeometry)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                foreach (var item in Points)
                {
                    hashCode ^= (397 * item.GetHashCode());
                }
                return hashCode;
            }
        }
    }
}
#pragma warning restore CS1591, CS0612, CS0618, CS1574
