/*
 * Models a deleted message as just its id and optional parent id, with value equality over both.
 * Equals treats two absent parent ids as equal and otherwise requires matching values. GetHashCode
 * mixes the same fields and skips the parent id when it is null, so a missing parent adds nothing
 * to the hash.
 */
using Ixdalor.GraphQL;
using System;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;
using IOperationResult = StrawberryShake.IOperationResult;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class DeleteComment_Messages_Delete_Message : global::System.IEquatable<DeleteComment_Messages_Delete_Message>
        , IDeleteComment_Messages_Delete_Message
    {
        public DeleteComment_Messages_Delete_Message(global::System.Guid id, global::System.Nullable<global::System.Guid> parentId)
        {
            Id = id;
            ParentId = parentId;
        }

        public global::System.Guid Id { get; }

        /// <summary>
        /// Parent ID for threaded messages (null if this is a root message)
        /// </summary>
        public global::System.Nullable<global::System.Guid> ParentId { get; }

        public virtual global::System.Boolean Equals(DeleteComment_Messages_Delete_Message other)
        {
            if (other == null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            // The exact-type test means an instance of a derived type never equals one of this
            // type, which keeps Equals symmetric whichever side the call is made from.
            if (other.GetType() != GetType())
            {
                return false;
            }

            if (Id.Equals(other.Id))
            {
                // Empty branches mean the parent ids match and control falls through to return
                // true; a null here against a set value on the other side lands in the else and
                // returns false.
                if (ParentId is null && other.ParentId is null)
                {
                }
                else if (ParentId is not null && ParentId.Equals(other.ParentId))
                {
                }
                else
                {
                    return false;
                }

                return true;
            }

            return false;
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

            // The cast cannot fail because the runtime type was just checked to equal this
            // instance's type.
            return Equals((DeleteComment_Messages_Delete_Message)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                // Example: if Id hashed to 1 and ParentId were null, the result would be 5 ^ 397,
                // which is 392.
                if (ParentId != null)
                {
                    hash ^= 397 * ParentId.GetHashCode();
                }

                return hash;
            }
        }
    }
}
