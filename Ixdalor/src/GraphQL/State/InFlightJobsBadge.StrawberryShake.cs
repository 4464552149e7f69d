/*
 * Turns the raw data of the in-flight jobs badge query into the typed result objects the client
 * reads. InFlightJobsBadgeResultInfo holds the root user data, and the factory's Create walks down
 * from it through the user, the job connection, the edge list and each job, building one result
 * object per level. At each level the __typename must match exactly or a NotSupportedException
 * ends the mapping. Any required field that is null raises an ArgumentNullException, so the caller
 * gets either a complete result or an exception.
 */
using System.Numerics;
using StrawberryShake;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class InFlightJobsBadgeResultFactory : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.InFlightJobsBadgeResult>
    {
        public InFlightJobsBadgeResultFactory()
        {
        }

        /// <summary>
        /// Reports the interface type of the result this factory builds, for callers that reach it
        /// only through the non-generic interface.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.IInFlightJobsBadgeResult);

        public global::Ixdalor.GraphQL.State.InFlightJobsBadgeResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Only this query's own info type passes the pattern match; any other info, and null,
            // falls through to the ArgumentException below. The snapshot is not read, because all
            // data travels inside the info.
            if (dataInfo is global::Ixdalor.GraphQL.State.InFlightJobsBadgeResultInfo resultInfo)
            {
                return new InFlightJobsBadgeResult(MapNonNullableIInFlightJobsBadge_Me(resultInfo.Me));
            }
            throw new global::System.ArgumentException("InFlightJobsBadgeResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IInFlightJobsBadge_Me MapNonNullableIInFlightJobsBadge_Me(UserData data)
        {
            global::Ixdalor.GraphQL.IInFlightJobsBadge_Me? exRetVal = null;
            // Ordinal comparison needs an exact, case-sensitive match, so "user" would go to the
            // NotSupportedException branch.
            if (data.__typename.Equals("User", global::System.StringComparison.Ordinal))
            {
                // Jobs is required: a null value throws here instead of producing a user without
                // jobs.
                exRetVal = new InFlightJobsBadge_Me_User(MapNonNullableIInFlightJobsBadge_Me_Jobs(data.Jobs ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return exRetVal;
        }

        private global::Ixdalor.GraphQL.IInFlightJobsBadge_Me_Jobs MapNonNullableIInFlightJobsBadge_Me_Jobs(JobConnectionData data)
        {
            global::Ixdalor.GraphQL.IInFlightJobsBadge_Me_Jobs? exRetVal = null;
            if (data.__typename.Equals("JobConnection", global::System.StringComparison.Ordinal))
            {
                // Edges must be present, but an empty list is allowed and maps to an empty list.
                exRetVal = new InFlightJobsBadge_Me_Jobs_JobConnection(MapNonNullableIInFlightJobsBadge_Me_Jobs_EdgesNonNullableArray(data.Edges ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return exRetVal;
        }

        /// <summary>
        /// Maps the edges one by one into a new list, keeping their order. Example: three job items
        /// give a three-item list, but if the second item's __typename is not "Job", the exception
        /// stops the loop and no list is returned.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IInFlightJobsBadge_Me_Jobs_Edges> MapNonNullableIInFlightJobsBadge_Me_Jobs_EdgesNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.JobData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.IInFlightJobsBadge_Me_Jobs_Edges> resultList = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.IInFlightJobsBadge_Me_Jobs_Edges>();

            foreach (JobData item in list)
            {
                resultList.Add(MapNonNullableIInFlightJobsBadge_Me_Jobs_Edges(item));
            }

            return resultList;
        }

        private global::Ixdalor.GraphQL.IInFlightJobsBadge_Me_Jobs_Edges MapNonNullableIInFlightJobsBadge_Me_Jobs_Edges(JobData data)
        {
            global::Ixdalor.GraphQL.IInFlightJobsBadge_Me_Jobs_Edges? exRetVal = null;
            if (data.__typename.Equals("Job", global::System.StringComparison.Ordinal))
            {
                // Id and Status are both required; if either is null, ArgumentNullException is
                // thrown.
                exRetVal = new InFlightJobsBadge_Me_Jobs_Edges_Job(
                    id: data.Id ?? throw new global::System.ArgumentNullException(),
                    status: data.Status ?? throw new global::System.ArgumentNullException());
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return exRetVal;
        }

        /// <summary>
        /// The non-generic entry point forwards to the typed Create, so both paths map the data the
        /// same way.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }

    /// <summary>
    /// Carries one response's root user data to the factory. It lists no entity ids, and Version
    /// stays at its default of 0.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class InFlightJobsBadgeResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        public InFlightJobsBadgeResultInfo(UserData me)
        {
            Me = me;
        }

        public UserData Me { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds
            => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; } = default;

        /// <summary>
        /// Builds a fresh info over the same user data. The version argument is not stored, so the
        /// copy also reports Version 0.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new InFlightJobsBadgeResultInfo(Me);
    }
}
