#pragma warning disable CS0105
using global::System;
using global::System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Json.Serialization;
using StrawberryShake.Serialization;
#pragma warning restore CS0105

namespace Ixdalor.GraphQL.State
{

    /// <summary>
    /// Generic entry object within a folder tree
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class FolderEntryData
    {
        /// <summary>
        /// All sixteen arguments after __typename are optional, so a caller can pass just the
        /// fields it has, by name, and leave the rest null.
        /// </summary>
        public FolderEntryData(
            global::System.String __typename,
            global::Ixdalor.GraphQL.State.FolderPermissionsData permissions = null,
            global::Ixdalor.GraphQL.State.FolderEntryConnectionData children = null,
            global::System.String displayName = null,
            global::Ixdalor.GraphQL.EntryType? entryType = null,
            global::Ixdalor.GraphQL.BundleAssetType? bundleAssetType = null,
            global::System.String fullPath = null,
            global::System.String sri = null,
            global::System.String thumbnailUrl = null,
            global::System.Int64? filesizeBytes = null,
            global::System.DateTimeOffset? dateModified = null,
            global::System.String id = null,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.FolderEntryData> breadcrumbs = null,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.UserInviteData> userInvites = null,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PendingUserInviteData> pendingUserInvites = null,
            global::Ixdalor.GraphQL.FileHashState? hashState = null,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.FolderEntryCommentData> comments = null)
        {
            // Checking __typename first means a null value throws ArgumentNullException before any
            // other property is assigned.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Permissions = permissions;
            this.Children = children;
            this.DisplayName = displayName;
            this.EntryType = entryType;
            this.BundleAssetType = bundleAssetType;
            this.FullPath = fullPath;
            this.Sri = sri;
            this.ThumbnailUrl = thumbnailUrl;
            this.FilesizeBytes = filesizeBytes;
            this.DateModified = dateModified;
            this.Id = id;
            this.Breadcrumbs = breadcrumbs;
            this.UserInvites = userInvites;
            this.PendingUserInvites = pendingUserInvites;
            this.HashState = hashState;
            this.Comments = comments;
        }

        public global::System.String __typename { get; }

        public global::Ixdalor.GraphQL.State.FolderPermissionsData Permissions { get; }

        /// <summary>
        /// Nested entries live in Children.Edges and the next page of them is signalled through
        /// Children.PageInfo; a null Children holds no list at all rather than an empty one.
        /// </summary>
        public global::Ixdalor.GraphQL.State.FolderEntryConnectionData Children { get; }

        public global::System.String DisplayName { get; }

        public global::Ixdalor.GraphQL.EntryType? EntryType { get; }

        public global::Ixdalor.GraphQL.BundleAssetType? BundleAssetType { get; }

        public global::System.String FullPath { get; }

        public global::System.String Sri { get; }

        public global::System.String ThumbnailUrl { get; }

        /// <summary>
        /// Size is a nullable 64-bit count, so values above Int32.MaxValue (about 2.1 billion
        /// bytes) fit, and null stays distinct from a zero-byte file.
        /// </summary>
        public global::System.Int64? FilesizeBytes { get; }

        public global::System.DateTimeOffset? DateModified { get; }

        /// <summary>
        /// Unlike most ids in these classes this one is a string rather than a Guid, and it is kept
        /// exactly as received.
        /// </summary>
        public global::System.String Id { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.FolderEntryData> Breadcrumbs { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.UserInviteData> UserInvites { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PendingUserInviteData> PendingUserInvites { get; }

        public global::Ixdalor.GraphQL.FileHashState? HashState { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.FolderEntryCommentData> Comments { get; }
    }
}
