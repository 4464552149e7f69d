/*
 * Builds the LinksResult for the current user from a LinksResultInfo that holds one UserData
 * record. Create checks the info type, then maps the user into its Id, its Entitlements list and
 * its Links list. Each link in turn maps its creator, two separate views of activity data, the
 * storage-provider agent, the destination and the creator profile. Every mapper follows one
 * pattern: an exact, case-sensitive __typename check that throws NotSupportedException on a
 * mismatch, then ?? throw on each required field. One missing required value anywhere, even deep
 * inside one link, fails the whole result instead of dropping that link.
 */
using Ixdalor.GraphQL.State;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Runtime.CompilerServices;
using StrawberryShake;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Holds the raw Me record. The empty EntityIds and Version 0 mean the result is built from
    /// this record alone, not from entity-store entries.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class LinksResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public LinksResultInfo(global::Ixdalor.GraphQL.State.UserData me)
        {
            Me = me;
        }

        public global::Ixdalor.GraphQL.State.UserData Me { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; } = 0ul;

        /// <summary>
        /// Builds another info around the same Me. The version is not stored, so Version stays 0 on
        /// the copy.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new LinksResultInfo(Me);
    }

    /// <summary>
    /// Has no fields: each mapper works only on its argument and returns new objects, so one
    /// instance can serve any number of Create calls.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class LinksResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.LinksResult>
    {
        public LinksResultFactory()
        {
        }

        /// <summary>
        /// Names the interface ILinksResult as the result type, while the typed Create returns the
        /// concrete LinksResult.
        /// </summary>
        System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.ILinksResult);

        public global::Ixdalor.GraphQL.State.LinksResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // A mismatched info still fails here, such as a MyJobIdsResultInfo that also wraps
            // UserData, because the check is on the info type and not on its content.
            if (dataInfo is not LinksResultInfo typedInfo)
            {
                throw new global::System.ArgumentException("LinksResultInfo expected.");
            }

            return new LinksResult(
                MapNonNullableILinks_Me(typedInfo.Me));
        }

        /// <summary>
        /// The top-level record must be typed exactly User; anything else, a PublicUser record
        /// included, throws NotSupportedException.
        /// </summary>
        private global::Ixdalor.GraphQL.ILinks_Me MapNonNullableILinks_Me
            (global::Ixdalor.GraphQL.State.UserData data)
        {
            global::Ixdalor.GraphQL.ILinks_Me returnValue;

            if (data.__typename.Equals("User", StringComparison.Ordinal))
            {
                // Evaluation is left to right: Id is checked first, then every entitlement is
                // mapped, then every link. An error in the entitlements therefore means no link is
                // mapped at all.
                returnValue = new global::Ixdalor.GraphQL.Links_Me_User(
                    (data.Id ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableILinks_Me_EntitlementsNonNullableArray(data.Entitlements ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableILinks_Me_LinksNonNullableArray(data.Links ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// Maps entitlements one by one into a new list in input order. An empty list gives an
        /// empty result; a null list throws.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ILinks_Me_Entitlements> MapNonNullableILinks_Me_EntitlementsNonNullableArray
            (global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.EntitlementData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }


            var items = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.ILinks_Me_Entitlements>();

            foreach (global::Ixdalor.GraphQL.State.EntitlementData item in list)
            {
                items.Add(MapNonNullableILinks_Me_Entitlements(item));
            }

            return items;
        }

        private global::Ixdalor.GraphQL.ILinks_Me_Entitlements MapNonNullableILinks_Me_Entitlements
            (global::Ixdalor.GraphQL.State.EntitlementData data)
        {
            global::Ixdalor.GraphQL.ILinks_Me_Entitlements returnValue;

            // Feature is the only field kept and it is required. An Entitlement with a null
            // Feature throws ArgumentNullException, and the whole LinksResult fails with it.
            if (data.__typename.Equals("Entitlement", StringComparison.Ordinal))
            {
                returnValue = new global::Ixdalor.GraphQL.State.Links_Me_Entitlements_Entitlement(
                    (data.Feature ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// Uses the same list pattern for links: order is kept, and the first link that fails to
        /// map throws out of the loop, so the caller never sees a partial list.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ILinks_Me_Links> MapNonNullableILinks_Me_LinksNonNullableArray
            (global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LinkData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }


            var items = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.ILinks_Me_Links>();

            foreach (global::Ixdalor.GraphQL.State.LinkData item in list)
            {
                items.Add(MapNonNullableILinks_Me_Links(item));
            }

            return items;
        }

        private global::Ixdalor.GraphQL.ILinks_Me_Links MapNonNullableILinks_Me_Links
            (global::Ixdalor.GraphQL.State.LinkData data)
        {
            global::Ixdalor.GraphQL.ILinks_Me_Links returnValue;

            if (data.__typename.Equals("Link", StringComparison.Ordinal))
            {
                // Takes eighteen constructor arguments in this order. ExpiresAt is the only one
                // passed without a null check, so a link with no expiry maps with a null
                // ExpiresAt. Activity and ActivityDetail are both LinkActivityData, and Creator
                // and CreatorProfile are both PublicUserData, but each goes through its own mapper
                // and keeps a different set of fields.
                returnValue = new global::Ixdalor.GraphQL.Links_Me_Links_Link(
                    (data.Id ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableILinkActivityDot_Me_Links_Creator(data.Creator ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableILinkActivityDot_Me_Links_Activity(data.Activity ?? throw new global::System.ArgumentNullException()),
                    (data.LinkType ?? throw new global::System.ArgumentNullException()),
                    (data.Name ?? throw new global::System.ArgumentNullException()),
                    (data.Url ?? throw new global::System.ArgumentNullException()),
                    (data.InsertedAt ?? throw new global::System.ArgumentNullException()),
                    data.ExpiresAt,
                    (data.PasswordRequired ?? throw new global::System.ArgumentNullException()),
                    (data.AllowComments ?? throw new global::System.ArgumentNullException()),
                    (data.AllowDownloads ?? throw new global::System.ArgumentNullException()),
                    (data.AllowUploads ?? throw new global::System.ArgumentNullException()),
                    (data.RequireFolderName ?? throw new global::System.ArgumentNullException()),
                    (data.KeepFolderStructure ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableILinks_Me_Links_ActivityDetail(data.ActivityDetail ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableILinks_Me_Links_Agent(data.Agent ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableILinks_Me_Links_Destination(data.Destination ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableILinks_Me_Links_CreatorProfile(data.CreatorProfile ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// The creator view keeps only the user's Id, which must not be null.
        /// </summary>
        private global::Ixdalor.GraphQL.ILinkActivityDot_Me_Links_Creator MapNonNullableILinkActivityDot_Me_Links_Creator
            (global::Ixdalor.GraphQL.State.PublicUserData data)
        {
            global::Ixdalor.GraphQL.ILinkActivityDot_Me_Links_Creator returnValue;

            if (data.__typename.Equals("PublicUser", StringComparison.Ordinal))
            {
                returnValue = new global::Ixdalor.GraphQL.State.LinkActivityDot_Me_Links_Creator_PublicUser(
                    (data.Id ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// The short activity view requires and copies only Opens, Comments, Downloads and
        /// UploadedFiles. The byte counts, Latest and Visitors are read only by the ActivityDetail
        /// mapper.
        /// </summary>
        private global::Ixdalor.GraphQL.ILinkActivityDot_Me_Links_Activity MapNonNullableILinkActivityDot_Me_Links_Activity
            (global::Ixdalor.GraphQL.State.LinkActivityData data)
        {
            global::Ixdalor.GraphQL.ILinkActivityDot_Me_Links_Activity returnValue;

            if (data.__typename.Equals("LinkActivity", StringComparison.Ordinal))
            {
                returnValue = new global::Ixdalor.GraphQL.LinkActivityDot_Me_Links_Activity_LinkActivity(
                    (data.Opens ?? throw new global::System.ArgumentNullException()),
                    (data.Comments ?? throw new global::System.ArgumentNullException()),
                    (data.Downloads ?? throw new global::System.ArgumentNullException()),
                    (data.UploadedFiles ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        private global::Ixdalor.GraphQL.ILinks_Me_Links_ActivityDetail MapNonNullableILinks_Me_Links_ActivityDetail
            (global::Ixdalor.GraphQL.State.LinkActivityData data)
        {
            global::Ixdalor.GraphQL.ILinks_Me_Links_ActivityDetail returnValue;

            if (data.__typename.Equals("LinkActivity", StringComparison.Ordinal))
            {
                // All six counters are required. Latest goes through a nullable mapper, so a link
                // with no recorded event still maps. Visitors must be present but may be empty.
                returnValue = new global::Ixdalor.GraphQL.Links_Me_Links_ActivityDetail_LinkActivity(
                    (data.Opens ?? throw new global::System.ArgumentNullException()),
                    (data.Comments ?? throw new global::System.ArgumentNullException()),
                    (data.Downloads ?? throw new global::System.ArgumentNullException()),
                    (data.DownloadedBytes ?? throw new global::System.ArgumentNullException()),
                    (data.UploadedFiles ?? throw new global::System.ArgumentNullException()),
                    (data.UploadedBytes ?? throw new global::System.ArgumentNullException()),
                    MapILinks_Me_Links_ActivityDetail_Latest(data.Latest),
                    MapNonNullableILinks_Me_Links_ActivityDetail_VisitorsNonNullableArray(data.Visitors ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// A null event returns null. A present event must be typed LinkEvent and must carry
        /// HappenedAt, or it throws.
        /// </summary>
        private global::Ixdalor.GraphQL.ILinks_Me_Links_ActivityDetail_Latest? MapILinks_Me_Links_ActivityDetail_Latest
            (global::Ixdalor.GraphQL.State.LinkEventData? data)
        {
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ILinks_Me_Links_ActivityDetail_Latest returnValue;

            if (data.__typename.Equals("LinkEvent", StringComparison.Ordinal))
            {
                returnValue = new global::Ixdalor.GraphQL.State.Links_Me_Links_ActivityDetail_Latest_LinkEvent(
                    (data.HappenedAt ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// Builds a new visitor list in input order. Any visitor that fails to map aborts the list
        /// and the whole result.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ILinks_Me_Links_ActivityDetail_Visitors> MapNonNullableILinks_Me_Links_ActivityDetail_VisitorsNonNullableArray
            (global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LinkVisitorData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }


            var items = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.ILinks_Me_Links_ActivityDetail_Visitors>();

            foreach (global::Ixdalor.GraphQL.State.LinkVisitorData item in list)
            {
                items.Add(MapNonNullableILinks_Me_Links_ActivityDetail_Visitors(item));
            }

            return items;
        }

        /// <summary>
        /// In this view a visitor keeps only LastActiveAt; its counters and User are not read.
        /// </summary>
        private global::Ixdalor.GraphQL.ILinks_Me_Links_ActivityDetail_Visitors MapNonNullableILinks_Me_Links_ActivityDetail_Visitors
            (global::Ixdalor.GraphQL.State.LinkVisitorData data)
        {
            global::Ixdalor.GraphQL.ILinks_Me_Links_ActivityDetail_Visitors returnValue;

            if (data.__typename.Equals("LinkVisitor", StringComparison.Ordinal))
            {
                returnValue = new global::Ixdalor.GraphQL.State.Links_Me_Links_ActivityDetail_Visitors_LinkVisitor(
                    (data.LastActiveAt ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// The agent needs Id, DisplayName and the Online flag. A StorageProvider with a null
        /// Online throws instead of defaulting to a value.
        /// </summary>
        private global::Ixdalor.GraphQL.ILinks_Me_Links_Agent MapNonNullableILinks_Me_Links_Agent
            (global::Ixdalor.GraphQL.State.StorageProviderData data)
        {
            global::Ixdalor.GraphQL.ILinks_Me_Links_Agent returnValue;

            if (data.__typename.Equals("StorageProvider", StringComparison.Ordinal))
            {
                returnValue = new global::Ixdalor.GraphQL.State.Links_Me_Links_Agent_StorageProvider(
                    (data.Id ?? throw new global::System.ArgumentNullException()),
                    (data.DisplayName ?? throw new global::System.ArgumentNullException()),
                    (data.Online ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// Only DisplayName is kept from the FolderEntryResult record, and it is required.
        /// </summary>
        private global::Ixdalor.GraphQL.ILinks_Me_Links_Destination MapNonNullableILinks_Me_Links_Destination
            (global::Ixdalor.GraphQL.State.FolderEntryResultData data)
        {
            global::Ixdalor.GraphQL.ILinks_Me_Links_Destination returnValue;

            if (data.__typename.Equals("FolderEntryResult", StringComparison.Ordinal))
            {
                returnValue = new global::Ixdalor.GraphQL.State.Links_Me_Links_Destination_FolderEntryResult(
                    (data.DisplayName ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        private global::Ixdalor.GraphQL.ILinks_Me_Links_CreatorProfile MapNonNullableILinks_Me_Links_CreatorProfile
            (global::Ixdalor.GraphQL.State.PublicUserData data)
        {
            global::Ixdalor.GraphQL.ILinks_Me_Links_CreatorProfile returnValue;

            if (data.__typename.Equals("PublicUser", StringComparison.Ordinal))
            {
                // The profile view requires Id and PrimaryEmail but passes ProfilePictureUrl
                // through, so it is null when absent.
                returnValue = new global::Ixdalor.GraphQL.State.Links_Me_Links_CreatorProfile_PublicUser(
                    (data.Id ?? throw new global::System.ArgumentNullException()),
                    (data.PrimaryEmail ?? throw new global::System.ArgumentNullException()),
                    data.ProfilePictureUrl);
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// Interface form of Create. It forwards to the typed overload and returns the LinksResult
        /// as object.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }
}
