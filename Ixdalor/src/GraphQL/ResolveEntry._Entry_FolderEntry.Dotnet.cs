/*
 * Holds a resolved entry as an immutable value. The entry carries identity fields (name, type,
 * optional bundle asset type, path, sri), optional metadata (thumbnail URL, modification time), a
 * file size, and the breadcrumb trail of folder steps that lead to it. Equality compares all nine
 * fields, checking each one only after the previous fields have matched, and finishes by comparing
 * the breadcrumb lists element by element. The hash skips null optional fields and folds in every
 * breadcrumb's hash, so it matches Equals as long as the breadcrumb type hashes consistently with
 * its own equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using StrawberryShake;
using StrawberryShake.Transport.Http;


namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ResolveEntry_Entry_FolderEntry : global::System.IEquatable<ResolveEntry_Entry_FolderEntry>, global::Ixdalor.GraphQL.IResolveEntry_Entry_FolderEntry, global::Ixdalor.GraphQL.IResolveEntry_Entry
    {
        /// <summary>
        /// thumbnailUrl, dateModified and bundleAssetType are the only optional values. The strings
        /// and the breadcrumbs list are used without null checks in Equals and GetHashCode.
        /// </summary>
        public ResolveEntry_Entry_FolderEntry(string displayName, global::Ixdalor.GraphQL.EntryType entryType, global::Ixdalor.GraphQL.BundleAssetType? bundleAssetType, string fullPath, string sri, string? thumbnailUrl, long filesizeBytes, global::System.DateTimeOffset? dateModified, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IResolveEntry_Entry_Breadcrumbs> breadcrumbs)
        {
            DisplayName = displayName;
            EntryType = entryType;
            BundleAssetType = bundleAssetType;
            FullPath = fullPath;
            Sri = sri;
            ThumbnailUrl = thumbnailUrl;
            FilesizeBytes = filesizeBytes;
            DateModified = dateModified;
            Breadcrumbs = breadcrumbs;
        }

        public string DisplayName { get; }

        public global::Ixdalor.GraphQL.EntryType EntryType { get; }

        public global::Ixdalor.GraphQL.BundleAssetType? BundleAssetType { get; }

        public string FullPath { get; }

        public string Sri { get; }

        public string? ThumbnailUrl { get; }

        public long FilesizeBytes { get; }

        public global::System.DateTimeOffset? DateModified { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IResolveEntry_Entry_Breadcrumbs> Breadcrumbs { get; }

        public virtual bool Equals(ResolveEntry_Entry_FolderEntry? other)
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            // The runtime types must match exactly, so a subclass instance with the same data is
            // still unequal.
            if (other.GetType() != GetType())
            {
                return false;
            }

            if (DisplayName.Equals(other.DisplayName))
            {
                if (EntryType.Equals(other.EntryType))
                {
                    // For this field and the other nullable fields below, the rule is the same:
                    // both null counts as a match, and one null with one value counts as a
                    // mismatch.
                    if ((BundleAssetType is null && other.BundleAssetType is null) ||
                        (BundleAssetType is not null && BundleAssetType.Equals(other.BundleAssetType)))
                    {
                        if (FullPath.Equals(other.FullPath))
                        {
                            if (Sri.Equals(other.Sri))
                            {
                                // A null thumbnail matches only another null. An empty string is a
                                // value, so it does not match null.
                                if ((ThumbnailUrl is null && other.ThumbnailUrl is null) ||
                                    (ThumbnailUrl is not null && ThumbnailUrl.Equals(other.ThumbnailUrl)))
                                {
                                    // Both long values are boxed, and Int64.Equals(object)
                                    // compares them by value. For example, 1024 and 1024 match,
                                    // while 1024 and 1025 do not.
                                    if (((object)FilesizeBytes).Equals(other.FilesizeBytes))
                                    {
                                        // DateTimeOffset equality compares the instant in UTC, so
                                        // 10:00 at +02:00 equals 08:00 at +00:00 even though the
                                        // offsets differ.
                                        if ((DateModified is null && other.DateModified is null) ||
                                            (DateModified is not null && DateModified.Equals(other.DateModified)))
                                        {
                                            // The breadcrumb lists are compared only after every
                                            // scalar field has matched, through StrawberryShake's
                                            // sequence helper, which relies on each breadcrumb's
                                            // own Equals.
                                            return global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Breadcrumbs, other.Breadcrumbs);
                                        }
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

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((ResolveEntry_Entry_FolderEntry)obj);
        }

        public override int GetHashCode()
        {
            int hash = 5;
            hash ^= 397 * DisplayName.GetHashCode();
            hash ^= 397 * EntryType.GetHashCode();

            if (BundleAssetType is not null)
            {
                hash ^= 397 * BundleAssetType.GetHashCode();
            }

            hash ^= 397 * FullPath.GetHashCode();
            hash ^= 397 * Sri.GetHashCode();

            if (ThumbnailUrl is not null)
            {
                hash ^= 397 * ThumbnailUrl.GetHashCode();
            }

            hash ^= 397 * FilesizeBytes.GetHashCode();

            if (DateModified is not null)
            {
                // DateTimeOffset hashes by its UTC instant, which fits the equality rule above, so
                // values with the same instant and different offsets hash alike.
                hash ^= 397 * DateModified.GetHashCode();
            }

            // Breadcrumbs are XORed in without regard to position, so [a, b] and [b, a] hash the
            // same, while Equals compares them in order. An empty trail adds nothing.
            foreach (var item in Breadcrumbs)
            {
                hash ^= 397 * item.GetHashCode();
            }

            return hash;
        }
    }
}
