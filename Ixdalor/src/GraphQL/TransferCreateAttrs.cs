using System;
using System.CodeDom.Compiler;
using Ixdalor.GraphQL.State;
using StrawberryShake;
using StrawberryShake.Internal;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class TransferCreateAttrs : ITransferCreateAttrsInfo , IEquatable<TransferCreateAttrs>
    {
        private global::System.Guid _value_sourceAgentId;
        private bool _set_sourceAgentId;
        private global::System.String _value_destination;
        private bool _set_destination;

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

            return Equals((TransferCreateAttrs)obj);
        }

        /// <inheritdoc />
        public virtual bool Equals(TransferCreateAttrs? other)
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

            return SourceAgentId.Equals(other.SourceAgentId) && Destination.Equals(other.Destination);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            int hash = 5;
            hash ^= 397 * SourceAgentId.GetHashCode();
            hash ^= 397 * Destination.GetHashCode();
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

        bool ITransferCreateAttrsInfo.IsSourceAgentIdSet => _set_sourceAgentId;

        public global::System.String Destination
        {
            get => _value_destination;
            set
            {
                _set_destination = true;
                _value_destination = value;
            }
        }

        bool ITransferCreateAttrsInfo.IsDestinationSet => _set_destination;
    }
}
