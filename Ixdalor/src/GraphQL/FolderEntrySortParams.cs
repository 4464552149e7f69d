using System;
using System.CodeDom.Compiler;
using Ixdalor.GraphQL.State;
using StrawberryShake;
using StrawberryShake.Internal;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class FolderEntrySortParams : IFolderEntrySortParamsInfo , IEquatable<FolderEntrySortParams>
    {
        private global::Ixdalor.GraphQL.FolderEntrySortType _value_sortType;
        private bool _set_sortType;
        private global::Ixdalor.GraphQL.SortDirection _value_direction;
        private bool _set_direction;

        /// <inheritdoc />
        public override bool Equals(object? obj)
        {
            if (obj == null)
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

            return Equals((FolderEntrySortParams)obj);
        }

        /// <inheritdoc />
        public virtual bool Equals(FolderEntrySortParams? other)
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

            return SortType.Equals(other.SortType) && Direction.Equals(other.Direction);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            int hash = 5;
            hash ^= 397 * SortType.GetHashCode();
            hash ^= 397 * Direction.GetHashCode();
            return hash;
        }

        public global::Ixdalor.GraphQL.FolderEntrySortType SortType
        {
            get => _value_sortType;
            set
            {
                _set_sortType = true;
                _value_sortType = value;
            }
        }

        bool IFolderEntrySortParamsInfo.IsSortTypeSet => _set_sortType;

        public global::Ixdalor.GraphQL.SortDirection Direction
        {
            get => _value_direction;
            set
            {
                _set_direction = true;
                _value_direction = value;
            }
        }

        bool IFolderEntrySortParamsInfo.IsDirectionSet => _set_direction;
    }
}
