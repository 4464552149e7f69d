using System;
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class FolderChildren_Entry_Children_PageInfo_PageInfo : global::System.IEquatable<FolderChildren_Entry_Children_PageInfo_PageInfo>, IFolderChildren_Entry_Children_PageInfo_PageInfo
    {
        public FolderChildren_Entry_Children_PageInfo_PageInfo(
            global::System.Boolean hasNextPage,
            global::System.String? endCursor)
        {
            HasNextPage = hasNextPage;
            EndCursor = endCursor;
        }

        public global::System.Boolean HasNextPage { get; }
        public global::System.String? EndCursor { get; }

        public virtual bool Equals(FolderChildren_Entry_Children_PageInfo_PageInfo other)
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

            return object.Equals(HasNextPage, other.HasNextPage) && ((EndCursor == null && other.EndCursor == null) || (EndCursor != null && EndCursor.Equals(other.EndCursor)));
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

            return Equals((FolderChildren_Entry_Children_PageInfo_PageInfo)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * HasNextPage.GetHashCode();
                if (EndCursor != null)
                {
                    hash ^= 397 * EndCursor.GetHashCode();
                }

                return hash;
            }
        }
    }
}
