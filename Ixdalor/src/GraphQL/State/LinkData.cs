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

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class LinkData
    {
        public LinkData(
            global::System.String __typename,
            global::System.Guid? id = null,
            global::System.String name = null,
            global::Ixdalor.GraphQL.LinkType? linkType = null,
            global::System.String url = null,
            global::Ixdalor.GraphQL.State.PublicUserData creator = null,
            global::Ixdalor.GraphQL.State.LinkActivityData activity = null,
            global::System.Boolean? allowComments = null,
            global::System.Boolean? allowDownloads = null,
            global::System.Boolean? allowUploads = null,
            global::System.Boolean? requireFolderName = null,
            global::System.Boolean? keepFolderStructure = null,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LinkEntryData> entries = null,
            global::Ixdalor.GraphQL.State.FolderEntryResultData destination = null,
            global::System.DateTimeOffset? insertedAt = null,
            global::System.DateTimeOffset? expiresAt = null,
            global::System.Boolean? passwordRequired = null,
            global::Ixdalor.GraphQL.State.LinkActivityData activityDetail = null,
            global::Ixdalor.GraphQL.State.StorageProviderData agent = null,
            global::Ixdalor.GraphQL.State.PublicUserData creatorProfile = null,
            global::System.Collections.Generic.IReadOnlyList<global::System.String> cover = null)
        {
            // The __typename check runs first, so a null value throws ArgumentNullException before
            // any property is set.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Id = id;
            this.Name = name;
            this.LinkType = linkType;
            this.Url = url;
            this.Creator = creator;
            this.Activity = activity;
            this.AllowComments = allowComments;
            this.AllowDownloads = allowDownloads;
            this.AllowUploads = allowUploads;
            this.RequireFolderName = requireFolderName;
            this.KeepFolderStructure = keepFolderStructure;
            this.Entries = entries;
            this.Destination = destination;
            this.InsertedAt = insertedAt;
            this.ExpiresAt = expiresAt;
            this.PasswordRequired = passwordRequired;
            this.ActivityDetail = activityDetail;
            this.Agent = agent;
            this.CreatorProfile = creatorProfile;
            this.Cover = cover;
        }

        public global::System.String __typename { get; }

        public global::System.Guid? Id { get; }

        public global::System.String Name { get; }

        public global::Ixdalor.GraphQL.LinkType? LinkType { get; }

        public global::System.String Url { get; }

        /// <summary>
        /// Creator and CreatorProfile are both PublicUserData and are stored independently; nothing
        /// here requires them to match or to be present together.
        /// </summary>
        public global::Ixdalor.GraphQL.State.PublicUserData Creator { get; }

        /// <summary>
        /// Activity and ActivityDetail are likewise two separate LinkActivityData slots with no
        /// link between them.
        /// </summary>
        public global::Ixdalor.GraphQL.State.LinkActivityData Activity { get; }

        /// <summary>
        /// Each permission flag is bool?, so null stays distinct from false and callers must pick
        /// their own default.
        /// </summary>
        public global::System.Boolean? AllowComments { get; }

        public global::System.Boolean? AllowDownloads { get; }

        public global::System.Boolean? AllowUploads { get; }

        public global::System.Boolean? RequireFolderName { get; }

        public global::System.Boolean? KeepFolderStructure { get; }

        /// <summary>
        /// Entries are LinkEntryData holding only an id, so this list on its own gives ids only.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LinkEntryData> Entries { get; }

        public global::Ixdalor.GraphQL.State.FolderEntryResultData Destination { get; }

        /// <summary>
        /// Unlike JobData, times here are DateTimeOffset rather than strings; this class gives a
        /// null ExpiresAt no meaning of its own.
        /// </summary>
        public global::System.DateTimeOffset? InsertedAt { get; }

        public global::System.DateTimeOffset? ExpiresAt { get; }

        /// <summary>
        /// Only whether a password is required is held; no password value appears in this type.
        /// </summary>
        public global::System.Boolean? PasswordRequired { get; }

        public global::Ixdalor.GraphQL.State.LinkActivityData ActivityDetail { get; }

        public global::Ixdalor.GraphQL.State.StorageProviderData Agent { get; }

        public global::Ixdalor.GraphQL.State.PublicUserData CreatorProfile { get; }

        /// <summary>
        /// Cover is a list of plain strings with no format check.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::System.String> Cover { get; }
    }
}
