using System;
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class FolderPermissions_Entry_Permissions_FolderPermissions : global::System.IEquatable<FolderPermissions_Entry_Permissions_FolderPermissions>, IFolderPermissions_Entry_Permissions_FolderPermissions
    {
        public FolderPermissions_Entry_Permissions_FolderPermissions(
            global::System.Boolean canDownload,
            global::System.Boolean canEdit,
            global::System.Boolean canManageInvites)
        {
            CanDownload = canDownload;
            CanEdit = canEdit;
            CanManageInvites = canManageInvites;
        }

        public global::System.Boolean CanDownload { get; }
        public global::System.Boolean CanEdit { get; }
        public global::System.Boolean CanManageInvites { get; }

        public virtual bool Equals(FolderPermissions_Entry_Permissions_FolderPermissions other)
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
                object.Equals(CanDownload, other.CanDownload) &&
                object.Equals(CanEdit, other.CanEdit) &&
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

            return Equals((FolderPermissions_Entry_Permissions_FolderPermissions)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * CanDownload.GetHashCode();
                hash ^= 397 * CanEdit.GetHashCode();
                hash ^= 397 * CanManageInvites.GetHashCode();
                return hash;
            }
        }
    }
}
