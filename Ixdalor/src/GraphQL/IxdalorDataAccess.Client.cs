/*
 * Holds immutable result objects for a CreateReply operation: file attachments, lists, mentions,
 * Sri references, text runs, text style flags and drawn annotation shapes. Several Items_ classes
 * repeat a top-level shape as separate types. Every class receives all its values through its
 * constructor and exposes them only as get-only properties, so an instance does not change after
 * creation. Equality is by value: Equals(object) rejects null and other runtime types, then hands
 * off to the typed Equals, which compares field by field and defers to nested objects and lists.
 * GetHashCode XORs 397 times each field's hash into a seed of 5, so it agrees with Equals but
 * ignores field order.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Describes an uploaded file by Guid Id, name, type, byte size and storage key; two blocks are
    /// equal only when all five values match.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateReply_Messages_CreateReply_RichText_AttachmentBlock
        : global::System.IEquatable<CreateReply_Messages_CreateReply_RichText_AttachmentBlock>
        , ICreateReply_Messages_CreateReply_RichText_AttachmentBlock
    {
        /// <summary>
        /// Stores the arguments as given, with no checks. A null string is accepted here, but
        /// Equals and GetHashCode later call members on Filename, Filetype and S3Key, so a null
        /// there throws at that point.
        /// </summary>
        public CreateReply_Messages_CreateReply_RichText_AttachmentBlock(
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

        /// <summary>
        /// Checks run in a set order: null first, then reference identity as a shortcut, then exact
        /// runtime type. Because of the type check, an instance of a subclass is never equal to an
        /// instance of this class, even with the same values.
        /// </summary>
        public virtual global::System.Boolean Equals(
            CreateReply_Messages_CreateReply_RichText_AttachmentBlock? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // string.Equals here is ordinal and case-sensitive, so "Report.PDF" and "report.pdf"
            // differ. The && chain stops at the first mismatch, testing Id first.
            return
                Id.Equals(other.Id) &&
                Filename.Equals(other.Filename) &&
                Filetype.Equals(other.Filetype) &&
                SizeBytes.Equals(other.SizeBytes) &&
                S3Key.Equals(other.S3Key);
        }

        /// <summary>
        /// Repeats the three guards so the type behaves correctly in collections and object
        /// comparisons; once the runtime types match, the cast below cannot fail.
        /// </summary>
        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((CreateReply_Messages_CreateReply_RichText_AttachmentBlock) obj);
        }

        /// <summary>
        /// unchecked lets 397 * hash wrap around instead of throwing under a checked build setting.
        /// Each field hash is combined by XOR, so the result does not depend on field order. Equal
        /// objects get equal hashes because each field's hash agrees with the Equals used above.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                hashCode ^= 397 * Filename.GetHashCode();
                hashCode ^= 397 * Filetype.GetHashCode();
                hashCode ^= 397 * SizeBytes.GetHashCode();
                hashCode ^= 397 * S3Key.GetHashCode();
                return hashCode;
            }
        }
    }

    /// <summary>
    /// An ordered or unordered list block whose entries are typed by an interface from the State
    /// namespace; equality compares the flag and then the entries.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateReply_Messages_CreateReply_RichText_ListItemBlock
        : global::System.IEquatable<CreateReply_Messages_CreateReply_RichText_ListItemBlock>
        , ICreateReply_Messages_CreateReply_RichText_ListItemBlock
    {
        /// <summary>
        /// Keeps the list reference that was passed in. If the caller later changes the list behind
        /// that IReadOnlyList, this block's equality and hash change with it.
        /// </summary>
        public CreateReply_Messages_CreateReply_RichText_ListItemBlock(
            bool ordered,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items> items)
        {
            Ordered = ordered;
            Items = items;
        }

        public bool Ordered { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items>
            Items { get; }

        public virtual global::System.Boolean Equals(
            CreateReply_Messages_CreateReply_RichText_ListItemBlock? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Ordered is compared first. The lists then go through StrawberryShake's SequenceEqual
            // helper, which pairs entries by position, so [a, b] and [b, a] are not equal.
            return
                Ordered.Equals(other.Ordered) &&
                global::StrawberryShake.Internal.ComparisonHelper.
                    SequenceEqual<
                        global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items
                        >(Items, other.Items);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((CreateReply_Messages_CreateReply_RichText_ListItemBlock) obj);
        }

        /// <summary>
        /// Every entry is folded in with the same XOR step, so [a, b] and [b, a] share a hash while
        /// Equals tells them apart. The hash contract allows this. Two equal entries cancel: for
        /// [a, a] the entry terms give 397*h ^ 397*h = 0, the same as an empty list with the same
        /// Ordered value. foreach enumerates Items, so Items must be non-null here.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Ordered.GetHashCode();
                foreach (var item in Items)
                {
                    hashCode ^= 397 * item.GetHashCode();
                }

                return hashCode;
            }
        }
    }

    /// <summary>
    /// Refers to a user by Guid and carries a user object that may be null; equality needs the same
    /// UserId and an equal or jointly null User.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateReply_Messages_CreateReply_RichText_MentionBlock
        : global::System.IEquatable<CreateReply_Messages_CreateReply_RichText_MentionBlock>
        , ICreateReply_Messages_CreateReply_RichText_MentionBlock
    {
        public CreateReply_Messages_CreateReply_RichText_MentionBlock(
            global::System.Guid userId,
            ICreateComment_Messages_CreateComment_RichText_User user)
        {
            UserId = userId;
            User = user;
        }

        public global::System.Guid UserId { get; }

        /// <summary>
        /// Typed by the CreateComment user interface, so the object held here decides through its
        /// own Equals and GetHashCode how it compares.
        /// </summary>
        public ICreateComment_Messages_CreateComment_RichText_User User { get; }

        public virtual global::System.Boolean Equals(
            CreateReply_Messages_CreateReply_RichText_MentionBlock? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // UserId is compared first. For User, two nulls count as equal. If this User is null
            // and the other is not, both branches fail and the result is false. Otherwise the
            // nested object's Equals decides.
            return
                UserId.Equals(other.UserId) &&
                (User is null && other.User is null ||
                    User is not null && User.Equals(other.User));
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((CreateReply_Messages_CreateReply_RichText_MentionBlock) obj);
        }

        /// <summary>
        /// A null User adds nothing. With UserId hash g the result is 5 ^ 397*g, the same value as
        /// when User is present but hashes to 0.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * UserId.GetHashCode();

                if (User is not null)
                {
                    hashCode ^= 397 * User.GetHashCode();
                }

                return hashCode;
            }
        }
    }

    /// <summary>
    /// References a file by an Sri string, a display name and a size in a long; all three must
    /// match for two blocks to be equal.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateReply_Messages_CreateReply_RichText_SriReferenceBlock
        : global::System.IEquatable<CreateReply_Messages_CreateReply_RichText_SriReferenceBlock>
        , ICreateReply_Messages_CreateReply_RichText_SriReferenceBlock
    {
        public CreateReply_Messages_CreateReply_RichText_SriReferenceBlock(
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

        public virtual global::System.Boolean Equals(
            CreateReply_Messages_CreateReply_RichText_SriReferenceBlock? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Sri and DisplayName use ordinal string Equals and must be non-null on this instance.
            // FileSize is compared as a plain long.
            return
                Sri.Equals(other.Sri) &&
                DisplayName.Equals(other.DisplayName) &&
                FileSize.Equals(other.FileSize);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((CreateReply_Messages_CreateReply_RichText_SriReferenceBlock) obj);
        }

        /// <summary>
        /// The three terms are XORed, so swapping values between Sri and DisplayName leaves the
        /// hash unchanged. For example, ("x", "y", n) and ("y", "x", n) hash alike but are not
        /// equal.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Sri.GetHashCode();
                hashCode ^= 397 * DisplayName.GetHashCode();
                hashCode ^= 397 * FileSize.GetHashCode();
                return hashCode;
            }
        }
    }

    /// <summary>
    /// A versioned collection of drawn shapes. Equality needs the same Version and the same shapes
    /// in the same order.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateReply_Messages_CreateReply_Annotations_AnnotationSet
        : global::System.IEquatable<CreateReply_Messages_CreateReply_Annotations_AnnotationSet>
        , ICreateReply_Messages_CreateReply_Annotations_AnnotationSet
    {
        /// <summary>
        /// Version is stored as given, with no range check, and shapes is not checked for null;
        /// hashing enumerates it later.
        /// </summary>
        public CreateReply_Messages_CreateReply_Annotations_AnnotationSet(
            int version,
            global::System.Collections.Generic.IReadOnlyList
            <global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes> shapes)
        {
            Version = version;
            Shapes = shapes;
        }

        public int Version { get; }

        public global::System.Collections.Generic.IReadOnlyList
            <global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes> Shapes { get; }

        public virtual global::System.Boolean Equals(
            CreateReply_Messages_CreateReply_Annotations_AnnotationSet? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Version is compared before the shapes, so a version mismatch skips the
            // element-by-element comparison entirely.
            return
                Version.Equals(other.Version) &&
                global::StrawberryShake.Internal.ComparisonHelper.
                    SequenceEqual<
                        global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes
                        >(Shapes, other.Shapes);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((CreateReply_Messages_CreateReply_Annotations_AnnotationSet) obj);
        }

        /// <summary>
        /// int hashes to its own value. Version 3 with no shapes gives 5 ^ 1191 = 1186, and each
        /// shape then XORs in 397 times its own hash.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Version.GetHashCode();
                foreach (var item in Shapes)
                {
                    hashCode ^= 397 * item.GetHashCode();
                }

                return hashCode;
            }
        }
    }

    /// <summary>
    /// Five independent style flags for a text run; equality requires all five to match.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateReply_Messages_CreateReply_RichText_Annotations_Annotations
        : global::System.IEquatable<CreateReply_Messages_CreateReply_RichText_Annotations_Annotations>
        , ICreateReply_Messages_CreateReply_RichText_Annotations_Annotations
    {
        public CreateReply_Messages_CreateReply_RichText_Annotations_Annotations(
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

        public virtual global::System.Boolean Equals(
            CreateReply_Messages_CreateReply_RichText_Annotations_Annotations? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return
                Bold.Equals(other.Bold) &&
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

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((CreateReply_Messages_CreateReply_RichText_Annotations_Annotations) obj);
        }

        /// <summary>
        /// bool hashes to 1 for true and 0 for false, so each set flag XORs in 397. The result
        /// depends only on whether the number of set flags is odd or even. All false gives 5, one
        /// flag gives 5 ^ 397 = 392, two flags give 5 again. Bold-only and italic-only therefore
        /// hash alike.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Bold.GetHashCode();
                hashCode ^= 397 * Italic.GetHashCode();
                hashCode ^= 397 * Strikethrough.GetHashCode();
                hashCode ^= 397 * Underline.GetHashCode();
                hashCode ^= 397 * Code.GetHashCode();
                return hashCode;
            }
        }
    }

    /// <summary>
    /// A run of text with an optional link and optional style annotations. Content is always
    /// compared; Href and Annotations may be null.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateReply_Messages_CreateReply_RichText_Items_TextBlock
        : global::System.IEquatable<CreateReply_Messages_CreateReply_RichText_Items_TextBlock>
        , ICreateReply_Messages_CreateReply_RichText_Items_TextBlock
    {
        /// <summary>
        /// Annotations is typed by the CreateComment interface, so it can hold any implementing
        /// object, and equality then rests on that object's Equals.
        /// </summary>
        public CreateReply_Messages_CreateReply_RichText_Items_TextBlock(
            string content,
            string href,
            ICreateComment_Messages_CreateComment_RichText_Annotations annotations)
        {
            Content = content;
            Href = href;
            Annotations = annotations;
        }

        public string Content { get; }

        /// <summary>
        /// May be null. An empty string is not null, so a block with "" and one with null are
        /// unequal.
        /// </summary>
        public string Href { get; }

        public ICreateComment_Messages_CreateComment_RichText_Annotations Annotations { get; }

        public virtual global::System.Boolean Equals(
            CreateReply_Messages_CreateReply_RichText_Items_TextBlock? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Content is compared with no null test, so it must be non-null on this instance. Href
            // and Annotations each follow the same null-aware pattern: both null counts as equal,
            // exactly one null counts as unequal, otherwise the value's Equals decides.
            return
                (Content.Equals(other.Content) &&
                    (Href is null && other.Href is null ||
                        Href is not null && Href.Equals(other.Href)) &&
                    ((Annotations is null && other.Annotations is null) ||
                        (Annotations is not null &&
                            Annotations.Equals(other.Annotations))));
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((CreateReply_Messages_CreateReply_RichText_Items_TextBlock) obj);
        }

        /// <summary>
        /// Content's hash is always mixed in; Href and Annotations are mixed in only when present.
        /// String hashes in .NET Core are randomized per process, so these values should not be
        /// stored or compared across runs.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Content.GetHashCode();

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

    /// <summary>
    /// Same five fields and rules as the top-level attachment block, but a separate type. The
    /// GetType checks make an instance of one never equal to an instance of the other, even with
    /// identical values.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateReply_Messages_CreateReply_RichText_Items_AttachmentBlock
        : global::System.IEquatable<CreateReply_Messages_CreateReply_RichText_Items_AttachmentBlock>
        , ICreateReply_Messages_CreateReply_RichText_Items_AttachmentBlock
    {
        public CreateReply_Messages_CreateReply_RichText_Items_AttachmentBlock(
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

        public virtual global::System.Boolean Equals(
            CreateReply_Messages_CreateReply_RichText_Items_AttachmentBlock? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Id goes first, so two attachments with the same Guid but a different Filetype still
            // come out unequal once the later fields are reached.
            return
                Id.Equals(other.Id) &&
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

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((CreateReply_Messages_CreateReply_RichText_Items_AttachmentBlock) obj);
        }

        /// <summary>
        /// A SizeBytes of 0 hashes to 0 and adds nothing, so such a block's hash comes only from
        /// its Id and string fields.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                hashCode ^= 397 * Filename.GetHashCode();
                hashCode ^= 397 * Filetype.GetHashCode();
                hashCode ^= 397 * SizeBytes.GetHashCode();
                hashCode ^= 397 * S3Key.GetHashCode();
                return hashCode;
            }
        }
    }

    /// <summary>
    /// Mirrors the top-level mention block as its own type; the user object may again be null.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateReply_Messages_CreateReply_RichText_Items_MentionBlock
        : global::System.IEquatable<CreateReply_Messages_CreateReply_RichText_Items_MentionBlock>
        , ICreateReply_Messages_CreateReply_RichText_Items_MentionBlock
    {
        public CreateReply_Messages_CreateReply_RichText_Items_MentionBlock(
            global::System.Guid userId,
            ICreateComment_Messages_CreateComment_RichText_User user)
        {
            UserId = userId;
            User = user;
        }

        public global::System.Guid UserId { get; }

        public ICreateComment_Messages_CreateComment_RichText_User User { get; }

        public virtual global::System.Boolean Equals(
            CreateReply_Messages_CreateReply_RichText_Items_MentionBlock? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // When this User is present, the result rests on that object's Equals called with
            // other.User, which may itself be null.
            return
                UserId.Equals(other.UserId) &&
                (User is null && other.User is null ||
                    User is not null && User.Equals(other.User));
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((CreateReply_Messages_CreateReply_RichText_Items_MentionBlock) obj);
        }

        /// <summary>
        /// Same scheme as the top-level mention: a null User leaves only the UserId term on the
        /// seed of 5.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * UserId.GetHashCode();

                if (User is not null)
                {
                    hashCode ^= 397 * User.GetHashCode();
                }

                return hashCode;
            }
        }
    }

    /// <summary>
    /// Mirrors the top-level Sri reference block as its own type, with the same three fields
    /// compared in the same order.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateReply_Messages_CreateReply_RichText_Items_SriReferenceBlock
        : global::System.IEquatable<CreateReply_Messages_CreateReply_RichText_Items_SriReferenceBlock>
        , ICreateReply_Messages_CreateReply_RichText_Items_SriReferenceBlock
    {
        public CreateReply_Messages_CreateReply_RichText_Items_SriReferenceBlock(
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

        public virtual global::System.Boolean Equals(
            CreateReply_Messages_CreateReply_RichText_Items_SriReferenceBlock? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Any long is accepted as FileSize, including 0 or a negative value. Equality only
            // needs the two values to match exactly.
            return
                Sri.Equals(other.Sri) &&
                DisplayName.Equals(other.DisplayName) &&
                FileSize.Equals(other.FileSize);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((CreateReply_Messages_CreateReply_RichText_Items_SriReferenceBlock) obj);
        }

        /// <summary>
        /// As in the top-level type, the three field terms are order-free under XOR.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Sri.GetHashCode();
                hashCode ^= 397 * DisplayName.GetHashCode();
                hashCode ^= 397 * FileSize.GetHashCode();
                return hashCode;
            }
        }
    }

    /// <summary>
    /// A single drawn shape: a tool from the AnnotationTool enum, a colour string, a stroke width
    /// and a geometry object.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateReply_Messages_CreateReply_Annotations_Shapes_AnnotationShape
        : global::System.IEquatable<CreateReply_Messages_CreateReply_Annotations_Shapes_AnnotationShape>
        , ICreateReply_Messages_CreateReply_Annotations_Shapes_AnnotationShape
    {
        /// <summary>
        /// Nothing here checks color or geometry for null, but Equals and GetHashCode both call
        /// members on them.
        /// </summary>
        public CreateReply_Messages_CreateReply_Annotations_Shapes_AnnotationShape(
            AnnotationTool tool,
            string color,
            double strokeWidth,
            ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry geometry)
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

        public virtual global::System.Boolean Equals(
            CreateReply_Messages_CreateReply_Annotations_Shapes_AnnotationShape? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // StrokeWidth uses double.Equals, under which NaN equals NaN, and applies no
            // tolerance, so 1.0 and 1.0000001 differ. Geometry is compared through its own Equals
            // with no null test, unlike the nullable fields in the text and mention blocks.
            return
                Tool.Equals(other.Tool) &&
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

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((CreateReply_Messages_CreateReply_Annotations_Shapes_AnnotationShape) obj);
        }

        /// <summary>
        /// Every one of the four fields is mixed in with no null check, including the enum Tool
        /// through its own hash.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Tool.GetHashCode();
                hashCode ^= 397 * Color.GetHashCode();
                hashCode ^= 397 * StrokeWidth.GetHashCode();
                hashCode ^= 397 * Geometry.GetHashCode();
                return hashCode;
            }
        }
    }

    /// <summary>
    /// The same five style flags as the top-level flag set, as a separate type; the GetType checks
    /// keep instances of the two types from ever comparing equal.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateReply_Messages_CreateReply_RichText_Items_Annotations_Annotations
        : global::System.IEquatable<
            CreateReply_Messages_CreateReply_RichText_Items_Annotations_Annotations>
        , ICreateReply_Messages_CreateReply_RichText_Items_Annotations_Annotations
    {
        public CreateReply_Messages_CreateReply_RichText_Items_Annotations_Annotations(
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

        public virtual global::System.Boolean Equals(
            CreateReply_Messages_CreateReply_RichText_Items_Annotations_Annotations? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // All five flags must match. Because they are bools, the chain is a plain
            // field-by-field comparison with no null handling needed.
            return
                Bold.Equals(other.Bold) &&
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

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((CreateReply_Messages_CreateReply_RichText_Items_Annotations_Annotations) obj);
        }

        /// <summary>
        /// As with the other flag set, every hash is 5 or 392, depending on whether an odd number
        /// of flags is true. For example, Bold and Code both true gives 5 ^ 397 ^ 397 = 5.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Bold.GetHashCode();
                hashCode ^= 397 * Italic.GetHashCode();
                hashCode ^= 397 * Strikethrough.GetHashCode();
                hashCode ^= 397 * Underline.GetHashCode();
                hashCode ^= 397 * Code.GetHashCode();
                return hashCode;
            }
        }
    }
}
