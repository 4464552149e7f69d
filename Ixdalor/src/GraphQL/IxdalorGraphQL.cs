using System.Runtime.CompilerServices;
using StrawberryShake;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class EntryComments_Entry_Comments_Message_RichText_Items_AttachmentBlock : global::System.IEquatable<EntryComments_Entry_Comments_Message_RichText_Items_AttachmentBlock>, IEntryComments_Entry_Comments_Message_RichText_Items_AttachmentBlock  , global::Ixdalor.GraphQL.IEntryComments_Entry_Comments_Message_RichText_Items  , global::Ixdalor.GraphQL.ICommentAttachmentBlockFields 
{
    public EntryComments_Entry_Comments_Message_RichText_Items_AttachmentBlock(System.Guid id, string filename, string filetype, long sizeBytes, string s3Key)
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
    public virtual bool Equals(EntryComments_Entry_Comments_Message_RichText_Items_AttachmentBlock? other)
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

        return Id.Equals(other.Id) &&
            Filename.Equals(other.Filename) &&
            Filetype.Equals(other.Filetype) &&
            global::System.Object.Equals(SizeBytes, other.SizeBytes) &&
            S3Key.Equals(other.S3Key);
    }

    public override bool Equals(global::System.Object? obj)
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

        return Equals((EntryComments_Entry_Comments_Message_RichText_Items_AttachmentBlock)obj);
    }

    public override int GetHashCode()
    {
        unchecked
        {
            const int hashCode = (int)5;
            return hashCode ^
                397 * this.Id.GetHashCode() ^
                397 * this.Filename.GetHashCode() ^
                397 * this.Filetype.GetHashCode() ^
                397 * this.SizeBytes.GetHashCode() ^
                397 * this.S3Key.GetHashCode();
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class EntryComments_Entry_Comments_Message_RichText_Items_MentionBlock : global::System.IEquatable<EntryComments_Entry_Comments_Message_RichText_Items_MentionBlock>, IEntryComments_Entry_Comments_Message_RichText_Items_MentionBlock  , global::Ixdalor.GraphQL.IEntryComments_Entry_Comments_Message_RichText_Items  , global::Ixdalor.GraphQL.ICommentMentionBlockFields 
{
    public EntryComments_Entry_Comments_Message_RichText_Items_MentionBlock(System.Guid userId, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User user)
    {
        UserId = userId;
        User = user;
    }
    
    public System.Guid UserId { get; }
    public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User User { get; }
    public virtual bool Equals(EntryComments_Entry_Comments_Message_RichText_Items_MentionBlock? other)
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

        return UserId.Equals(other.UserId) &&
            ((User is null && other.User is null) || (User is not null && User.Equals(other.User)));
    }

    public override bool Equals(global::System.Object? obj)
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

        return Equals((EntryComments_Entry_Comments_Message_RichText_Items_MentionBlock)obj);
    }

    public override int GetHashCode()
    {
        unchecked
        {
            int hashCode = (int)5;
            hashCode ^= 397 * this.UserId.GetHashCode();

            if (this.User is not null)
            {
                hashCode ^= 397 * this.User.GetHashCode();
            }

            return hashCode;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class EntryComments_Entry_Comments_Message_RichText_Items_SriReferenceBlock : global::System.IEquatable<EntryComments_Entry_Comments_Message_RichText_Items_SriReferenceBlock>, IEntryComments_Entry_Comments_Message_RichText_Items_SriReferenceBlock  , global::Ixdalor.GraphQL.IEntryComments_Entry_Comments_Message_RichText_Items  , global::Ixdalor.GraphQL.ICommentSriReferenceBlockFields 
{
    public EntryComments_Entry_Comments_Message_RichText_Items_SriReferenceBlock(string sri, string displayName, long fileSize)
    {
        Sri = sri;
        DisplayName = displayName;
        FileSize = fileSize;
    }
    
    public string Sri { get; }
    public string DisplayName { get; }
    public long FileSize { get; }
    public virtual bool Equals(EntryComments_Entry_Comments_Message_RichText_Items_SriReferenceBlock? other)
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

        return Sri.Equals(other.Sri) &&
            DisplayName.Equals(other.DisplayName) &&
            global::System.Object.Equals(FileSize, other.FileSize);
    }

    public override bool Equals(global::System.Object? obj)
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

        return Equals((EntryComments_Entry_Comments_Message_RichText_Items_SriReferenceBlock)obj);
    }

    public override int GetHashCode()
    {
        unchecked
        {
            const int hashCode = (int)5;
            return hashCode ^
                397 * this.Sri.GetHashCode() ^
                397 * this.DisplayName.GetHashCode() ^
                397 * this.FileSize.GetHashCode();
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class EntryComments_Entry_Comments_Message_Annotations_Shapes_AnnotationShape : global::System.IEquatable<EntryComments_Entry_Comments_Message_Annotations_Shapes_AnnotationShape>, IEntryComments_Entry_Comments_Message_Annotations_Shapes_AnnotationShape  , global::Ixdalor.GraphQL.IEntryComments_Entry_Comments_Message_Annotations_Shapes  , global::Ixdalor.GraphQL.IAnnotationShapeFields 
{
    public EntryComments_Entry_Comments_Message_Annotations_Shapes_AnnotationShape(global::Ixdalor.GraphQL.AnnotationTool tool, string color, double strokeWidth, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry geometry)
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
    public virtual bool Equals(EntryComments_Entry_Comments_Message_Annotations_Shapes_AnnotationShape? other)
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

        return Tool.Equals(other.Tool) &&
            Color.Equals(other.Color) &&
            global::System.Object.Equals(StrokeWidth, other.StrokeWidth) &&
            Geometry.Equals(other.Geometry);
    }

    public override bool Equals(global::System.Object? obj)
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

        return Equals((EntryComments_Entry_Comments_Message_Annotations_Shapes_AnnotationShape)obj);
    }

    public override int GetHashCode()
    {
        unchecked
        {
            const int hashCode = (int)5;
            return hashCode ^
                397 * this.Tool.GetHashCode() ^
                397 * this.Color.GetHashCode() ^
                397 * this.StrokeWidth.GetHashCode() ^
                397 * this.Geometry.GetHashCode();
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class EntryComments_Entry_Comments_Message_Replies_RichText_TextBlock : global::System.IEquatable<EntryComments_Entry_Comments_Message_Replies_RichText_TextBlock>, IEntryComments_Entry_Comments_Message_Replies_RichText_TextBlock  , global::Ixdalor.GraphQL.IEntryComments_Entry_Comments_Message_Replies_RichText  , global::Ixdalor.GraphQL.IRichTextBlockFields  , global::Ixdalor.GraphQL.ICommentTextBlockFields 
{
    public EntryComments_Entry_Comments_Message_Replies_RichText_TextBlock(string content, string? href, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations? annotations)
    {
        Content = content;
        Href = href;
        Annotations = annotations;
    }
    
    public string Content { get; }
    public string? Href { get; }
    public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations? Annotations { get; }
    public virtual bool Equals(EntryComments_Entry_Comments_Message_Replies_RichText_TextBlock? other)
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

        return Content.Equals(other.Content) &&
            ((Href is null && other.Href is null ) || (Href is not null && Href.Equals(other.Href))) &&
            ((Annotations is null && other.Annotations is null) || (Annotations is not null && Annotations.Equals(other.Annotations)));
    }

    public override bool Equals(global::System.Object? obj)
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

        return Equals((EntryComments_Entry_Comments_Message_Replies_RichText_TextBlock)obj);
    }

    public override int GetHashCode()
    {
        unchecked
        {
            int hashCode = (int)5;
            hashCode ^= 397 * this.Content.GetHashCode();

            if(this.Href is not null)
            {
                hashCode ^= 397 * this.Href.GetHashCode();
            }

            if (this.Annotations is not null)
            {
                hashCode ^= 397 * this.Annotations.GetHashCode();
            }

            return hashCode;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class EntryComments_Entry_Comments_Message_Replies_RichText_AttachmentBlock : global::System.IEquatable<EntryComments_Entry_Comments_Message_Replies_RichText_AttachmentBlock>, IEntryComments_Entry_Comments_Message_Replies_RichText_AttachmentBlock  , global::Ixdalor.GraphQL.IEntryComments_Entry_Comments_Message_Replies_RichText  , global::Ixdalor.GraphQL.IRichTextBlockFields  , global::Ixdalor.GraphQL.ICommentAttachmentBlockFields 
{
    public EntryComments_Entry_Comments_Message_Replies_RichText_AttachmentBlock(System.Guid id, string filename, string filetype, long sizeBytes, string s3Key)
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
    public virtual bool Equals(EntryComments_Entry_Comments_Message_Replies_RichText_AttachmentBlock? other)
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

        return Id.Equals(other.Id) &&
            Filename.Equals(other.Filename) &&
            Filetype.Equals(other.Filetype) &&
            global::System.Object.Equals(SizeBytes, other.SizeBytes) &&
            S3Key.Equals(other.S3Key);
    }

    public override bool Equals(global::System.Object? obj)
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

        return Equals((EntryComments_Entry_Comments_Message_Replies_RichText_AttachmentBlock)obj);
    }

    public override int GetHashCode()
    {
        unchecked
        {
            const int hashCode = (int)5;
            return hashCode ^
                397 * this.Id.GetHashCode() ^
                397 * this.Filename.GetHashCode() ^
                397 * this.Filetype.GetHashCode() ^
                397 * this.SizeBytes.GetHashCode() ^
                397 * this.S3Key.GetHashCode();
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class EntryComments_Entry_Comments_Message_Replies_RichText_ListItemBlock : global::System.IEquatable<EntryComments_Entry_Comments_Message_Replies_RichText_ListItemBlock>, IEntryComments_Entry_Comments_Message_Replies_RichText_ListItemBlock  , global::Ixdalor.GraphQL.IEntryComments_Entry_Comments_Message_Replies_RichText  , global::Ixdalor.GraphQL.IRichTextBlockFields  , global::Ixdalor.GraphQL.ICommentListItemBlockFields 
{
    public EntryComments_Entry_Comments_Message_Replies_RichText_ListItemBlock(bool ordered, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items> items)
    {
        Ordered = ordered;
        Items = items;
    }
    
    public bool Ordered { get; }
    public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items> Items { get; }
    public virtual bool Equals(EntryComments_Entry_Comments_Message_Replies_RichText_ListItemBlock? other)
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

        return global::System.Object.Equals(Ordered, other.Ordered) &&
            StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Items, other.Items);
    }

    public override bool Equals(global::System.Object? obj)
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

        return Equals((EntryComments_Entry_Comments_Message_Replies_RichText_ListItemBlock)obj);
    }

    public override int GetHashCode()
    {
        unchecked
        {
            int hashCode = (int)5;
            hashCode ^= 397 * this.Ordered.GetHashCode();

            foreach (global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items item in this.Items)
            {
                hashCode ^= 397 * item.GetHashCode();
            }

            return hashCode;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class EntryComments_Entry_Comments_Message_Replies_RichText_MentionBlock : global::System.IEquatable<EntryComments_Entry_Comments_Message_Replies_RichText_MentionBlock>, IEntryComments_Entry_Comments_Message_Replies_RichText_MentionBlock  , global::Ixdalor.GraphQL.IEntryComments_Entry_Comments_Message_Replies_RichText  , global::Ixdalor.GraphQL.IRichTextBlockFields  , global::Ixdalor.GraphQL.ICommentMentionBlockFields 
{
    public EntryComments_Entry_Comments_Message_Replies_RichText_MentionBlock(System.Guid userId, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User user)
    {
        UserId = userId;
        User = user;
    }
    
    public System.Guid UserId { get; }
    public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User User { get; }
    public virtual bool Equals(EntryComments_Entry_Comments_Message_Replies_RichText_MentionBlock? other)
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

        return UserId.Equals(other.UserId) &&
            ((User is null && other.User is null) || (User is not null && User.Equals(other.User)));
    }

    public override bool Equals(global::System.Object? obj)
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

        return Equals((EntryComments_Entry_Comments_Message_Replies_RichText_MentionBlock)obj);
    }

    public override int GetHashCode()
    {
        unchecked
        {
            int hashCode = (int)5;
            hashCode ^= 397 * this.UserId.GetHashCode();

            if (this.User is not null)
            {
                hashCode ^= 397 * this.User.GetHashCode();
            }

            return hashCode;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class EntryComments_Entry_Comments_Message_Replies_RichText_SriReferenceBlock : global::System.IEquatable<EntryComments_Entry_Comments_Message_Replies_RichText_SriReferenceBlock>, IEntryComments_Entry_Comments_Message_Replies_RichText_SriReferenceBlock  , global::Ixdalor.GraphQL.IEntryComments_Entry_Comments_Message_Replies_RichText  , global::Ixdalor.GraphQL.IRichTextBlockFields  , global::Ixdalor.GraphQL.ICommentSriReferenceBlockFields 
{
    public EntryComments_Entry_Comments_Message_Replies_RichText_SriReferenceBlock(string sri, string displayName, long fileSize)
    {
        Sri = sri;
        DisplayName = displayName;
        FileSize = fileSize;
    }
    
    public string Sri { get; }
    public string DisplayName { get; }
    public long FileSize { get; }
    public virtual bool Equals(EntryComments_Entry_Comments_Message_Replies_RichText_SriReferenceBlock? other)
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

        return Sri.Equals(other.Sri) &&
            DisplayName.Equals(other.DisplayName) &&
            global::System.Object.Equals(FileSize, other.FileSize);
    }

    public override bool Equals(global::System.Object? obj)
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

        return Equals((EntryComments_Entry_Comments_Message_Replies_RichText_SriReferenceBlock)obj);
    }

    public override int GetHashCode()
    {
        unchecked
        {
            const int hashCode = (int)5;
            return hashCode ^
                397 * this.Sri.GetHashCode() ^
                397 * this.DisplayName.GetHashCode() ^
                397 * this.FileSize.GetHashCode();
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class EntryComments_Entry_Comments_Message_Replies_Annotations_AnnotationSet : global::System.IEquatable<EntryComments_Entry_Comments_Message_Replies_Annotations_AnnotationSet>, IEntryComments_Entry_Comments_Message_Replies_Annotations_AnnotationSet  , global::Ixdalor.GraphQL.IEntryComments_Entry_Comments_Message_Replies_Annotations  , global::Ixdalor.GraphQL.IAnnotationSetFields 
{
    public EntryComments_Entry_Comments_Message_Replies_Annotations_AnnotationSet(int version, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes> shapes)
    {
        Version = version;
        Shapes = shapes;
    }
    
    public int Version { get; }
    public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes> Shapes { get; }
    public virtual bool Equals(EntryComments_Entry_Comments_Message_Replies_Annotations_AnnotationSet? other)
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

        return global::System.Object.Equals(Version, other.Version) &&
            StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Shapes, other.Shapes);
    }

    public override bool Equals(global::System.Object? obj)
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

        return Equals((EntryComments_Entry_Comments_Message_Replies_Annotations_AnnotationSet)obj);
    }

    public override int GetHashCode()
    {
        unchecked
        {
            int hashCode = (int)5;
            hashCode ^= 397 * this.Version.GetHashCode();

            foreach (global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes shape in this.Shapes)
            {
                hashCode ^= 397 * shape.GetHashCode();
            }

            return hashCode;
        }
    }
}
