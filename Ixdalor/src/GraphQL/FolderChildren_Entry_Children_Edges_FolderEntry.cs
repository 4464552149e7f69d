using System;
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class FolderChildren_Entry_Children_Edges_FolderEntry : global::System.IEquatable<FolderChildren_Entry_Children_Edges_FolderEntry>, IFolderChildren_Entry_Children_Edges_FolderEntry
    {
        public FolderChildren_Entry_Children_Edges_FolderEntry(
            global::System.String displayName,
            EntryType entryType,
            global::Ixdalor.GraphQL.BundleAssetType? bundleAssetType,
            global::System.String fullPath,
            global::System.String sri,
            global::System.String? thumbnailUrl,
            global::System.Int64 filesizeBytes,
            global::System.DateTimeOffset? dateModified)
        {
            DisplayName = displayName;
            EntryType = entryType;
            BundleAssetType = bundleAssetType;
            FullPath = fullPath;
            Sri = sri;
            ThumbnailUrl = thumbnailUrl;
            FilesizeBytes = filesizeBytes;
            DateModified = dateModified;
        }

        public global::System.String DisplayName { get; }
        public EntryType EntryType { get; }
        public global::Ixdalor.GraphQL.BundleAssetType? BundleAssetType { get; }
        public global::System.String FullPath { get; }
        public global::System.String Sri { get; }
        public global::System.String? ThumbnailUrl { get; }
        public global::System.Int64 FilesizeBytes { get; }
        public global::System.DateTimeOffset? DateModified { get; }

        public virtual bool Equals(FolderChildren_Entry_Children_Edges_FolderEntry other)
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

            if (DisplayName.Equals(other.DisplayName))
            {
                if (EntryType.Equals(other.EntryType))
                {
                    if ((!BundleAssetType.HasValue && !other.BundleAssetType.HasValue) || (BundleAssetType.HasValue && BundleAssetType.Equals(other.BundleAssetType)))
                    {
                        if (FullPath.Equals(other.FullPath))
                        {
                            if (Sri.Equals(other.Sri))
                            {
                                if ((ThumbnailUrl == null && other.ThumbnailUrl == null) || (ThumbnailUrl != null && ThumbnailUrl.Equals(other.ThumbnailUrl)))
                                {
                                    if (object.Equals(FilesizeBytes, other.FilesizeBytes))
                                    {
                                        if (DateModified.HasValue || other.DateModified.HasValue)
                                        {
                                            if (DateModified.HasValue)
                                            {
                                                return DateModified.Equals(other.DateModified);
                                            }

                                            return false;
                                        }

                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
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

            return Equals((FolderChildren_Entry_Children_Edges_FolderEntry)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * DisplayName.GetHashCode();
                hash ^= 397 * EntryType.GetHashCode();
                if (BundleAssetType != null)
                {
                    hash ^= 397 * BundleAssetType.GetHashCode();
                }

                hash ^= 397 * FullPath.GetHashCode();
                hash ^= 397 * Sri.GetHashCode();
                if (ThumbnailUrl != null)
                {
                    hash ^= 397 * ThumbnailUrl.GetHashCode();
                }

                hash ^= 397 * FilesizeBytes.GetHashCode();
                if (DateModified != null)
                {
                    hash ^= 397 * DateModified.GetHashCode();
                }

                return hash;
            }
        }
    }
}
