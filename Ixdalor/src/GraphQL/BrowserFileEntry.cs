using System;
using System.CodeDom.Compiler;
using Ixdalor.GraphQL.State;
using StrawberryShake;
using StrawberryShake.Internal;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class BrowserFileEntry : IBrowserFileEntryInfo , IEquatable<BrowserFileEntry>
    {
        private global::System.String _value_filename;
        private bool _set_filename;
        private global::System.Int64 _value_fileSize;
        private bool _set_fileSize;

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

            return Equals((BrowserFileEntry)obj);
        }

        /// <inheritdoc />
        public virtual bool Equals(BrowserFileEntry? other)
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

            return Filename.Equals(other.Filename) && Equals(FileSize, other.FileSize);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            int hash = 5;
            hash ^= 397 * Filename.GetHashCode();
            hash ^= 397 * FileSize.GetHashCode();
            return hash;
        }

        public global::System.String Filename
        {
            get => _value_filename;
            set
            {
                _set_filename = true;
                _value_filename = value;
            }
        }

        bool IBrowserFileEntryInfo.IsFilenameSet => _set_filename;

        public global::System.Int64 FileSize
        {
            get => _value_fileSize;
            set
            {
                _set_fileSize = true;
                _value_fileSize = value;
            }
        }

        bool IBrowserFileEntryInfo.IsFileSizeSet => _set_fileSize;
    }
}
