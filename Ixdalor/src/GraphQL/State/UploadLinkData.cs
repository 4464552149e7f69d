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
    public class UploadLinkData
    {
        public UploadLinkData(
            global::System.String __typename,
            global::System.Guid? id = null,
            global::System.DateTimeOffset? expiresAt = null,
            global::System.Boolean? passwordRequired = null,
            global::System.String name = null,
            global::System.DateTimeOffset? softDeletedAt = null,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.JobData> jobs = null,
            global::System.DateTimeOffset? insertedAt = null,
            global::Ixdalor.GraphQL.State.StorageProviderData agent = null,
            global::Ixdalor.GraphQL.State.FolderEntryResultData destination = null,
            global::Ixdalor.GraphQL.State.PublicUserData creator = null)
        {
            // __typename is checked first; a null value throws ArgumentNullException before any
            // field is set, and all other arguments default to null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Id = id;
            this.ExpiresAt = expiresAt;
            this.PasswordRequired = passwordRequired;
            this.Name = name;
            this.SoftDeletedAt = softDeletedAt;
            this.Jobs = jobs;
            this.InsertedAt = insertedAt;
            this.Agent = agent;
            this.Destination = destination;
            this.Creator = creator;
        }

        public global::System.String __typename { get; }

        public global::System.Guid? Id { get; }

        public global::System.DateTimeOffset? ExpiresAt { get; }

        /// <summary>
        /// A bool? flag only; no password value is stored here.
        /// </summary>
        public global::System.Boolean? PasswordRequired { get; }

        public global::System.String Name { get; }

        /// <summary>
        /// SoftDeletedAt is a nullable timestamp kept as given; this class does not hide or filter
        /// anything based on it.
        /// </summary>
        public global::System.DateTimeOffset? SoftDeletedAt { get; }

        /// <summary>
        /// Jobs is stored by reference as passed, and each JobData in it carries its own Progress
        /// and Entries.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.JobData> Jobs { get; }

        public global::System.DateTimeOffset? InsertedAt { get; }

        public global::Ixdalor.GraphQL.State.StorageProviderData Agent { get; }

        public global::Ixdalor.GraphQL.State.FolderEntryResultData Destination { get; }

        public global::Ixdalor.GraphQL.State.PublicUserData Creator { get; }
    }
}
