/*
 * Holds the three optional parts of a JobTypeCreateAttrs GraphQL input (download, upload and
 * transfer), each with a flag recording whether it was assigned. The formatter reads the flags
 * through the explicit IJobTypeCreateAttrsInfo members. Equals and GetHashCode look only at the
 * values. Nothing here limits how many of the three parts are set at once.
 */
using System;
using System.CodeDom.Compiler;
using global::System.Threading.Tasks;
using StrawberryShake;
using StrawberryShake.Internal;
using StrawberryShake.Serialization;
using Ixdalor.GraphQL.State;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class JobTypeCreateAttrs
        : global::Ixdalor.GraphQL.State.IJobTypeCreateAttrsInfo
        , global::System.IEquatable<JobTypeCreateAttrs>
    {

        /// <summary>
        /// Every setter raises its flag even when it is given null, and no member lowers the flag
        /// again.
        /// </summary>
        private global::Ixdalor.GraphQL.DownloadCreateAttrs? _value_download;
        private bool _set_download;
        private global::Ixdalor.GraphQL.UploadCreateAttrs? _value_upload;
        private bool _set_upload;
        private global::Ixdalor.GraphQL.TransferCreateAttrs? _value_transfer;
        private bool _set_transfer;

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

            return Equals((global::Ixdalor.GraphQL.JobTypeCreateAttrs)obj);
        }

        /// <summary>
        /// Each part matches when both sides are null, or when this side's non-null value equals
        /// the other's. Checking this side for null first keeps Equals from being called on null.
        /// Flags are ignored, so a never-assigned Upload and one assigned null compare equal, even
        /// though a formatter would send them differently.
        /// </summary>
        public virtual bool Equals(global::Ixdalor.GraphQL.JobTypeCreateAttrs? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Requires the exact same runtime type, so a derived instance never compares equal to
            // this type.
            if (other.GetType() != GetType())
            {
                return false;
            }

            return
                (Download == null && other.Download == null ||
                Download != null && Download.Equals(other.Download)) &&
                (Upload == null && other.Upload == null ||
                Upload != null && Upload.Equals(other.Upload)) &&
                (Transfer == null && other.Transfer == null ||
                Transfer != null && Transfer.Equals(other.Transfer));
        }
        /// <summary>
        /// Null parts are skipped, so an object with all three parts null hashes to 5. Each
        /// non-null part XORs in 397 times its own hash. The arithmetic is unchecked, so the
        /// multiplication can wrap around without raising an exception.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                if (Download != null)
                {
                    hash ^= (397 * Download.GetHashCode());
                }


                if (Upload != null)
                {
                    hash ^= (397 * Upload.GetHashCode());
                }


                if (Transfer != null)
                {
                    hash ^= (397 * Transfer.GetHashCode());
                }


                return hash;
            }
        }
        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.IJobTypeCreateAttrsInfo"/>
        public global::Ixdalor.GraphQL.DownloadCreateAttrs? Download
        {
            get => _value_download;
            set { _set_download = true; _value_download = value; }
        }

        bool global::Ixdalor.GraphQL.State.IJobTypeCreateAttrsInfo.IsDownloadSet => _set_download;

        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.IJobTypeCreateAttrsInfo"/>
        public global::Ixdalor.GraphQL.UploadCreateAttrs? Upload
        {
            get => _value_upload;
            set { _set_upload = true; _value_upload = value; }
        }

        bool global::Ixdalor.GraphQL.State.IJobTypeCreateAttrsInfo.IsUploadSet => _set_upload;

        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.IJobTypeCreateAttrsInfo"/>
        public global::Ixdalor.GraphQL.TransferCreateAttrs? Transfer
        {
            get => _value_transfer;
            set { _set_transfer = true; _value_transfer = value; }
        }

        bool global::Ixdalor.GraphQL.State.IJobTypeCreateAttrsInfo.IsTransferSet => _set_transfer;

    }
}
