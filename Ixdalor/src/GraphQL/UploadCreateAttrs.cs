using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Ixdalor.GraphQL.State;
using StrawberryShake;
using StrawberryShake.Internal;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class UploadCreateAttrs : IUploadCreateAttrsInfo , IEquatable<UploadCreateAttrs>
    {
        private global::System.String _value_destination;
        private bool _set_destination;
        private global::System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.BrowserFileEntry> _value_entrySourcePaths;
        private bool _set_entrySourcePaths;
        private global::System.Guid? _value_sourceAgentId;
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

            return Equals((UploadCreateAttrs)obj);
        }

        /// <inheritdoc />
        public virtual bool Equals(UploadCreateAttrs? other)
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

            return (Destination.Equals(other.Destination)) &&
                ((ComparisonHelper.SequenceEqual(EntrySourcePaths, other.EntrySourcePaths)) &&
                ((SourceAgentId is not null || other.SourceAgentId is not null) ?
                    (SourceAgentId is not null ? SourceAgentId.Equals(other.SourceAgentId) : false)
                    : true));
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            int hash = 5;
            hash ^= 397 * Destination.GetHashCode();

            foreach (var item in EntrySourcePaths)
            {
                hash ^= 397 * item.GetHashCode();
            }

            if (SourceAgentId is not null)
            {
                hash ^= 397 * SourceAgentId.GetHashCode();
            }

            return hash;
        }

        public global::System.String Destination
        {
            get => _value_destination;
            set
            {
                _set_destination = true;
                _value_destination = value;
            }
        }

        bool IUploadCreateAttrsInfo.IsDestinationSet => _set_destination;

        public global::System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.BrowserFileEntry> EntrySourcePaths
        {
            get => _value_entrySourcePaths;
            set
            {
                _set_entrySourcePaths = true;
                _value_entrySourcePaths = value;
            }
        }

        bool IUploadCreateAttrsInfo.IsEntrySourcePathsSet => _set_entrySourcePaths;

        public global::System.Guid? SourceAgentId
        {
            get => _value_sourceAgentId;
            set
            {
                _set_sourceAgentId = true;
                _value_sourceAgentId = value;
            }
        }

        bool IUploadCreateAttrsInfo.IsSourceAgentIdSet => _set_sourceAgentId;
    }
}
