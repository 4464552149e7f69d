/*
 * Turns the raw payload records of seven operations (OthersJobIds, RenameEntry, ResolveEntry,
 * RetryJob, SendLinkNotification, SendUploadNotification and SubscriptionContext) into their
 * typed, read-only result objects. Each operation has a pair of classes. The *ResultInfo class
 * holds the raw *Data records, and the *ResultFactory takes that info, checks its type, then walks
 * the record tree with one private Map method per selection level. At each level the Map method
 * checks __typename with an exact ordinal comparison, throws ArgumentNullException for missing
 * required fields and copies lists element by element into new lists. The factories and infos
 * share no state, so any factory can map any matching info at any time.
 */
using System;
using System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Holds no fields, and its only property is ResultType, so one instance can map any number of
    /// infos in any order without setup.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class OthersJobIdsResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<OthersJobIdsResult>
    {
        public OthersJobIdsResultFactory()
        {
        }

        /// <summary>
        /// Reports the interface IOthersJobIdsResult rather than the concrete OthersJobIdsResult
        /// class that Create returns, so code that looks up the factory by this type matches on the
        /// interface.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType { get; } = typeof(IOthersJobIdsResult);

        /// <summary>
        /// Builds the whole result in one pass from the root Me record down through OthersJobs, its
        /// edges and its page info. Any failure deeper in the tree propagates out of here, and no
        /// partial result is returned.
        /// </summary>
        public global::Ixdalor.GraphQL.State.OthersJobIdsResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // A null dataInfo also fails this type pattern, so both null and an info for another
            // operation end in ArgumentException, never NullReferenceException.
            if (dataInfo is not global::Ixdalor.GraphQL.State.OthersJobIdsResultInfo typedInfo)
            {
                throw new ArgumentException("OthersJobIdsResultInfo expected.");
            }

            return new global::Ixdalor.GraphQL.State.OthersJobIdsResult(
                MapNonNullableIOthersJobIds_Me(typedInfo.Me));
        }

        /// <summary>
        /// The null-forgiving operator only silences the nullable warning: a null record throws
        /// NullReferenceException when __typename is read. The typename must be exactly "User"
        /// under ordinal, case-sensitive comparison, so "user" or any other type throws
        /// NotSupportedException. OthersJobs is required.
        /// </summary>
        private global::Ixdalor.GraphQL.IOthersJobIds_Me MapNonNullableIOthersJobIds_Me(
            global::Ixdalor.GraphQL.State.UserData? data)
        {
            global::Ixdalor.GraphQL.IOthersJobIds_Me? retVal = null;

            if (data!.__typename.Equals("User", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.State.OthersJobIds_Me_User(
                    MapNonNullableIOthersJobIds_Me_OthersJobs(data!.OthersJobs ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// Both Edges and PageInfo are required. C# evaluates constructor arguments left to right,
        /// so Edges is checked and fully mapped before PageInfo is looked at, and a bad edge throws
        /// before a missing PageInfo can be reported.
        /// </summary>
        private global::Ixdalor.GraphQL.IOthersJobIds_Me_OthersJobs MapNonNullableIOthersJobIds_Me_OthersJobs(
            global::Ixdalor.GraphQL.State.JobConnectionData? data)
        {
            global::Ixdalor.GraphQL.IOthersJobIds_Me_OthersJobs? retVal = null;

            if (data!.__typename.Equals("JobConnection", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.OthersJobIds_Me_OthersJobs_JobConnection(
                    MapNonNullableIOthersJobIds_Me_OthersJobs_EdgesNonNullableArray(data!.Edges ?? throw new ArgumentNullException()),
                    MapNonNullableIOthersJobIds_Me_OthersJobs_PageInfo(data!.PageInfo ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// Copies the list into a new List in source order. For example, three JobData items give
        /// three mapped edges at indexes 0, 1 and 2, and an empty list gives an empty list, not
        /// null. If any item fails its typename or required-field check, the exception escapes and
        /// the partly filled list is discarded.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IOthersJobIds_Me_OthersJobs_Edges> MapNonNullableIOthersJobIds_Me_OthersJobs_EdgesNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.JobData> list)
        {
            if (list is null)
            {
                throw new ArgumentNullException();
            }

            var retVal = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.IOthersJobIds_Me_OthersJobs_Edges>();
            foreach (global::Ixdalor.GraphQL.State.JobData item in list)
            {
                retVal.Add(MapNonNullableIOthersJobIds_Me_OthersJobs_Edges(item));
            }

            return retVal;
        }

        /// <summary>
        /// Id, Status and InsertedAt are all required and are checked in that order, so when
        /// several are missing the ArgumentNullException comes from the first of them.
        /// </summary>
        private global::Ixdalor.GraphQL.IOthersJobIds_Me_OthersJobs_Edges MapNonNullableIOthersJobIds_Me_OthersJobs_Edges(
            global::Ixdalor.GraphQL.State.JobData data)
        {
            global::Ixdalor.GraphQL.IOthersJobIds_Me_OthersJobs_Edges? retVal = null;

            if (data!.__typename.Equals("Job", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.OthersJobIds_Me_OthersJobs_Edges_Job(
                    data!.Id ?? throw new ArgumentNullException(),
                    data!.Status ?? throw new ArgumentNullException(),
                    data!.InsertedAt ?? throw new ArgumentNullException());
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// EndCursor is passed through unchecked and may be null. HasNextPage is a nullable record
        /// field unwrapped with ?? throw, so an explicit false maps normally and only a missing
        /// value throws.
        /// </summary>
        private global::Ixdalor.GraphQL.IOthersJobIds_Me_OthersJobs_PageInfo MapNonNullableIOthersJobIds_Me_OthersJobs_PageInfo(
            global::Ixdalor.GraphQL.State.PageInfoData data)
        {
            global::Ixdalor.GraphQL.IOthersJobIds_Me_OthersJobs_PageInfo? retVal = null;

            if (data!.__typename.Equals("PageInfo", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.State.OthersJobIds_Me_OthersJobs_PageInfo_PageInfo(
                    data!.EndCursor,
                    data!.HasNextPage ?? throw new ArgumentNullException());
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// Lets callers that only hold the non-generic IOperationResultDataFactory get the result
        /// as object. The call forwards to the typed Create, so both entry points behave the same.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
        {
            return Create(dataInfo, snapshot);
        }
    }

    /// <summary>
    /// Wraps the raw Me record for OthersJobIdsResultFactory. This is the only info type that
    /// factory accepts.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class OthersJobIdsResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        /// <summary>
        /// Stores the reference as given, with no null check. A null Me surfaces only later, when
        /// the factory reads its __typename.
        /// </summary>
        public OthersJobIdsResultInfo(UserData me)
        {
            Me = me;
        }

        public UserData Me { get; }

        /// <summary>
        /// The shared empty array, so this info is tied to no store entity IDs.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } =
            global::System.Array.Empty<global::StrawberryShake.EntityId>();

        /// <summary>
        /// Fixed at 0 for every instance of this class.
        /// </summary>
        public ulong Version { get; } = 0;

        /// <summary>
        /// Returns a new info over the same Me reference. Like every instance of this class, the
        /// copy reports Version 0.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            return new global::Ixdalor.GraphQL.State.OthersJobIdsResultInfo(Me);
        }
    }

    /// <summary>
    /// Stateless factory for RenameEntry results, following the same check-type-then-map pattern as
    /// the other factories here.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class RenameEntryResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<RenameEntryResult>
    {
        public RenameEntryResultFactory()
        {
        }

        /// <summary>
        /// Reports the IRenameEntryResult interface rather than the concrete RenameEntryResult
        /// returned by Create.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType { get; } = typeof(IRenameEntryResult);

        /// <summary>
        /// Maps the Files record, and through it the Rename entry, into a RenameEntryResult in one
        /// pass. Exceptions from either level propagate unchanged.
        /// </summary>
        public global::Ixdalor.GraphQL.State.RenameEntryResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Null or any info other than RenameEntryResultInfo fails this pattern and throws
            // ArgumentException.
            if (dataInfo is not global::Ixdalor.GraphQL.State.RenameEntryResultInfo typedInfo)
            {
                throw new ArgumentException("RenameEntryResultInfo expected.");
            }

            return new global::Ixdalor.GraphQL.State.RenameEntryResult(
                MapNonNullableIRenameEntry_Files(typedInfo.Files));
        }

        /// <summary>
        /// The record must exist (null throws NullReferenceException at __typename) and its
        /// typename must be exactly "FilesMutations". Rename is required and is mapped before the
        /// wrapper is built.
        /// </summary>
        private global::Ixdalor.GraphQL.IRenameEntry_Files MapNonNullableIRenameEntry_Files(
            global::Ixdalor.GraphQL.State.FilesMutationsData? data)
        {
            global::Ixdalor.GraphQL.IRenameEntry_Files? retVal = null;

            if (data!.__typename.Equals("FilesMutations", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.State.RenameEntry_Files_FilesMutations(
                    MapNonNullableIRenameEntry_Files_Rename(data!.Rename ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// Accepts only the exact typename "FolderEntry". Sri is the one field carried into the
        /// result, and it must be present.
        /// </summary>
        private global::Ixdalor.GraphQL.IRenameEntry_Files_Rename MapNonNullableIRenameEntry_Files_Rename(
            global::Ixdalor.GraphQL.State.FolderEntryData? data)
        {
            global::Ixdalor.GraphQL.IRenameEntry_Files_Rename? retVal = null;

            if (data!.__typename.Equals("FolderEntry", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.State.RenameEntry_Files_Rename_FolderEntry(
                    data!.Sri ?? throw new ArgumentNullException());
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// Non-generic entry point that returns the typed result as object, using the same path as
        /// the typed Create.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
        {
            return Create(dataInfo, snapshot);
        }
    }

    /// <summary>
    /// Holds the raw Files record for RenameEntryResultFactory.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class RenameEntryResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        /// <summary>
        /// Keeps the reference without validating it. A null Files fails later, in
        /// MapNonNullableIRenameEntry_Files.
        /// </summary>
        public RenameEntryResultInfo(
            FilesMutationsData files)
        {
            Files = files;
        }

        public FilesMutationsData Files { get; }

        /// <summary>
        /// Empty, so no store entities are linked to this info.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } =
            global::System.Array.Empty<global::StrawberryShake.EntityId>();

        /// <summary>
        /// Always 0 for this class.
        /// </summary>
        public ulong Version { get; } = 0;

        /// <summary>
        /// New info over the same Files reference. The copy also reports Version 0.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            return new global::Ixdalor.GraphQL.State.RenameEntryResultInfo(Files);
        }
    }

    /// <summary>
    /// Stateless factory for ResolveEntry results. It is the only factory here whose root result
    /// takes two records, Agent and Entry.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ResolveEntryResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<ResolveEntryResult>
    {
        public ResolveEntryResultFactory()
        {
        }

        /// <summary>
        /// Reports the IResolveEntryResult interface, not the concrete ResolveEntryResult class.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType { get; } = typeof(IResolveEntryResult);

        /// <summary>
        /// Maps Agent first and then Entry, because arguments evaluate left to right. A bad Agent
        /// throws before Entry is looked at, and the two always reach ResolveEntryResult in that
        /// order.
        /// </summary>
        public global::Ixdalor.GraphQL.State.ResolveEntryResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Null or a mismatched info type fails the pattern and throws ArgumentException.
            if (dataInfo is not global::Ixdalor.GraphQL.State.ResolveEntryResultInfo typedInfo)
            {
                throw new ArgumentException("ResolveEntryResultInfo expected.");
            }

            return new global::Ixdalor.GraphQL.State.ResolveEntryResult(
                MapNonNullableIResolveEntry_Agent(typedInfo.Agent),
                MapNonNullableIResolveEntry_Entry(typedInfo.Entry));
        }

        /// <summary>
        /// The typename must be exactly "StorageProvider". DisplayName is required and is the only
        /// field copied.
        /// </summary>
        private global::Ixdalor.GraphQL.IResolveEntry_Agent MapNonNullableIResolveEntry_Agent(
            global::Ixdalor.GraphQL.State.StorageProviderData? data)
        {
            global::Ixdalor.GraphQL.IResolveEntry_Agent? retVal = null;

            if (data!.__typename.Equals("StorageProvider", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.State.ResolveEntry_Agent_StorageProvider(
                    data!.DisplayName ?? throw new ArgumentNullException());
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// DisplayName, EntryType, FullPath, Sri, FilesizeBytes and Breadcrumbs are required and
        /// are checked in argument order. BundleAssetType, ThumbnailUrl and DateModified pass
        /// through and may be null. For example, a record lacking both FullPath and FilesizeBytes
        /// throws for FullPath, the first of the two checked. Breadcrumbs is mapped last, so its
        /// items are only visited after every scalar check passes.
        /// </summary>
        private global::Ixdalor.GraphQL.IResolveEntry_Entry MapNonNullableIResolveEntry_Entry(
            global::Ixdalor.GraphQL.State.FolderEntryData? data)
        {
            global::Ixdalor.GraphQL.IResolveEntry_Entry? retVal = null;

            if (data!.__typename.Equals("FolderEntry", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.ResolveEntry_Entry_FolderEntry(
                    data!.DisplayName ?? throw new ArgumentNullException(),
                    data!.EntryType ?? throw new ArgumentNullException(),
                    data!.BundleAssetType,
                    data!.FullPath ?? throw new ArgumentNullException(),
                    data!.Sri ?? throw new ArgumentNullException(),
                    data!.ThumbnailUrl,
                    data!.FilesizeBytes ?? throw new ArgumentNullException(),
                    data!.DateModified,
                    MapNonNullableIResolveEntry_Entry_BreadcrumbsNonNullableArray(data!.Breadcrumbs ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// Order-preserving copy of the breadcrumb records. Four items give four mapped breadcrumbs
        /// in the same order, an empty list gives an empty list, and one bad item aborts the whole
        /// entry mapping.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IResolveEntry_Entry_Breadcrumbs> MapNonNullableIResolveEntry_Entry_BreadcrumbsNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.FolderEntryData> list)
        {
            if (list is null)
            {
                throw new ArgumentNullException();
            }

            var retVal = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.IResolveEntry_Entry_Breadcrumbs>();
            foreach (global::Ixdalor.GraphQL.State.FolderEntryData item in list)
            {
                retVal.Add(MapNonNullableIResolveEntry_Entry_Breadcrumbs(item));
            }

            return retVal;
        }

        /// <summary>
        /// Uses the same FolderEntryData record type as the entry itself but keeps only five
        /// fields. DisplayName, EntryType, FullPath and Sri are required, and BundleAssetType may
        /// be null. Fields such as ThumbnailUrl on a breadcrumb record are not read.
        /// </summary>
        private global::Ixdalor.GraphQL.IResolveEntry_Entry_Breadcrumbs MapNonNullableIResolveEntry_Entry_Breadcrumbs(
            global::Ixdalor.GraphQL.State.FolderEntryData data)
        {
            global::Ixdalor.GraphQL.IResolveEntry_Entry_Breadcrumbs? retVal = null;

            if (data!.__typename.Equals("FolderEntry", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.ResolveEntry_Entry_Breadcrumbs_FolderEntry(
                    data!.DisplayName ?? throw new ArgumentNullException(),
                    data!.EntryType ?? throw new ArgumentNullException(),
                    data!.BundleAssetType,
                    data!.FullPath ?? throw new ArgumentNullException(),
                    data!.Sri ?? throw new ArgumentNullException());
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// Non-generic path that returns the typed ResolveEntryResult boxed as object.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
        {
            return Create(dataInfo, snapshot);
        }
    }

    /// <summary>
    /// Holds the two raw root records, Agent and Entry, for ResolveEntryResultFactory.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ResolveEntryResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        /// <summary>
        /// Stores both references unchecked. A null in either one surfaces only when the factory
        /// maps it.
        /// </summary>
        public ResolveEntryResultInfo(
            StorageProviderData agent,
            FolderEntryData entry)
        {
            Agent = agent;
            Entry = entry;
        }

        public StorageProviderData Agent { get; }

        public FolderEntryData Entry { get; }

        /// <summary>
        /// Empty, so this info links no store entities.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } =
            global::System.Array.Empty<global::StrawberryShake.EntityId>();

        /// <summary>
        /// Always 0 for this class.
        /// </summary>
        public ulong Version { get; } = 0;

        /// <summary>
        /// New info over the same Agent and Entry references. Version stays 0.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            return new global::Ixdalor.GraphQL.State.ResolveEntryResultInfo(Agent, Entry);
        }
    }

    /// <summary>
    /// Stateless factory for RetryJob results, with a two-level mapping from Jobs down to Retry.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class RetryJobResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<RetryJobResult>
    {
        public RetryJobResultFactory()
        {
        }

        /// <summary>
        /// Reports the IRetryJobResult interface, not the concrete RetryJobResult.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType { get; } = typeof(IRetryJobResult);

        /// <summary>
        /// Maps the Jobs record and its Retry job into a RetryJobResult. Exceptions from either
        /// level reach the caller unchanged.
        /// </summary>
        public global::Ixdalor.GraphQL.State.RetryJobResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Null or any other info type fails the pattern and throws ArgumentException.
            if (dataInfo is not global::Ixdalor.GraphQL.State.RetryJobResultInfo typedInfo)
            {
                throw new ArgumentException("RetryJobResultInfo expected.");
            }

            return new global::Ixdalor.GraphQL.State.RetryJobResult(
                MapNonNullableIRetryJob_Jobs(typedInfo.Jobs));
        }

        /// <summary>
        /// The typename must be exactly "JobMutations". Retry is required and is mapped before the
        /// wrapper object is created.
        /// </summary>
        private global::Ixdalor.GraphQL.IRetryJob_Jobs MapNonNullableIRetryJob_Jobs(
            global::Ixdalor.GraphQL.State.JobMutationsData? data)
        {
            global::Ixdalor.GraphQL.IRetryJob_Jobs? retVal = null;

            if (data!.__typename.Equals("JobMutations", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.State.RetryJob_Jobs_JobMutations(
                    MapNonNullableIRetryJob_Jobs_Retry(data!.Retry ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// Accepts only "Job". Id and then Status are required, and no other job field is carried
        /// into this result.
        /// </summary>
        private global::Ixdalor.GraphQL.IRetryJob_Jobs_Retry MapNonNullableIRetryJob_Jobs_Retry(
            global::Ixdalor.GraphQL.State.JobData? data)
        {
            global::Ixdalor.GraphQL.IRetryJob_Jobs_Retry? retVal = null;

            if (data!.__typename.Equals("Job", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.State.RetryJob_Jobs_Retry_Job(
                    data!.Id ?? throw new ArgumentNullException(),
                    data!.Status ?? throw new ArgumentNullException());
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// Non-generic forwarding to the typed Create, returning the result as object.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
        {
            return Create(dataInfo, snapshot);
        }
    }

    /// <summary>
    /// Holds the raw Jobs record for RetryJobResultFactory.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class RetryJobResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        /// <summary>
        /// Stores the reference without a null check. Mapping is where a null Jobs would fail.
        /// </summary>
        public RetryJobResultInfo(
            JobMutationsData jobs)
        {
            Jobs = jobs;
        }

        public JobMutationsData Jobs { get; }

        /// <summary>
        /// Empty, so this info references no store entities.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } =
            global::System.Array.Empty<global::StrawberryShake.EntityId>();

        /// <summary>
        /// Always 0 for this class.
        /// </summary>
        public ulong Version { get; } = 0;

        /// <summary>
        /// New info over the same Jobs reference, again reporting Version 0.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            return new global::Ixdalor.GraphQL.State.RetryJobResultInfo(Jobs);
        }
    }

    /// <summary>
    /// Stateless factory for SendLinkNotification results. The tree is one level deep, so there is
    /// a single Map method.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class SendLinkNotificationResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<SendLinkNotificationResult>
    {
        public SendLinkNotificationResultFactory()
        {
        }

        /// <summary>
        /// Reports the ISendLinkNotificationResult interface, not the concrete class.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType { get; } = typeof(ISendLinkNotificationResult);

        /// <summary>
        /// Maps the Links record into a SendLinkNotificationResult, with a single private mapping
        /// step.
        /// </summary>
        public global::Ixdalor.GraphQL.State.SendLinkNotificationResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Null or a mismatched info type fails the pattern and throws ArgumentException.
            if (dataInfo is not global::Ixdalor.GraphQL.State.SendLinkNotificationResultInfo typedInfo)
            {
                throw new ArgumentException("SendLinkNotificationResultInfo expected.");
            }

            return new global::Ixdalor.GraphQL.State.SendLinkNotificationResult(
                MapNonNullableISendLinkNotification_Links(typedInfo.Links));
        }

        /// <summary>
        /// The typename must be exactly "LinkMutations". SendNotification is a required scalar that
        /// is passed through once the null check succeeds.
        /// </summary>
        private global::Ixdalor.GraphQL.ISendLinkNotification_Links MapNonNullableISendLinkNotification_Links(
            global::Ixdalor.GraphQL.State.LinkMutationsData? data)
        {
            global::Ixdalor.GraphQL.ISendLinkNotification_Links? retVal = null;

            if (data!.__typename.Equals("LinkMutations", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.SendLinkNotification_Links_LinkMutations(
                    data!.SendNotification ?? throw new ArgumentNullException());
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// Non-generic path that returns the typed result as object.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
        {
            return Create(dataInfo, snapshot);
        }
    }

    /// <summary>
    /// Holds the raw Links record for SendLinkNotificationResultFactory.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class SendLinkNotificationResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        /// <summary>
        /// Keeps the reference unchecked. A null Links fails during mapping.
        /// </summary>
        public SendLinkNotificationResultInfo(
            LinkMutationsData links)
        {
            Links = links;
        }

        public LinkMutationsData Links { get; }

        /// <summary>
        /// Empty, so no store entities are linked.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } =
            global::System.Array.Empty<global::StrawberryShake.EntityId>();

        /// <summary>
        /// Always 0 for this class.
        /// </summary>
        public ulong Version { get; } = 0;

        /// <summary>
        /// New info over the same Links reference, reporting Version 0.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            return new global::Ixdalor.GraphQL.State.SendLinkNotificationResultInfo(Links);
        }
    }

    /// <summary>
    /// Stateless factory for SendUploadNotification results, structured like the link notification
    /// factory.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class SendUploadNotificationResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<SendUploadNotificationResult>
    {
        public SendUploadNotificationResultFactory()
        {
        }

        /// <summary>
        /// Reports the ISendUploadNotificationResult interface, not the concrete class.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType { get; } = typeof(ISendUploadNotificationResult);

        /// <summary>
        /// Maps the UploadLinks record into a SendUploadNotificationResult in a single step.
        /// </summary>
        public global::Ixdalor.GraphQL.State.SendUploadNotificationResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Null or any other info type fails the pattern and throws ArgumentException.
            if (dataInfo is not global::Ixdalor.GraphQL.State.SendUploadNotificationResultInfo typedInfo)
            {
                throw new ArgumentException("SendUploadNotificationResultInfo expected.");
            }

            return new global::Ixdalor.GraphQL.State.SendUploadNotificationResult(
                MapNonNullableISendUploadNotification_UploadLinks(typedInfo.UploadLinks));
        }

        /// <summary>
        /// The typename must be exactly "UploadLinkMutations". SendUploadNotification is required
        /// and is passed through as a scalar.
        /// </summary>
        private global::Ixdalor.GraphQL.ISendUploadNotification_UploadLinks MapNonNullableISendUploadNotification_UploadLinks(
            global::Ixdalor.GraphQL.State.UploadLinkMutationsData? data)
        {
            global::Ixdalor.GraphQL.ISendUploadNotification_UploadLinks? retVal = null;

            if (data!.__typename.Equals("UploadLinkMutations", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.State.SendUploadNotification_UploadLinks_UploadLinkMutations(
                    data!.SendUploadNotification ?? throw new ArgumentNullException());
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// Non-generic forwarding that returns the typed result as object.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
        {
            return Create(dataInfo, snapshot);
        }
    }

    /// <summary>
    /// Holds the raw UploadLinks record for SendUploadNotificationResultFactory.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class SendUploadNotificationResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        /// <summary>
        /// Stores the reference without validation. A null fails later, at the __typename read.
        /// </summary>
        public SendUploadNotificationResultInfo(
            UploadLinkMutationsData uploadLinks)
        {
            UploadLinks = uploadLinks;
        }

        public UploadLinkMutationsData UploadLinks { get; }

        /// <summary>
        /// Empty, so this info references no store entities.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } =
            global::System.Array.Empty<global::StrawberryShake.EntityId>();

        /// <summary>
        /// Always 0 for this class.
        /// </summary>
        public ulong Version { get; } = 0;

        /// <summary>
        /// New info over the same UploadLinks reference, with Version 0.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            return new global::Ixdalor.GraphQL.State.SendUploadNotificationResultInfo(UploadLinks);
        }
    }

    /// <summary>
    /// Stateless factory for SubscriptionContext results. It has the deepest tree here and is the
    /// only one with optional sub-objects, Subscription and Price.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class SubscriptionContextResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<SubscriptionContextResult>
    {
        public SubscriptionContextResultFactory()
        {
        }

        /// <summary>
        /// Reports the ISubscriptionContextResult interface, not the concrete class.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType { get; } = typeof(ISubscriptionContextResult);

        /// <summary>
        /// Maps Me and everything under it: entitlements, workspace users and, for each user,
        /// workspace, subscription and price down to product metadata. The first failing check
        /// anywhere aborts the whole result.
        /// </summary>
        public global::Ixdalor.GraphQL.State.SubscriptionContextResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Null or a mismatched info type fails the pattern and throws ArgumentException.
            if (dataInfo is not global::Ixdalor.GraphQL.State.SubscriptionContextResultInfo typedInfo)
            {
                throw new ArgumentException("SubscriptionContextResultInfo expected.");
            }

            return new global::Ixdalor.GraphQL.State.SubscriptionContextResult(
                MapNonNullableISubscriptionContext_Me(typedInfo.Me));
        }

        /// <summary>
        /// The typename must be exactly "User". Id is checked first, then Entitlements is fully
        /// mapped, then WorkspaceUsers, following argument order. A user with a null Entitlements
        /// list therefore throws before its workspace users are examined.
        /// </summary>
        private global::Ixdalor.GraphQL.ISubscriptionContext_Me MapNonNullableISubscriptionContext_Me(
            global::Ixdalor.GraphQL.State.UserData? data)
        {
            global::Ixdalor.GraphQL.ISubscriptionContext_Me? retVal = null;

            if (data!.__typename.Equals("User", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.State.SubscriptionContext_Me_User(
                    data!.Id ?? throw new ArgumentNullException(),
                    MapNonNullableISubscriptionContext_Me_EntitlementsNonNullableArray(data!.Entitlements ?? throw new ArgumentNullException()),
                    MapNonNullableISubscriptionContext_Me_WorkspaceUsersNonNullableArray(data!.WorkspaceUsers ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// Copies the entitlements in order, so two records give two mapped entitlements. An empty
        /// list stays an empty list, and one bad record aborts the mapping.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ISubscriptionContext_Me_Entitlements> MapNonNullableISubscriptionContext_Me_EntitlementsNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.EntitlementData> list)
        {
            if (list is null)
            {
                throw new ArgumentNullException();
            }

            var retVal = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.ISubscriptionContext_Me_Entitlements>();
            foreach (global::Ixdalor.GraphQL.State.EntitlementData item in list)
            {
                retVal.Add(MapNonNullableISubscriptionContext_Me_Entitlements(item));
            }

            return retVal;
        }

        /// <summary>
        /// Accepts only "Entitlement". Id and Feature are required, while FeatureLimit passes
        /// through and may be null.
        /// </summary>
        private global::Ixdalor.GraphQL.ISubscriptionContext_Me_Entitlements MapNonNullableISubscriptionContext_Me_Entitlements(
            global::Ixdalor.GraphQL.State.EntitlementData data)
        {
            global::Ixdalor.GraphQL.ISubscriptionContext_Me_Entitlements? retVal = null;

            if (data!.__typename.Equals("Entitlement", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.State.SubscriptionContext_Me_Entitlements_Entitlement(
                    data!.Id ?? throw new ArgumentNullException(),
                    data!.Feature ?? throw new ArgumentNullException(),
                    data!.FeatureLimit);
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// Order-preserving copy of the workspace users. An empty list gives an empty list, and a
        /// failing item discards everything mapped so far.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers> MapNonNullableISubscriptionContext_Me_WorkspaceUsersNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.WorkspaceUserData> list)
        {
            if (list is null)
            {
                throw new ArgumentNullException();
            }

            var retVal = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers>();
            foreach (global::Ixdalor.GraphQL.State.WorkspaceUserData item in list)
            {
                retVal.Add(MapNonNullableISubscriptionContext_Me_WorkspaceUsers(item));
            }

            return retVal;
        }

        /// <summary>
        /// Id, LicenseWorks and Workspace are required. UnsubscribedAt, UserAckUnsubscribedAt and
        /// LicenseWorksUntil pass through and may be null. Subscription and Price go through the
        /// nullable mappers, so their absence yields null rather than an exception. Checks run in
        /// argument order, for example a missing LicenseWorks throws before Workspace is examined.
        /// </summary>
        private global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers MapNonNullableISubscriptionContext_Me_WorkspaceUsers(
            global::Ixdalor.GraphQL.State.WorkspaceUserData data)
        {
            global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers? retVal = null;

            if (data!.__typename.Equals("WorkspaceUser", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.State.SubscriptionContext_Me_WorkspaceUsers_WorkspaceUser(
                    data!.Id ?? throw new ArgumentNullException(),
                    data!.UnsubscribedAt,
                    data!.UserAckUnsubscribedAt,
                    data!.LicenseWorks ?? throw new ArgumentNullException(),
                    data!.LicenseWorksUntil,
                    MapNonNullableISubscriptionContext_Me_WorkspaceUsers_Workspace(data!.Workspace ?? throw new ArgumentNullException()),
                    MapISubscriptionContext_Me_WorkspaceUsers_Subscription(data!.Subscription),
                    MapISubscriptionContext_Me_WorkspaceUsers_Price(data!.Price));
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// The typename must be exactly "Workspace", and DisplayName is the only field copied,
        /// which is required.
        /// </summary>
        private global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers_Workspace MapNonNullableISubscriptionContext_Me_WorkspaceUsers_Workspace(
            global::Ixdalor.GraphQL.State.WorkspaceData? data)
        {
            global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers_Workspace? retVal = null;

            if (data!.__typename.Equals("Workspace", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.State.SubscriptionContext_Me_WorkspaceUsers_Workspace_Workspace(
                    data!.DisplayName ?? throw new ArgumentNullException());
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// Unlike the NonNullable mappers, a null record returns null here instead of throwing. A
        /// present record must still be typed "Subscription" with Id and Status set, while TrialEnd
        /// may be null.
        /// </summary>
        private global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers_Subscription? MapISubscriptionContext_Me_WorkspaceUsers_Subscription(
            global::Ixdalor.GraphQL.State.SubscriptionData? data)
        {
            if (data is null)
            {
                return default;
            }

            global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers_Subscription? retVal = null;

            if (data!.__typename.Equals("Subscription", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.State.SubscriptionContext_Me_WorkspaceUsers_Subscription_Subscription(
                    data!.Id ?? throw new ArgumentNullException(),
                    data!.Status ?? throw new ArgumentNullException(),
                    data!.TrialEnd);
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// A null record returns null. A present one must be typed "Price" and must carry a
        /// Product, which is mapped before the Price wrapper is built.
        /// </summary>
        private global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers_Price? MapISubscriptionContext_Me_WorkspaceUsers_Price(
            global::Ixdalor.GraphQL.State.PriceData? data)
        {
            if (data is null)
            {
                return default;
            }

            global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers_Price? retVal = null;

            if (data!.__typename.Equals("Price", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.State.SubscriptionContext_Me_WorkspaceUsers_Price_Price(
                    MapNonNullableISubscriptionContext_Me_WorkspaceUsers_Price_Product(data!.Product ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// Required level under Price. The typename must be exactly "Product", and Metadata must be
        /// present.
        /// </summary>
        private global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers_Price_Product MapNonNullableISubscriptionContext_Me_WorkspaceUsers_Price_Product(
            global::Ixdalor.GraphQL.State.ProductData? data)
        {
            global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers_Price_Product? retVal = null;

            if (data!.__typename.Equals("Product", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.State.SubscriptionContext_Me_WorkspaceUsers_Price_Product_Product(
                    MapNonNullableISubscriptionContext_Me_WorkspaceUsers_Price_Product_Metadata(data!.Metadata ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// Deepest level of the tree. The typename must be exactly "ProductMetadata", and
        /// ProductType is required.
        /// </summary>
        private global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers_Price_Product_Metadata MapNonNullableISubscriptionContext_Me_WorkspaceUsers_Price_Product_Metadata(
            global::Ixdalor.GraphQL.State.ProductMetadataData? data)
        {
            global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers_Price_Product_Metadata? retVal = null;

            if (data!.__typename.Equals("ProductMetadata", global::System.StringComparison.Ordinal))
            {
                retVal = new global::Ixdalor.GraphQL.State.SubscriptionContext_Me_WorkspaceUsers_Price_Product_Metadata_ProductMetadata(
                    data!.ProductType ?? throw new ArgumentNullException());
            }
            else
            {
                throw new NotSupportedException();
            }

            return retVal;
        }

        /// <summary>
        /// Non-generic path that returns the typed SubscriptionContextResult as object.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
        {
            return Create(dataInfo, snapshot);
        }
    }

    /// <summary>
    /// Holds the raw Me record for SubscriptionContextResultFactory. It has the same shape as
    /// OthersJobIdsResultInfo but is a separate type, so neither factory accepts the other's info.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class SubscriptionContextResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        /// <summary>
        /// Stores the reference unchecked. A null Me surfaces during mapping.
        /// </summary>
        public SubscriptionContextResultInfo(UserData me)
        {
            Me = me;
        }

        public UserData Me { get; }

        /// <summary>
        /// Empty, so no store entities are tied to this info.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } =
            global::System.Array.Empty<global::StrawberryShake.EntityId>();

        /// <summary>
        /// Always 0 for this class.
        /// </summary>
        public ulong Version { get; } = 0;

        /// <summary>
        /// New info over the same Me reference. The copy also reports Version 0.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            return new global::Ixdalor.GraphQL.State.SubscriptionContextResultInfo(Me);
        }
    }
}
