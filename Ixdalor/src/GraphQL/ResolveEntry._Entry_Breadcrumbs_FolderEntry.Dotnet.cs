/*
 * Holds one folder step in the breadcrumb trail of a resolved entry as an immutable value. The
 * step carries the display name, entry type, an optional bundle asset type, the full path and an
 * sri string. The class implements both the breadcrumb interface and its folder-specific
 * interface. Equality checks the fields in a fixed order and treats the nullable asset type
 * specially, so that two missing values count as a match. The hash leaves out null optional
 * fields, and this keeps it in step with Equals.
 */
using System;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using StrawberryShake;
using StrawberryShake.Transport.Http;


namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ResolveEntry_Entry_Breadcrumbs_FolderEntry : global::System.IEquatable<ResolveEntry_Entry_Breadcrumbs_FolderEntry>, global::Ixdalor.GraphQL.IResolveEntry_Entry_Breadcrumbs_FolderEntry, global::Ixdalor.GraphQL.IResolveEntry_Entry_Breadcrumbs
    {
        /// <summary>
        /// Only bundleAssetType is declared nullable, so the other strings are expected to be
        /// non-null. Equals and GetHashCode call into them without any check.
        /// </summary>
        public ResolveEntry_Entry_Breadcrumbs_FolderEntry(string displayName, global::Ixdalor.GraphQL.EntryType entryType, global::Ixdalor.GraphQL.BundleAssetType? bundleAssetType, string fullPath, string sri)
        {
            DisplayName = displayName;
            EntryType = entryType;
            BundleAssetType = bundleAssetType;
            FullPath = fullPath;
            Sri = sri;
        }

        public string DisplayName { get; }

        public global::Ixdalor.GraphQL.EntryType EntryType { get; }

        public global::Ixdalor.GraphQL.BundleAssetType? BundleAssetType { get; }

        public string FullPath { get; }

        public string Sri { get; }

        public virtual bool Equals(ResolveEntry_Entry_Breadcrumbs_FolderEntry? other)
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            // The runtime type must match exactly, which keeps equality symmetric between this
            // type and any subclass.
            if (other.GetType() != GetType())
            {
                return false;
            }

            if (DisplayName.Equals(other.DisplayName))
            {
                if (EntryType.Equals(other.EntryType))
                {
                    // A null asset type matches only another null. When this side has a value, the
                    // nullable's Equals returns false if the other side is null, so the cases are
                    // (null, null) true, (null, value) false, (value, null) false, and (value,
                    // value) true when the values are equal.
                    if ((BundleAssetType is null && other.BundleAssetType is null) ||
                        (BundleAssetType is not null && BundleAssetType.Equals(other.BundleAssetType)))
                    {
                        if (FullPath.Equals(other.FullPath))
                        {
                            // Sri is the last field compared. As with the other strings, the
                            // comparison is ordinal and case-sensitive.
                            return Sri.Equals(other.Sri);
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

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((ResolveEntry_Entry_Breadcrumbs_FolderEntry)obj);
        }

        public override int GetHashCode()
        {
            int hash = 5;
            hash ^= 397 * DisplayName.GetHashCode();
            hash ^= 397 * EntryType.GetHashCode();

            // A null asset type contributes nothing to the hash, so the hash does not depend on
            // how null would hash, and two entries that differ only by a null asset type can
            // collide. Equals still separates them.
            if (BundleAssetType is not null)
            {
                hash ^= 397 * BundleAssetType.GetHashCode();
            }

            hash ^= 397 * FullPath.GetHashCode();
            hash ^= 397 * Sri.GetHashCode();

            return hash;
        }
    }
}
