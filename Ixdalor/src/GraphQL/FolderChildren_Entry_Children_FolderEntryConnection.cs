using System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Internal;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class FolderChildren_Entry_Children_FolderEntryConnection : global::System.IEquatable<FolderChildren_Entry_Children_FolderEntryConnection>, IFolderChildren_Entry_Children_FolderEntryConnection
    {
        public FolderChildren_Entry_Children_FolderEntryConnection(
            global::System.Collections.Generic.IReadOnlyList<IFolderChildren_Entry_Children_Edges> edges,
            IFolderChildren_Entry_Children_PageInfo pageInfo)
        {
            Edges = edges;
            PageInfo = pageInfo;
        }

        public global::System.Collections.Generic.IReadOnlyList<IFolderChildren_Entry_Children_Edges> Edges { get; }
        public IFolderChildren_Entry_Children_PageInfo PageInfo { get; }

        public virtual bool Equals(FolderChildren_Entry_Children_FolderEntryConnection other)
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

            return ComparisonHelper.SequenceEqual(Edges, other.Edges) && PageInfo.Equals(other.PageInfo);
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

            return Equals((FolderChildren_Entry_Children_FolderEntryConnection)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                foreach (var item in Edges)
                {
                    hash ^= 397 * item.GetHashCode();
                }
                hash ^= 397 * PageInfo.GetHashCode();
                return hash;
            }
        }
    }
}
