/*
 * Turns a LinkDetailsResultInfo, which wraps one LinkData record, into the immutable
 * LinkDetailsResult object graph that the StrawberryShake client returns to callers. Create checks
 * the type of the info, then walks down Link, its Activity, each Visitor and that visitor's User,
 * with one private mapper for each level. Each mapper first compares the record's __typename with
 * a single exact type name and throws NotSupportedException on any other value. It then unwraps
 * the required fields with ?? throw, so one null required field ends the whole mapping with
 * ArgumentNullException. The factory keeps no state between calls.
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
    /// Carries the raw Link record for one result. EntityIds is empty and Version is 0, so the
    /// result refers to no entity-store entries and all of its data travels inline in Link.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class LinkDetailsResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public LinkDetailsResultInfo(global::Ixdalor.GraphQL.State.LinkData link)
        {
            Link = link;
        }

        public global::Ixdalor.GraphQL.State.LinkData Link { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; } = 0ul;

        /// <summary>
        /// Returns a new info around the same Link. The version argument is not stored, so the new
        /// instance still reports Version 0.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new LinkDetailsResultInfo(Link);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class LinkDetailsResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.LinkDetailsResult>
    {
        public LinkDetailsResultFactory()
        {
        }

        /// <summary>
        /// Reports the interface ILinkDetailsResult as the result type, while the typed Create
        /// below returns the concrete LinkDetailsResult class.
        /// </summary>
        System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.ILinkDetailsResult);

        /// <summary>
        /// Accepts any IOperationResultDataInfo but can only build from a LinkDetailsResultInfo;
        /// any other info type is rejected before mapping starts.
        /// </summary>
        public global::Ixdalor.GraphQL.State.LinkDetailsResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Passing, say, a LinksResultInfo throws ArgumentException with the message below, and
            // nothing is mapped.
            if (dataInfo is not LinkDetailsResultInfo typedInfo)
            {
                throw new global::System.ArgumentException("LinkDetailsResultInfo expected.");
            }

            return new LinkDetailsResult(
                MapNonNullableILinkDetails_Link(typedInfo.Link));
        }

        private global::Ixdalor.GraphQL.ILinkDetails_Link MapNonNullableILinkDetails_Link
            (global::Ixdalor.GraphQL.State.LinkData data)
        {
            global::Ixdalor.GraphQL.ILinkDetails_Link returnValue;

            // The ordinal comparison is exact and case-sensitive, so a __typename of "link" falls
            // through to the else branch.
            if (data.__typename.Equals("Link", StringComparison.Ordinal))
            {
                // Arguments are evaluated left to right, so the first null among Id, Name, the
                // five flags and Activity throws. If Name is null, Activity is never mapped,
                // because the nested Activity mapping runs last.
                returnValue = new global::Ixdalor.GraphQL.LinkDetails_Link_Link(
                    (data.Id ?? throw new global::System.ArgumentNullException()),
                    (data.Name ?? throw new global::System.ArgumentNullException()),
                    (data.AllowComments ?? throw new global::System.ArgumentNullException()),
                    (data.AllowDownloads ?? throw new global::System.ArgumentNullException()),
                    (data.AllowUploads ?? throw new global::System.ArgumentNullException()),
                    (data.RequireFolderName ?? throw new global::System.ArgumentNullException()),
                    (data.KeepFolderStructure ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableILinkDetails_Link_Activity(data.Activity ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// Maps the required Activity record. All six counters must be present, and Visitors
        /// reaches the list mapper only after those counters pass their null checks.
        /// </summary>
        private global::Ixdalor.GraphQL.ILinkDetails_Link_Activity MapNonNullableILinkDetails_Link_Activity
            (global::Ixdalor.GraphQL.State.LinkActivityData data)
        {
            global::Ixdalor.GraphQL.ILinkDetails_Link_Activity returnValue;

            if (data.__typename.Equals("LinkActivity", StringComparison.Ordinal))
            {
                returnValue = new global::Ixdalor.GraphQL.LinkDetails_Link_Activity_LinkActivity(
                    (data.Opens ?? throw new global::System.ArgumentNullException()),
                    (data.Comments ?? throw new global::System.ArgumentNullException()),
                    (data.Downloads ?? throw new global::System.ArgumentNullException()),
                    (data.DownloadedBytes ?? throw new global::System.ArgumentNullException()),
                    (data.UploadedFiles ?? throw new global::System.ArgumentNullException()),
                    (data.UploadedBytes ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableILinkDetails_Link_Activity_VisitorsNonNullableArray(data.Visitors ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// Copies the visitors into a new List in input order, mapping each one. An empty input
        /// gives an empty list, and one bad visitor throws out of the loop, so no partial list is
        /// ever returned.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ILinkDetails_Link_Activity_Visitors> MapNonNullableILinkDetails_Link_Activity_VisitorsNonNullableArray
            (global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LinkVisitorData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }


            var items = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.ILinkDetails_Link_Activity_Visitors>();

            foreach (global::Ixdalor.GraphQL.State.LinkVisitorData item in list)
            {
                items.Add(MapNonNullableILinkDetails_Link_Activity_Visitors(item));
            }

            return items;
        }

        private global::Ixdalor.GraphQL.ILinkDetails_Link_Activity_Visitors MapNonNullableILinkDetails_Link_Activity_Visitors
            (global::Ixdalor.GraphQL.State.LinkVisitorData data)
        {
            global::Ixdalor.GraphQL.ILinkDetails_Link_Activity_Visitors returnValue;

            if (data.__typename.Equals("LinkVisitor", StringComparison.Ordinal))
            {
                // Unlike the Activity mapper, a visitor also needs LastActiveAt and a User. The
                // User record is mapped last, through its own mapper.
                returnValue = new global::Ixdalor.GraphQL.LinkDetails_Link_Activity_Visitors_LinkVisitor(
                    (data.Opens ?? throw new global::System.ArgumentNullException()),
                    (data.Comments ?? throw new global::System.ArgumentNullException()),
                    (data.Downloads ?? throw new global::System.ArgumentNullException()),
                    (data.DownloadedBytes ?? throw new global::System.ArgumentNullException()),
                    (data.UploadedFiles ?? throw new global::System.ArgumentNullException()),
                    (data.UploadedBytes ?? throw new global::System.ArgumentNullException()),
                    (data.LastActiveAt ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableILinkDetails_Link_Activity_Visitors_User(data.User ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        private global::Ixdalor.GraphQL.ILinkDetails_Link_Activity_Visitors_User MapNonNullableILinkDetails_Link_Activity_Visitors_User
            (global::Ixdalor.GraphQL.State.PublicUserData data)
        {
            global::Ixdalor.GraphQL.ILinkDetails_Link_Activity_Visitors_User returnValue;

            if (data.__typename.Equals("PublicUser", StringComparison.Ordinal))
            {
                // Id and DisplayName are required, while Email and ProfilePictureUrl pass through
                // as they are, so either one may be null on the returned user.
                returnValue = new global::Ixdalor.GraphQL.LinkDetails_Link_Activity_Visitors_User_PublicUser(
                    (data.Id ?? throw new global::System.ArgumentNullException()),
                    (data.DisplayName ?? throw new global::System.ArgumentNullException()),
                    data.Email,
                    data.ProfilePictureUrl);
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// Explicit interface form of Create, callable only through IOperationResultDataFactory. It
        /// forwards to the typed Create and returns the LinkDetailsResult as object.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }
}
