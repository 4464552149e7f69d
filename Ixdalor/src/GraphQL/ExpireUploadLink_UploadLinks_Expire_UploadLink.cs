using System;
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class ExpireUploadLink_UploadLinks_Expire_UploadLink : global::System.IEquatable<ExpireUploadLink_UploadLinks_Expire_UploadLink>, IExpireUploadLink_UploadLinks_Expire_UploadLink
    {
        public ExpireUploadLink_UploadLinks_Expire_UploadLink(
            global::System.Guid id,
            global::System.DateTimeOffset? expiresAt)
        {
            Id = id;
            ExpiresAt = expiresAt;
        }

        public global::System.Guid Id { get; }
        public global::System.DateTimeOffset? ExpiresAt { get; }

        public virtual bool Equals(ExpireUploadLink_UploadLinks_Expire_UploadLink other)
        {
            if (other == null)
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

            if (Id.Equals(other.Id))
            {
                if (ExpiresAt.HasValue || other.ExpiresAt.HasValue)
                {
                    if (ExpiresAt.HasValue)
                    {
                        return ExpiresAt.Equals(other.ExpiresAt);
                    }

                    return false;
                }

                return true;
            }

            return false;
        }

        public override bool Equals(object? obj)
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

            return Equals((ExpireUploadLink_UploadLinks_Expire_UploadLink)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                if (ExpiresAt != null)
                {
                    hash ^= 397 * ExpiresAt.GetHashCode();
                }

                return hash;
            }
        }
    }
}
