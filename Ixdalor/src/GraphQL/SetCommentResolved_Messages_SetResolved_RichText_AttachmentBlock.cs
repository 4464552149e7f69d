/*
 * Describes a file attached within the rich text of the set-resolved result. It holds an
 * identifier, the file's name and type, its size in bytes and a storage key, all fixed at
 * construction. Equality compares all five fields by value, and the hash mixes the same five
 * fields. Two attachments built from identical data are therefore equal and hash alike.
 */
using System.CodeDom.Compiler;
using System;
using StrawberryShake;
using StrawberryShake.Internal;
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class SetCommentResolved_Messages_SetResolved_RichText_AttachmentBlock : global::System.IEquatable<SetCommentResolved_Messages_SetResolved_RichText_AttachmentBlock>, ISetCommentResolved_Messages_SetResolved_RichText_AttachmentBlock
    {
        /// <summary>
        /// Filename, Filetype and S3Key must be non-null, because Equals calls Equals on them
        /// directly and GetHashCode hashes them with no null checks.
        /// </summary>
        public SetCommentResolved_Messages_SetResolved_RichText_AttachmentBlock(global::System.Guid id, global::System.String filename, global::System.String filetype, global::System.Int64 sizeBytes, global::System.String s3Key)
        {
            Id = id;
            Filename = filename;
            Filetype = filetype;
            SizeBytes = sizeBytes;
            S3Key = s3Key;
        }
        
        public global::System.Guid Id { get; }
        
        public global::System.String Filename { get; }
        
        public global::System.String Filetype { get; }
        
        public global::System.Int64 SizeBytes { get; }
        
        public global::System.String S3Key { get; }
        // <summary>
        // Determines whether the specified object is equal to the current object.
        // </summary>
        public virtual bool Equals(global::Ixdalor.GraphQL.SetCommentResolved_Messages_SetResolved_RichText_AttachmentBlock? other)
        {
            if (other is null)
            {
                return false;
            }
    
            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }
    
            // Only the exact same runtime type can be equal, so a derived type never matches.
            if (other.GetType() != GetType())
            {
                return false;
            }
    
            // String.Equals(string) is ordinal and case-sensitive, so names that differ only in
            // letter case are unequal. SizeBytes is boxed and compared by value.
            return Id.Equals(other.Id) && Filename.Equals(other.Filename) && Filetype.Equals(other.Filetype) && global::System.Object.Equals(SizeBytes, other.SizeBytes) && S3Key.Equals(other.S3Key);
        }
        
        // <summary>
        // Determines whether the specified object is equal to the current object.
        // </summary>
        public override bool Equals(object? obj)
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
    
            // The type check above guarantees that this cast succeeds.
            return Equals((SetCommentResolved_Messages_SetResolved_RichText_AttachmentBlock) obj);
        }
        
        // <summary>
        // Serves as the default hash function.
        // </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // Each field's hash is multiplied by 397 and XORed into the seed of 5, and
                // unchecked lets the product wrap.
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * Filename.GetHashCode();
                hash ^= 397 * Filetype.GetHashCode();
                // Int64.GetHashCode folds the upper and lower 32 bits together. A SizeBytes of
                // 1024 hashes to 1024 and contributes 397 * 1024 = 406528.
                hash ^= 397 * SizeBytes.GetHashCode();
                hash ^= 397 * S3Key.GetHashCode();
                return hash;
            }
        }
    }
}
