using System;
using System.CodeDom.Compiler;
using Ixdalor.GraphQL.State;
using StrawberryShake;
using StrawberryShake.Internal;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class EntryPlacement : IEntryPlacementInfo , IEquatable<EntryPlacement>
    {
        private global::System.String _value_sri;
        private bool _set_sri;
        private global::System.String _value_relativePath;
        private bool _set_relativePath;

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

            return Equals((EntryPlacement)obj);
        }

        /// <inheritdoc />
        public virtual bool Equals(EntryPlacement? other)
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

            return Sri.Equals(other.Sri) && RelativePath.Equals(other.RelativePath);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            int hash = 5;
            hash ^= 397 * Sri.GetHashCode();
            hash ^= 397 * RelativePath.GetHashCode();
            return hash;
        }

        public global::System.String Sri
        {
            get => _value_sri;
            set
            {
                _set_sri = true;
                _value_sri = value;
            }
        }

        bool IEntryPlacementInfo.IsSriSet => _set_sri;

        public global::System.String RelativePath
        {
            get => _value_relativePath;
            set
            {
                _set_relativePath = true;
                _value_relativePath = value;
            }
        }

        bool IEntryPlacementInfo.IsRelativePathSet => _set_relativePath;
    }
}
