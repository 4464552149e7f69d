/*
 * Maps the data of the upload-link details query into a typed tree: the upload link, its jobs,
 * each job's entries, each entry's folder-entry result and that result's optional entry. Create
 * accepts only UploadLinkDetailsResultInfo and starts the walk at UploadLink. Each mapper checks
 * its type name and its required fields. The two list mappers call their item mapper once per
 * element, in order. A failure at any depth throws and discards the whole tree. The only values
 * allowed to be null are ExpiresAt, the inner entry and its ThumbnailUrl.
 */
#pragma warning disable CS1591

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class UploadLinkDetailsResultFactory : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.UploadLinkDetailsResult>
    {
        public UploadLinkDetailsResultFactory()
        {
        }
    
        /// <summary>
        /// Reports the interface IUploadLinkDetailsResult rather than the concrete class as the
        /// produced type.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.IUploadLinkDetailsResult);
    
        public global::Ixdalor.GraphQL.State.UploadLinkDetailsResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Only an UploadLinkDetailsResultInfo is mapped. Any other info class throws
            // ArgumentException below.
            if (dataInfo is global::Ixdalor.GraphQL.State.UploadLinkDetailsResultInfo resultInfo)
            {
                return new global::Ixdalor.GraphQL.State.UploadLinkDetailsResult(
                    MapNonNullableIUploadLinkDetails_UploadLink(resultInfo.UploadLink));
            }
    
            throw new global::System.ArgumentException("UploadLinkDetailsResultInfo expected.");
        }
    
        private global::Ixdalor.GraphQL.IUploadLinkDetails_UploadLink MapNonNullableIUploadLinkDetails_UploadLink(global::Ixdalor.GraphQL.State.UploadLinkData data)
        {
            global::Ixdalor.GraphQL.IUploadLinkDetails_UploadLink result;
            // Ordinal, case-sensitive match on "UploadLink". Another type name throws
            // NotSupportedException before any field is read.
            if (data.__typename.Equals("UploadLink", global::System.StringComparison.Ordinal))
            {
                if (data.Id is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                if (data.Name is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                // ExpiresAt is optional and is copied without a check, so a link with no expiry
                // still maps.
                global::System.DateTimeOffset? expiresAt = data.ExpiresAt;
    
                if (data.PasswordRequired is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                // Jobs must be present. A null list is caught here, while an empty list passes and
                // becomes an empty job list in the result.
                if (data.Jobs is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                result = new global::Ixdalor.GraphQL.UploadLinkDetails_UploadLink_UploadLink(
                    (global::System.Guid)data.Id,
                    data.Name,
                    expiresAt,
                    (bool)data.PasswordRequired,
                    MapNonNullableIUploadLinkDetails_UploadLink_JobsNonNullableArray(data.Jobs));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
    
            return result;
        }
    
        /// <summary>
        /// Builds a new list in source order with one mapped job per element. For example, three
        /// jobs give a list of three and zero jobs give an empty list. A job that fails its checks
        /// throws out of the loop, so no partial list is returned.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IUploadLinkDetails_UploadLink_Jobs> MapNonNullableIUploadLinkDetails_UploadLink_JobsNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.JobData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            var retList = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.IUploadLinkDetails_UploadLink_Jobs>();
            foreach (var child in list)
            {
                retList.Add(MapNonNullableIUploadLinkDetails_UploadLink_Jobs(child));
            }
    
            return retList;
        }
    
        private global::Ixdalor.GraphQL.IUploadLinkDetails_UploadLink_Jobs MapNonNullableIUploadLinkDetails_UploadLink_Jobs(global::Ixdalor.GraphQL.State.JobData data)
        {
            global::Ixdalor.GraphQL.IUploadLinkDetails_UploadLink_Jobs result;
            // Each element must carry the type name "Job". A single mismatched element aborts the
            // whole list.
            if (data.__typename.Equals("Job", global::System.StringComparison.Ordinal))
            {
                if (data.Id is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                // TotalSizeBytes is required and unwrapped to long. A null would otherwise make
                // the cast throw InvalidOperationException.
                if (data.TotalSizeBytes is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                if (data.Entries is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                // Entries go through their own list mapper, so a job whose Entries list is empty
                // maps to a job with no entries.
                result = new global::Ixdalor.GraphQL.UploadLinkDetails_UploadLink_Jobs_Job(
                    (global::System.Guid)data.Id,
                    (long)data.TotalSizeBytes,
                    MapNonNullableIUploadLinkDetails_UploadLink_Jobs_EntriesNonNullableArray(data.Entries));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
    
            return result;
        }
    
        /// <summary>
        /// Works like the jobs list mapper one level down: order is kept and the first entry that
        /// fails its checks aborts the list. For example, with two entries where the second has a
        /// null Status, the first is mapped and then the whole call throws.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IUploadLinkDetails_UploadLink_Jobs_Entries> MapNonNullableIUploadLinkDetails_UploadLink_Jobs_EntriesNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.JobEntryData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            var retList = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.IUploadLinkDetails_UploadLink_Jobs_Entries>();
            foreach (var child in list)
            {
                retList.Add(MapNonNullableIUploadLinkDetails_UploadLink_Jobs_Entries(child));
            }
    
            return retList;
        }
    
        private global::Ixdalor.GraphQL.IUploadLinkDetails_UploadLink_Jobs_Entries MapNonNullableIUploadLinkDetails_UploadLink_Jobs_Entries(global::Ixdalor.GraphQL.State.JobEntryData data)
        {
            global::Ixdalor.GraphQL.IUploadLinkDetails_UploadLink_Jobs_Entries result;
            // Each entry must carry the type name "JobEntry". Otherwise the else branch throws
            // NotSupportedException.
            if (data.__typename.Equals("JobEntry", global::System.StringComparison.Ordinal))
            {
                if (data.Id is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                // Status must be present before it is unwrapped into the JobStatus enum.
                if (data.Status is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                // InsertedAt is checked for null but passed on without a cast.
                if (data.InsertedAt is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                // FolderEntry is required here, although the Entry nested inside it is allowed to
                // be null.
                if (data.FolderEntry is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                result = new global::Ixdalor.GraphQL.UploadLinkDetails_UploadLink_Jobs_Entries_JobEntry(
                    (global::System.Guid)data.Id,
                    (global::Ixdalor.GraphQL.JobStatus)data.Status,
                    data.InsertedAt,
                    MapNonNullableIUploadLinkDetails_UploadLink_Jobs_Entries_FolderEntry(data.FolderEntry));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
    
            return result;
        }
    
        /// <summary>
        /// Maps the wrapper around a folder entry. DisplayName is required, while the wrapped entry
        /// is optional and goes to the mapper that accepts null.
        /// </summary>
        private global::Ixdalor.GraphQL.IUploadLinkDetails_UploadLink_Jobs_Entries_FolderEntry MapNonNullableIUploadLinkDetails_UploadLink_Jobs_Entries_FolderEntry(global::Ixdalor.GraphQL.State.FolderEntryResultData data)
        {
            global::Ixdalor.GraphQL.IUploadLinkDetails_UploadLink_Jobs_Entries_FolderEntry result;
            if (data.__typename.Equals("FolderEntryResult", global::System.StringComparison.Ordinal))
            {
                if (data.DisplayName is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                // A null Entry yields a null entry here rather than an exception, so the result
                // keeps its display name and has no entry.
                global::Ixdalor.GraphQL.IUploadLinkDetails_UploadLink_Jobs_Entries_FolderEntry_Entry? entry = MapIUploadLinkDetails_UploadLink_Jobs_Entries_FolderEntry_Entry(data.Entry);
    
                result = new global::Ixdalor.GraphQL.UploadLinkDetails_UploadLink_Jobs_Entries_FolderEntry_FolderEntryResult(
                    data.DisplayName,
                    entry);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
    
            return result;
        }
    
        /// <summary>
        /// The only mapper here that accepts null. A null input returns null before __typename is
        /// read, which avoids dereferencing it.
        /// </summary>
        private global::Ixdalor.GraphQL.IUploadLinkDetails_UploadLink_Jobs_Entries_FolderEntry_Entry? MapIUploadLinkDetails_UploadLink_Jobs_Entries_FolderEntry_Entry(global::Ixdalor.GraphQL.State.FolderEntryData? data)
        {
            if (data == null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.IUploadLinkDetails_UploadLink_Jobs_Entries_FolderEntry_Entry? result;
            if (data.__typename.Equals("FolderEntry", global::System.StringComparison.Ordinal))
            {
                // FilesizeBytes is required and unwrapped to long.
                if (data.FilesizeBytes is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                // ThumbnailUrl is optional and is copied without a check.
                string? thumbnailUrl = data.ThumbnailUrl;
    
                // EntryType must be present before it is unwrapped into the EntryType enum.
                if (data.EntryType is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                result = new global::Ixdalor.GraphQL.UploadLinkDetails_UploadLink_Jobs_Entries_FolderEntry_Entry_FolderEntry(
                    (long)data.FilesizeBytes,
                    thumbnailUrl,
                    (global::Ixdalor.GraphQL.EntryType)data.EntryType);
            }
            else
            {
                // A present entry with a type name other than "FolderEntry" throws, even though a
                // null entry would have been accepted.
                throw new global::System.NotSupportedException();
            }
    
            return result;
        }
    
        /// <summary>
        /// Untyped interface entry that forwards to the typed Create and boxes the mapped tree.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class UploadLinkDetailsResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public UploadLinkDetailsResultInfo(global::Ixdalor.GraphQL.State.UploadLinkData uploadLink)
        {
            UploadLink = uploadLink;
        }
    
        public global::Ixdalor.GraphQL.State.UploadLinkData UploadLink { get; }
    
        /// <summary>
        /// Always an empty array, so this result reports no entity ids.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId>
            EntityIds { get; } = global::System.Array.Empty<global::StrawberryShake.EntityId>();
    
        public ulong Version { get; }
    
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new UploadLinkDetailsResultInfo(UploadLink);
    }
}
#pragma warning restore CS1591
