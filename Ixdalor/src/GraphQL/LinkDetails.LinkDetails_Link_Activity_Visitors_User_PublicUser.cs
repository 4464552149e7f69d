using StrawberryShake.Internal;
using System.CodeDom.Compiler;
using System;
using RT=StrawberryShake;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class LinkDetails_Link_Activity_Visitors_User_PublicUser : IEquatable<LinkDetails_Link_Activity_Visitors_User_PublicUser>, ILinkDetails_Link_Activity_Visitors_User_PublicUser, ILinkDetails_Link_Activity_Visitors_User
    {
        public LinkDetails_Link_Activity_Visitors_User_PublicUser(global::System.Guid id, string displayName, string? email, string? profilePictureUrl)
        {
            Id = id;
            DisplayName = displayName;
            Email = email;
            ProfilePictureUrl = profilePictureUrl;
        }

        public global::System.Guid Id { get; }

        public string DisplayName { get; }

        public string? Email { get; }

        public string? ProfilePictureUrl { get; }

        public virtual bool Equals(LinkDetails_Link_Activity_Visitors_User_PublicUser? other)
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

            return Id.Equals(other.Id) && DisplayName.Equals(other.DisplayName) && string.Equals(Email, other.Email) && string.Equals(ProfilePictureUrl, other.ProfilePictureUrl);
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

            return Equals((LinkDetails_Link_Activity_Visitors_User_PublicUser)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= (397 * Id.GetHashCode());
                hashCode ^= (397 * DisplayName.GetHashCode());
                if (Email is not null)
                {
                    hashCode ^= (397 * Email.GetHashCode());
                }

                if (ProfilePictureUrl is not null)
                {
                    hashCode ^= (397 * ProfilePictureUrl.GetHashCode());
                }
                return hashCode;
            }
        }
    }
}
