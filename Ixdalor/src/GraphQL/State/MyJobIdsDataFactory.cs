/*
 * Builds a MyJobIdsResult from a MyJobIdsResultInfo that holds the current user's UserData. Create
 * checks the info type and maps Me to its Jobs connection. That connection splits into a list of
 * jobs, each with Id, Status and InsertedAt, and a PageInfo for paging. Each record must carry the
 * exact expected __typename, or NotSupportedException is thrown. A null required field throws
 * ArgumentNullException, and no result is produced.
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
    /// Wraps the raw Me record. It has no entity ids and Version 0, so the result is built from
    /// this record alone.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class MyJobIdsResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public MyJobIdsResultInfo(global::Ixdalor.GraphQL.State.UserData me)
        {
            Me = me;
        }

        public global::Ixdalor.GraphQL.State.UserData Me { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; } = 0ul;

        /// <summary>
        /// Returns a new info around the same Me. The version argument is not kept, so Version
        /// stays 0.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new MyJobIdsResultInfo(Me);
    }

    /// <summary>
    /// Holds no fields, so repeated Create calls share no state.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class MyJobIdsResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.MyJobIdsResult>
    {
        public MyJobIdsResultFactory()
        {
        }

        System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.IMyJobIdsResult);

        /// <summary>
        /// Accepts only a MyJobIdsResultInfo; a LinksResultInfo wrapping the same UserData, for
        /// example, is rejected with ArgumentException.
        /// </summary>
        public global::Ixdalor.GraphQL.State.MyJobIdsResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is not MyJobIdsResultInfo typedInfo)
            {
                throw new global::System.ArgumentException("MyJobIdsResultInfo expected.");
            }

            return new MyJobIdsResult(
                MapNonNullableIMyJobIds_Me(typedInfo.Me));
        }

        private global::Ixdalor.GraphQL.IMyJobIds_Me MapNonNullableIMyJobIds_Me
            (global::Ixdalor.GraphQL.State.UserData data)
        {
            global::Ixdalor.GraphQL.IMyJobIds_Me returnValue;

            if (data.__typename.Equals("User", StringComparison.Ordinal))
            {
                // The user object keeps only its Jobs connection; Id and the other UserData fields
                // are not read here.
                returnValue = new global::Ixdalor.GraphQL.State.MyJobIds_Me_User(
                    MapNonNullableIMyJobIds_Me_Jobs(data.Jobs ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        private global::Ixdalor.GraphQL.IMyJobIds_Me_Jobs MapNonNullableIMyJobIds_Me_Jobs
            (global::Ixdalor.GraphQL.State.JobConnectionData data)
        {
            global::Ixdalor.GraphQL.IMyJobIds_Me_Jobs returnValue;

            if (data.__typename.Equals("JobConnection", StringComparison.Ordinal))
            {
                // Edges are mapped before PageInfo, so a bad job throws before the paging data is
                // checked.
                returnValue = new global::Ixdalor.GraphQL.MyJobIds_Me_Jobs_JobConnection(
                    MapNonNullableIMyJobIds_Me_Jobs_EdgesNonNullableArray(data.Edges ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableIMyJobIds_Me_Jobs_PageInfo(data.PageInfo ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// Jobs keep their input order in a new list. An empty Edges list is valid and yields no
        /// jobs, while a null one throws.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IMyJobIds_Me_Jobs_Edges> MapNonNullableIMyJobIds_Me_Jobs_EdgesNonNullableArray
            (global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.JobData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }


            var items = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.IMyJobIds_Me_Jobs_Edges>();

            foreach (global::Ixdalor.GraphQL.State.JobData item in list)
            {
                items.Add(MapNonNullableIMyJobIds_Me_Jobs_Edges(item));
            }

            return items;
        }

        private global::Ixdalor.GraphQL.IMyJobIds_Me_Jobs_Edges MapNonNullableIMyJobIds_Me_Jobs_Edges
            (global::Ixdalor.GraphQL.State.JobData data)
        {
            global::Ixdalor.GraphQL.IMyJobIds_Me_Jobs_Edges returnValue;

            // The match is ordinal, so only the exact name "Job" passes; "job" throws
            // NotSupportedException.
            if (data.__typename.Equals("Job", StringComparison.Ordinal))
            {
                // Id, Status and InsertedAt are all required, and a job missing any one of them
                // fails the whole result.
                returnValue = new global::Ixdalor.GraphQL.MyJobIds_Me_Jobs_Edges_Job(
                    (data.Id ?? throw new global::System.ArgumentNullException()),
                    (data.Status ?? throw new global::System.ArgumentNullException()),
                    (data.InsertedAt ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        private global::Ixdalor.GraphQL.IMyJobIds_Me_Jobs_PageInfo MapNonNullableIMyJobIds_Me_Jobs_PageInfo
            (global::Ixdalor.GraphQL.State.PageInfoData data)
        {
            global::Ixdalor.GraphQL.IMyJobIds_Me_Jobs_PageInfo returnValue;

            if (data.__typename.Equals("PageInfo", StringComparison.Ordinal))
            {
                // EndCursor passes through unchecked and may be null, while HasNextPage is
                // required. A null EndCursor with HasNextPage false maps fine, but a null
                // HasNextPage throws.
                returnValue = new global::Ixdalor.GraphQL.State.MyJobIds_Me_Jobs_PageInfo_PageInfo(
                    data.EndCursor,
                    (data.HasNextPage ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new System.NotSupportedException();
            }

            return returnValue;
        }

        /// <summary>
        /// Interface form of Create. It forwards to the typed overload and returns the
        /// MyJobIdsResult as object.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }
}
