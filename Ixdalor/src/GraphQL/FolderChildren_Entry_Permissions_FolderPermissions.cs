using System;
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class FolderChildren_Entry_Permissions_FolderPermissions : global::System.IEquatable<FolderChildren_Entry_Permissions_FolderPermissions>, IFolderChildren_Entry_Permissions_FolderPermissions
    {
        public FolderChildren_Entry_Permissions_FolderPermissions(
            global::System.Boolean canEdit,
            global::System.Boolean canDownload,
            global::System.Boolean canManageInvites)
        {
            CanEdit = canEdit;
            CanDownload = canDownload;
            CanManageInvites = canManageInvites;
        }

        public global::System.Boolean CanEdit { get; }
        public global::System.Boolean CanDownload { get; }
        public global::System.Boolean CanManageInvites { get; }

        public virtual bool Equals(FolderChildren_Entry_Permissions_FolderPermissions other)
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

            return
                object.Equals(CanEdit, other.CanEdit) &&
                object.Equals(CanDownload, other.CanDownload) &&
                object.Equals(CanManageInvites, other.CanManageInvites);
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

            return Equals((FolderChildren_Entry_Permissions_FolderPermissions)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * CanEdit.GetHashCode();
                hash ^= 397 * CanDownload.GetHashCode();
                hash ^= 397 * CanManageInvites.GetHashCode();
                return hash;
            }
        }
    }
}
