/*
 * Holds immutable result objects for a comment-creation mutation response: rich-text blocks (text
 * runs, attachments, lists, mentions and SRI references), annotation sets with their shapes, and
 * the formatting flags of a text run. Each class takes all its values in the constructor, exposes
 * them through get-only properties and never changes them afterward. Equality is by value. The
 * typed Equals rejects null, accepts the same reference, rejects any other runtime type and then
 * compares field by field. Equals(object) repeats those first three checks and then hands over to
 * the typed overload. Hash codes start at 5 and XOR in 397 times each field's hash, inside
 * unchecked arithmetic.
 */
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// A run of rich text with a required content string, an optional link and optional formatting.
    /// Its fields match the Items_TextBlock class further down, but the exact-type check in Equals
    /// keeps instances of the two classes from ever comparing equal.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateComment_Messages_CreateComment_RichText_TextBlock
        : global::System.IEquatable<CreateComment_Messages_CreateComment_RichText_TextBlock>
        , ICreateComment_Messages_CreateComment_RichText_TextBlock
    {
        /// <summary>
        /// Arguments are stored as given, with no null check. A null content, although declared
        /// non-nullable, would only surface later as a NullReferenceException in Equals or
        /// GetHashCode.
        /// </summary>
        public CreateComment_Messages_CreateComment_RichText_TextBlock(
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
        /// Typed as the annotations interface that the nested text block also uses, so both kinds
        /// of text run carry the same formatting shape.
        /// </summary>
        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations? Annotations { get; }

        /// <inheritdoc cref="global::System.IEquatable{T}.Equals(T)" />
        public virtual bool Equals(
            global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_TextBlock? other)
        {
            if (other is null)
            {
                return false;
            }

            // The reference check is a shortcut only: the same instance would also pass every
            // field comparison below.
            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Comparing GetType() rather than using "is" makes equality exact-type. A subclass
            // instance never equals a base instance, which keeps Equals symmetric even though this
            // overload is virtual.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // Optional fields count as equal when both are null, or when this side is non-null and
            // its Equals accepts the other. If only this Href is null, both branches are false. If
            // only other.Href is null, string.Equals(null) returns false. So exactly one null
            // always means unequal. Strings compare ordinally and case-sensitively.
            return Content.Equals(other.Content) && ((Href is null && other.Href is null) || (Href is not null && Href.Equals(other.Href))) && ((Annotations is null && other.Annotations is null) || (Annotations is not null && Annotations.Equals(other.Annotations)));
        }

        /// <summary>
        /// The untyped overload repeats the null, reference and runtime-type checks so the cast
        /// below cannot throw, then defers to the typed overload for the field comparison.
        /// </summary>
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

            return Equals((global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_TextBlock)obj);
        }

        /// <inheritdoc cref="global::System.Object.GetHashCode" />
        public override int GetHashCode()
        {
            // unchecked makes 397 * hash wrap around on overflow instead of throwing when checked
            // arithmetic is enabled. The result only has to agree with Equals, not be unique.
            unchecked
            {
                var hash = 5;
                hash ^= 397 * Content.GetHashCode();
                // A null optional field is skipped, which leaves the hash exactly as XORing 397 *
                // 0 would. A block with Href null and one with Href set can still collide in hash,
                // but Equals tells them apart.
                if (Href is not null)
                {
                    hash ^= 397 * Href.GetHashCode();
                }

                if (Annotations is not null)
                {
                    hash ^= 397 * Annotations.GetHashCode();
                }

                return hash;
            }
        }
    }
}
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Metadata for an attached file: a Guid id, a required file name and storage key, an optional
    /// file type and a size in bytes. Equality needs all five to match, so two blocks with the same
    /// Id but a different S3Key are unequal.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateComment_Messages_CreateComment_RichText_AttachmentBlock
        : global::System.IEquatable<CreateComment_Messages_CreateComment_RichText_AttachmentBlock>
        , ICreateComment_Messages_CreateComment_RichText_AttachmentBlock
    {
        /// <summary>
        /// Values are stored unchecked: nothing here rejects a negative size or a null filename or
        /// s3Key, and a null in either string would throw later in Equals or GetHashCode.
        /// </summary>
        public CreateComment_Messages_CreateComment_RichText_AttachmentBlock(
            global::System.Guid id,
            string filename,
            string? filetype,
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

        public string? Filetype { get; }

        public long SizeBytes { get; }

        public string S3Key { get; }

        /// <inheritdoc cref="global::System.IEquatable{T}.Equals(T)" />
        public virtual bool Equals(
            global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_AttachmentBlock? other)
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

            // object.Equals on the two longs boxes both values and compares them by value, giving
            // the same answer as ==. Filetype follows the both-null-or-equal rule used for every
            // optional field.
            return Id.Equals(other.Id) && Filename.Equals(other.Filename) && ((Filetype is null && other.Filetype is null) || (Filetype is not null && Filetype.Equals(other.Filetype))) && object.Equals(SizeBytes, other.SizeBytes) && S3Key.Equals(other.S3Key);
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

            return Equals((global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_AttachmentBlock)obj);
        }

        /// <inheritdoc cref="global::System.Object.GetHashCode" />
        public override int GetHashCode()
        {
            unchecked
            {
                // Filetype?.GetHashCode() ?? 0 adds 397 * 0 = 0 when the type is null, leaving the
                // XOR unchanged. Every term uses the same multiplier, so exchanging the values of
                // Filename and S3Key yields the same hash, while Equals still distinguishes the
                // two blocks.
                return 5 ^ (397 * Id.GetHashCode()) ^ (397 * Filename.GetHashCode()) ^ (397 * (Filetype?.GetHashCode() ?? 0)) ^ (397 * SizeBytes.GetHashCode()) ^ (397 * S3Key.GetHashCode());
            }
        }
    }
}
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// A list of nested rich-text items plus a flag for ordered numbering. The element type of
    /// Items comes from the State namespace, unlike the nested types the other blocks reference.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateComment_Messages_CreateComment_RichText_ListItemBlock
        : global::System.IEquatable<CreateComment_Messages_CreateComment_RichText_ListItemBlock>
        , ICreateComment_Messages_CreateComment_RichText_ListItemBlock
    {
        /// <summary>
        /// The list is stored by reference, not copied, so the block stays unchanged only as long
        /// as the supplied list is not modified elsewhere. Items must also be non-null, because
        /// GetHashCode enumerates it directly.
        /// </summary>
        public CreateComment_Messages_CreateComment_RichText_ListItemBlock(
            bool ordered,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items> items)
        {
            Ordered = ordered;
            Items = items;
        }

        public bool Ordered { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items>
            Items { get; }

        /// <inheritdoc cref="global::System.IEquatable{T}.Equals(T)" />
        public virtual bool Equals(
            global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_ListItemBlock? other)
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

            // Ordered is compared as boxed bools. The item lists are compared by StrawberryShake's
            // ComparisonHelper.SequenceEqual rather than by reference, so two separately built but
            // matching lists count as equal.
            return object.Equals(Ordered, other.Ordered) && global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Items, other.Items);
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

            return Equals((global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_ListItemBlock)obj);
        }

        /// <inheritdoc cref="global::System.Object.GetHashCode" />
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 5;
                // bool hashes to 1 for true and 0 for false. With no items, an ordered list hashes
                // as 5 ^ 397 = 392 and an unordered one stays at 5.
                hash ^= 397 * Ordered.GetHashCode();
                // XOR ignores order and cancels pairs. The items [a, b] and [b, a] hash alike, and
                // [a, a] hashes the same as an empty list because the two identical terms cancel.
                // Equal lists still always get equal hashes.
                foreach (var item in Items)
                {
                    hash ^= 397 * item.GetHashCode();
                }

                return hash;
            }
        }
    }
}
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// A mention of a user by Guid, with an optional user object alongside it. Equality requires
    /// the same UserId and applies the both-null-or-equal rule to User.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateComment_Messages_CreateComment_RichText_MentionBlock
        : global::System.IEquatable<CreateComment_Messages_CreateComment_RichText_MentionBlock>
        , ICreateComment_Messages_CreateComment_RichText_MentionBlock
    {
        public CreateComment_Messages_CreateComment_RichText_MentionBlock(
            global::System.Guid userId,
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User? user)
        {
            UserId = userId;
            User = user;
        }

        /// <summary>
        /// Always present, since Guid is a value type. This is the field that identifies the
        /// mentioned user even when User is null.
        /// </summary>
        public global::System.Guid UserId { get; }

        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User?
            User { get; }

        /// <inheritdoc cref="global::System.IEquatable{T}.Equals(T)" />
        public virtual bool Equals(
            global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_MentionBlock? other)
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

            // A mention whose User is set never equals one with the same UserId but User null, so
            // a filled and an unfilled copy of the same mention compare unequal.
            return UserId.Equals(other.UserId) && ((User is null && other.User is null) || (User is not null && User.Equals(other.User)));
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

            return Equals((global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_MentionBlock)obj);
        }

        /// <inheritdoc cref="global::System.Object.GetHashCode" />
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 5;
                // A mention without User hashes as 5 ^ 397 * UserId.GetHashCode(). Setting User
                // XORs one more term on top of that.
                hash ^= 397 * UserId.GetHashCode();
                if (User is not null)
                {
                    hash ^= 397 * User.GetHashCode();
                }

                return hash;
            }
        }
    }
}
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// A reference to content by its sri string, with a display name and a file size. All three are
    /// required and all take part in equality.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateComment_Messages_CreateComment_RichText_SriReferenceBlock
        : global::System.IEquatable<CreateComment_Messages_CreateComment_RichText_SriReferenceBlock>
        , ICreateComment_Messages_CreateComment_RichText_SriReferenceBlock
    {
        /// <summary>
        /// No check is made that sri or displayName is non-null, yet both are dereferenced
        /// unguarded in Equals and GetHashCode.
        /// </summary>
        public CreateComment_Messages_CreateComment_RichText_SriReferenceBlock(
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

        /// <inheritdoc cref="global::System.IEquatable{T}.Equals(T)" />
        public virtual bool Equals(
            global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_SriReferenceBlock? other)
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

            // DisplayName is part of equality, so two references to the same Sri under different
            // names are unequal. FileSize compares as boxed longs.
            return Sri.Equals(other.Sri) && DisplayName.Equals(other.DisplayName) && object.Equals(FileSize, other.FileSize);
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

            return Equals((global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_SriReferenceBlock)obj);
        }

        /// <inheritdoc cref="global::System.Object.GetHashCode" />
        public override int GetHashCode()
        {
            unchecked
            {
                // The order-free XOR means exchanging the values of Sri and DisplayName leaves the
                // hash unchanged. Equals, which compares field to field, still separates them.
                return 5 ^ (397 * Sri.GetHashCode()) ^ (397 * DisplayName.GetHashCode()) ^ (397 * FileSize.GetHashCode());
            }
        }
    }
}
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// A versioned collection of drawn shapes. Version is an int and Shapes a read-only list of
    /// shape interfaces from the State namespace.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateComment_Messages_CreateComment_Annotations_AnnotationSet
        : global::System.IEquatable<CreateComment_Messages_CreateComment_Annotations_AnnotationSet>
        , ICreateComment_Messages_CreateComment_Annotations_AnnotationSet
    {
        /// <summary>
        /// The shapes list is kept by reference without copying and must be non-null, since
        /// GetHashCode iterates it unguarded.
        /// </summary>
        public CreateComment_Messages_CreateComment_Annotations_AnnotationSet(
            int version,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes> shapes)
        {
            Version = version;
            Shapes = shapes;
        }

        public int Version { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes>
            Shapes { get; }

        /// <inheritdoc cref="global::System.IEquatable{T}.Equals(T)" />
        public virtual bool Equals(
            global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Annotations_AnnotationSet? other)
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

            // Equality needs the same Version and matching shape sequences, so identical shapes
            // under a different version number make two sets unequal.
            return object.Equals(Version, other.Version) && global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Shapes, other.Shapes);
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

            return Equals((global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Annotations_AnnotationSet)obj);
        }

        /// <inheritdoc cref="global::System.Object.GetHashCode" />
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 5;
                // Int32.GetHashCode returns the value itself. Version 0 with no shapes hashes to
                // 5, and Version 1 with no shapes hashes to 5 ^ 397 = 392.
                hash ^= 397 * Version.GetHashCode();
                // As with list items, shape order does not affect the hash and a repeated
                // identical shape cancels out. Only Equals, through the sequence comparison, sees
                // order and duplicates.
                foreach (var item in Shapes)
                {
                    hash ^= 397 * item.GetHashCode();
                }

                return hash;
            }
        }
    }
}
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Five formatting flags for a run of text, each compared separately. Every combination of
    /// flags is a distinct value under Equals.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateComment_Messages_CreateComment_RichText_Annotations_Annotations
        : global::System.IEquatable<CreateComment_Messages_CreateComment_RichText_Annotations_Annotations>
        , ICreateComment_Messages_CreateComment_RichText_Annotations_Annotations
    {
        /// <summary>
        /// All five flags are value-type bools, so no argument can be null and Equals and
        /// GetHashCode never throw on this class's own fields.
        /// </summary>
        public CreateComment_Messages_CreateComment_RichText_Annotations_Annotations(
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

        /// <inheritdoc cref="global::System.IEquatable{T}.Equals(T)" />
        public virtual bool Equals(
            global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Annotations_Annotations? other)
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

            // Each flag is compared as a boxed bool through object.Equals, so bold-only and
            // italic-only annotations are unequal even though their hashes match.
            return object.Equals(Bold, other.Bold) && object.Equals(Italic, other.Italic) && object.Equals(Strikethrough, other.Strikethrough) && object.Equals(Underline, other.Underline) && object.Equals(Code, other.Code);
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

            return Equals((global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Annotations_Annotations)obj);
        }

        /// <inheritdoc cref="global::System.Object.GetHashCode" />
        public override int GetHashCode()
        {
            unchecked
            {
                // Every flag hashes to 1 or 0 and uses the same multiplier, so the hash reflects
                // only whether an odd or even number of flags is set. All flags false gives 5, any
                // single flag gives 5 ^ 397 = 392, and bold plus italic gives 5 again.
                return 5 ^ (397 * Bold.GetHashCode()) ^ (397 * Italic.GetHashCode()) ^ (397 * Strikethrough.GetHashCode()) ^ (397 * Underline.GetHashCode()) ^ (397 * Code.GetHashCode());
            }
        }
    }
}
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// A run of text nested inside a list item. It has the same fields and rules as the top-level
    /// text block but is a distinct class, so Equals between the two always returns false.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateComment_Messages_CreateComment_RichText_Items_TextBlock
        : global::System.IEquatable<CreateComment_Messages_CreateComment_RichText_Items_TextBlock>
        , ICreateComment_Messages_CreateComment_RichText_Items_TextBlock
    {
        /// <summary>
        /// The annotations parameter uses the same interface as the top-level text block. Content
        /// is stored without a null check and must be non-null for Equals and GetHashCode to work.
        /// </summary>
        public CreateComment_Messages_CreateComment_RichText_Items_TextBlock(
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

        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations? Annotations { get; }

        /// <inheritdoc cref="global::System.IEquatable{T}.Equals(T)" />
        public virtual bool Equals(
            global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_TextBlock? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // This exact-type check is what keeps a nested text block from matching a top-level
            // one that holds identical content, link and formatting.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // Content must match exactly. Href and Annotations each count as equal only when both
            // are null or this side's Equals accepts the other's value.
            return Content.Equals(other.Content) && ((Href is null && other.Href is null) || (Href is not null && Href.Equals(other.Href))) && ((Annotations is null && other.Annotations is null) || (Annotations is not null && Annotations.Equals(other.Annotations)));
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

            return Equals((global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_TextBlock)obj);
        }

        /// <inheritdoc cref="global::System.Object.GetHashCode" />
        public override int GetHashCode()
        {
            unchecked
            {
                // A run with content hash c and neither link nor formatting hashes to 5 ^ 397 * c.
                // Each optional field that is present XORs in one more term.
                var hash = 5;
                hash ^= 397 * Content.GetHashCode();
                if (Href is not null)
                {
                    hash ^= 397 * Href.GetHashCode();
                }

                if (Annotations is not null)
                {
                    hash ^= 397 * Annotations.GetHashCode();
                }

                return hash;
            }
        }
    }
}
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// File metadata for an attachment nested inside a list item. It has the same five fields and
    /// comparison rules as the top-level attachment block but a separate type, so the two never
    /// compare equal.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateComment_Messages_CreateComment_RichText_Items_AttachmentBlock
        : global::System.IEquatable<CreateComment_Messages_CreateComment_RichText_Items_AttachmentBlock>
        , ICreateComment_Messages_CreateComment_RichText_Items_AttachmentBlock
    {
        /// <summary>
        /// Arguments are assigned unchecked. Filename and s3Key must be non-null, because Equals
        /// and GetHashCode call methods on them directly.
        /// </summary>
        public CreateComment_Messages_CreateComment_RichText_Items_AttachmentBlock(
            global::System.Guid id,
            string filename,
            string? filetype,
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

        public string? Filetype { get; }

        public long SizeBytes { get; }

        public string S3Key { get; }

        /// <inheritdoc cref="global::System.IEquatable{T}.Equals(T)" />
        public virtual bool Equals(
            global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_AttachmentBlock? other)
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

            // Id, Filename and S3Key must match exactly, Filetype follows the both-null-or-equal
            // rule, and SizeBytes compares as boxed longs.
            return Id.Equals(other.Id) && Filename.Equals(other.Filename) && ((Filetype is null && other.Filetype is null) || (Filetype is not null && Filetype.Equals(other.Filetype))) && object.Equals(SizeBytes, other.SizeBytes) && S3Key.Equals(other.S3Key);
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

            return Equals((global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_AttachmentBlock)obj);
        }

        /// <inheritdoc cref="global::System.Object.GetHashCode" />
        public override int GetHashCode()
        {
            unchecked
            {
                // A null Filetype contributes 397 * 0 = 0. Because every field uses the same
                // multiplier, exchanging the values of two fields does not change the hash.
                return 5 ^ (397 * Id.GetHashCode()) ^ (397 * Filename.GetHashCode()) ^ (397 * (Filetype?.GetHashCode() ?? 0)) ^ (397 * SizeBytes.GetHashCode()) ^ (397 * S3Key.GetHashCode());
            }
        }
    }
}
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// A mention nested inside a list item, keyed by UserId with an optional User. It follows the
    /// same rules as the top-level mention but is a separate type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateComment_Messages_CreateComment_RichText_Items_MentionBlock
        : global::System.IEquatable<CreateComment_Messages_CreateComment_RichText_Items_MentionBlock>
        , ICreateComment_Messages_CreateComment_RichText_Items_MentionBlock
    {
        /// <summary>
        /// Only user may be null. The Guid is a value type and is always present for Equals and
        /// GetHashCode.
        /// </summary>
        public CreateComment_Messages_CreateComment_RichText_Items_MentionBlock(
            global::System.Guid userId,
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User? user)
        {
            UserId = userId;
            User = user;
        }

        public global::System.Guid UserId { get; }

        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User?
            User { get; }

        /// <inheritdoc cref="global::System.IEquatable{T}.Equals(T)" />
        public virtual bool Equals(
            global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_MentionBlock? other)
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

            // Equal only when the UserIds match and either both User values are null or this
            // User's Equals accepts the other.
            return UserId.Equals(other.UserId) && ((User is null && other.User is null) || (User is not null && User.Equals(other.User)));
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

            return Equals((global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_MentionBlock)obj);
        }

        /// <inheritdoc cref="global::System.Object.GetHashCode" />
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 5;
                hash ^= 397 * UserId.GetHashCode();
                // Skipping a null User keeps the hash at 5 ^ 397 * UserId.GetHashCode(), the same
                // as a present User whose hash is 0.
                if (User is not null)
                {
                    hash ^= 397 * User.GetHashCode();
                }

                return hash;
            }
        }
    }
}
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// A reference by sri string nested inside a list item, with display name and file size. It
    /// matches the top-level reference class field for field but is a distinct type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateComment_Messages_CreateComment_RichText_Items_SriReferenceBlock
        : global::System.IEquatable<CreateComment_Messages_CreateComment_RichText_Items_SriReferenceBlock>
        , ICreateComment_Messages_CreateComment_RichText_Items_SriReferenceBlock
    {
        /// <summary>
        /// The strings are stored without validation and must be non-null, because both Equals and
        /// GetHashCode call methods on them.
        /// </summary>
        public CreateComment_Messages_CreateComment_RichText_Items_SriReferenceBlock(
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

        /// <inheritdoc cref="global::System.IEquatable{T}.Equals(T)" />
        public virtual bool Equals(
            global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_SriReferenceBlock? other)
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

            // All three fields must match. A different display name or file size alone makes two
            // references unequal.
            return Sri.Equals(other.Sri) && DisplayName.Equals(other.DisplayName) && object.Equals(FileSize, other.FileSize);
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

            return Equals((global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_SriReferenceBlock)obj);
        }

        /// <inheritdoc cref="global::System.Object.GetHashCode" />
        public override int GetHashCode()
        {
            unchecked
            {
                // Each field is XORed in with multiplier 397, so the hash is order-free across
                // fields, while Equals compares field to field.
                return 5 ^ (397 * Sri.GetHashCode()) ^ (397 * DisplayName.GetHashCode()) ^ (397 * FileSize.GetHashCode());
            }
        }
    }
}
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// A single drawn shape: the tool used, a color string, a stroke width as a double, and a
    /// required geometry object.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateComment_Messages_CreateComment_Annotations_Shapes_AnnotationShape
        : global::System.IEquatable<CreateComment_Messages_CreateComment_Annotations_Shapes_AnnotationShape>
        , ICreateComment_Messages_CreateComment_Annotations_Shapes_AnnotationShape
    {
        /// <summary>
        /// Geometry is non-nullable but unchecked here. A null would throw in Equals when this
        /// instance is the receiver, and always in GetHashCode.
        /// </summary>
        public CreateComment_Messages_CreateComment_Annotations_Shapes_AnnotationShape(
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

        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry
            Geometry { get; }

        /// <inheritdoc cref="global::System.IEquatable{T}.Equals(T)" />
        public virtual bool Equals(
            global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Annotations_Shapes_AnnotationShape? other)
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

            // StrokeWidth compares through object.Equals, which uses double.Equals. Unlike ==,
            // double.Equals treats NaN as equal to NaN, so two shapes whose widths are both NaN
            // can still be equal. Tool and Geometry rely on their own Equals implementations.
            return Tool.Equals(other.Tool) && Color.Equals(other.Color) && object.Equals(StrokeWidth, other.StrokeWidth) && Geometry.Equals(other.Geometry);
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

            return Equals((global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Annotations_Shapes_AnnotationShape)obj);
        }

        /// <inheritdoc cref="global::System.Object.GetHashCode" />
        public override int GetHashCode()
        {
            unchecked
            {
                // All four fields are always present, so no term is skipped. A shape's hash
                // therefore changes whenever its tool, color, width or geometry hash changes,
                // apart from coincidental XOR collisions.
                return 5 ^ (397 * Tool.GetHashCode()) ^ (397 * Color.GetHashCode()) ^ (397 * StrokeWidth.GetHashCode()) ^ (397 * Geometry.GetHashCode());
            }
        }
    }
}
