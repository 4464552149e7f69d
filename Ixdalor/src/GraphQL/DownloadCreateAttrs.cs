using System;
using System.CodeDom.Compiler;
using Ixdalor.GraphQL.State;
using StrawberryShake;
using StrawberryShake.Internal;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class DownloadCreateAttrs : IDownloadCreateAttrsInfo , IEquatable<DownloadCreateAttrs>
    {
        private global::System.Guid _value_sourceAgentId;
        private bool _set_sourceAgentId;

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

            return Equals((DownloadCreateAttrs)obj);
        }

        /// <inheritdoc />
        public virtual bool Equals(DownloadCreateAttrs? other)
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

            return SourceAgentId.Equals(other.SourceAgentId);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            int hash = 5;
            hash ^= 397 * SourceAgentId.GetHashCode();
            return hash;
        }

        public global::System.Guid SourceAgentId
        {
            get => _value_sourceAgentId;
            set
            {
                _set_sourceAgentId = true;
                _value_sourceAgentId = value;
            }
        }

        bool IDownloadCreateAttrsInfo.IsSourceAgentIdSet => _set_sourceAgentId;
    }
}
