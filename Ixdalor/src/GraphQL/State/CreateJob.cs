namespace Ixdalor.GraphQL.State
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class JobSummaryResultFactory : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.JobSummaryResult>
    {
        public JobSummaryResultFactory()
        {
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.IJobSummaryResult);

        public global::Ixdalor.GraphQL.State.JobSummaryResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            global::Ixdalor.GraphQL.State.JobSummaryResultInfo typedDataInfo;

            if (dataInfo is global::Ixdalor.GraphQL.State.JobSummaryResultInfo r1)
            {
                typedDataInfo = r1;
            }
            else
            {
                throw new System.ArgumentException("JobSummaryResultInfo expected.");
            }

            return new global::Ixdalor.GraphQL.State.JobSummaryResult
            (
                job: MapNonNullableIJobSummary_Job(typedDataInfo.Job)
            );
        }

        private global::Ixdalor.GraphQL.IJobSummary_Job MapNonNullableIJobSummary_Job(global::Ixdalor.GraphQL.State.JobData data)
        {
            global::Ixdalor.GraphQL.IJobSummary_Job entity = default!;

            switch (data.__typename)
            {
                case "Job":
                    entity = new global::Ixdalor.GraphQL.JobSummary_Job_Job
                    (
                        id: data.Id ?? throw new System.ArgumentNullException(),
                        jobType: data.JobType ?? throw new System.ArgumentNullException(),
                        status: data.Status ?? throw new System.ArgumentNullException(),
                        awaitingVerification: data.AwaitingVerification ?? throw new System.ArgumentNullException(),
                        totalSizeBytes: data.TotalSizeBytes ?? throw new System.ArgumentNullException(),
                        insertedAt: data.InsertedAt ?? throw new System.ArgumentNullException(),
                        finishedAt: data.FinishedAt,
                        retryCount: data.RetryCount ?? throw new System.ArgumentNullException(),
                        linkId: data.LinkId,
                        attention: MapIJobSummary_Job_Attention(data.Attention),
                        progress: MapIJobSummary_Job_Progress(data.Progress),
                        creator: MapNonNullableIJobSummary_Job_Creator(data.Creator ?? throw new System.ArgumentNullException()),
                        sourceAgent: MapIJobSummary_Job_SourceAgent(data.SourceAgent),
                        destinationAgent: MapIJobSummary_Job_DestinationAgent(data.DestinationAgent),
                        destinationFolderEntry: MapIJobSummary_Job_DestinationFolderEntry(data.DestinationFolderEntry),
                        entries: MapNonNullableIJobSummary_Job_EntriesNonNullableArray(data.Entries ?? throw new System.ArgumentNullException())
                    );
                    break;

                default:
                    throw new System.NotSupportedException();
            }

            return entity;
        }
        private global::Ixdalor.GraphQL.IJobSummary_Job_Attention? MapIJobSummary_Job_Attention(global::Ixdalor.GraphQL.State.JobAttentionData? data)
        {
            if (data is null)
            {
                return default;
            }
            global::Ixdalor.GraphQL.IJobSummary_Job_Attention entity = default!;

            switch (data.__typename)
            {
                case "JobAttention":
                    entity = new global::Ixdalor.GraphQL.JobSummary_Job_Attention_JobAttention
                    (
                        message: data.Message ?? throw new System.ArgumentNullException(),
                        jobEntryId: data.JobEntryId,
                        nextAttemptAt: data.NextAttemptAt,
                        firstSeenAt: data.FirstSeenAt ?? throw new System.ArgumentNullException()
                    );
                    break;

                default:
                    throw new System.NotSupportedException();
            }

            return entity;
        }
        private global::Ixdalor.GraphQL.IJobSummary_Job_Progress? MapIJobSummary_Job_Progress(global::Ixdalor.GraphQL.State.JobProgressData? data)
        {
            if (data is null)
            {
                return default;
            }
            global::Ixdalor.GraphQL.IJobSummary_Job_Progress entity = default!;

            switch (data.__typename)
            {
                case "JobProgress":
                    entity = new global::Ixdalor.GraphQL.JobSummary_Job_Progress_JobProgress
                    (
                        bytesCompleted: data.BytesCompleted ?? throw new System.ArgumentNullException(),
                        bytesTotal: data.BytesTotal ?? throw new System.ArgumentNullException(),
                        entriesCompleted: data.EntriesCompleted ?? throw new System.ArgumentNullException(),
                        entriesTotal: data.EntriesTotal ?? throw new System.ArgumentNullException(),
                        estRemainingTimeSeconds: data.EstRemainingTimeSeconds
                    );
                    break;

                default:
                    throw new System.NotSupportedException();
            }

            return entity;
        }

        private global::Ixdalor.GraphQL.IJobSummary_Job_Creator MapNonNullableIJobSummary_Job_Creator(global::Ixdalor.GraphQL.State.PublicUserData data)
        {
            global::Ixdalor.GraphQL.IJobSummary_Job_Creator entity = default!;

            switch (data.__typename)
            {
                case "PublicUser":
                    entity = new global::Ixdalor.GraphQL.State.JobSummary_Job_Creator_PublicUser
                    (
                        id: data.Id ?? throw new System.ArgumentNullException(),
                        displayName: data.DisplayName ?? throw new System.ArgumentNullException(),
                        profilePictureUrl: data.ProfilePictureUrl
                    );
                    break;

                default:
                    throw new System.NotSupportedException();
            }

            return entity;
        }
        private global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent? MapIJobSummary_Job_SourceAgent(global::Ixdalor.GraphQL.State.StorageProviderData? data)
        {
            if (data is null)
            {
                return default;
            }
            global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent entity = default!;

            switch (data.__typename)
            {
                case "StorageProvider":
                    entity = new global::Ixdalor.GraphQL.JobSummary_Job_SourceAgent_StorageProvider
                    (
                        id: data.Id ?? throw new System.ArgumentNullException(),
                        displayName: data.DisplayName ?? throw new System.ArgumentNullException(),
                        online: data.Online ?? throw new System.ArgumentNullException(),
                        bandwidthReport: MapIJobSummary_Job_SourceAgent_BandwidthReport(data.BandwidthReport)
                    );
                    break;

                default:
                    throw new System.NotSupportedException();
            }

            return entity;
        }
        private global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport? MapIJobSummary_Job_SourceAgent_BandwidthReport(global::Ixdalor.GraphQL.State.BandwidthReportData? data)
        {
            if (data is null)
            {
                return default;
            }
            global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport entity = default!;

            switch (data.__typename)
            {
                case "BandwidthReport":
                    entity = new global::Ixdalor.GraphQL.JobSummary_Job_SourceAgent_BandwidthReport_BandwidthReport
                    (
                        uploadLimit: MapNonNullableIJobSummary_Job_SourceAgent_BandwidthReport_UploadLimit(data.UploadLimit ?? throw new System.ArgumentNullException()),
                        downloadLimit: MapNonNullableIJobSummary_Job_SourceAgent_BandwidthReport_DownloadLimit(data.DownloadLimit ?? throw new System.ArgumentNullException()),
                        speedTestUpload: data.SpeedTestUpload,
                        speedTestDownload: data.SpeedTestDownload
                    );
                    break;

                default:
                    throw new System.NotSupportedException();
            }

            return entity;
        }

        private global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport_UploadLimit MapNonNullableIJobSummary_Job_SourceAgent_BandwidthReport_UploadLimit(global::Ixdalor.GraphQL.State.BandwidthLimitData data)
        {
            global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport_UploadLimit entity = default!;

            switch (data.__typename)
            {
                case "BandwidthLimit":
                    entity = new global::Ixdalor.GraphQL.JobSummary_Job_SourceAgent_BandwidthReport_UploadLimit_BandwidthLimit
                    (
                        enabled: data.Enabled ?? throw new System.ArgumentNullException(),
                        useFixedLimit: data.UseFixedLimit ?? throw new System.ArgumentNullException(),
                        percentageLimit: data.PercentageLimit ?? throw new System.ArgumentNullException(),
                        fixedMegabitLimit: data.FixedMegabitLimit ?? throw new System.ArgumentNullException()
                    );
                    break;

                default:
                    throw new System.NotSupportedException();
            }

            return entity;
        }

        private global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport_DownloadLimit MapNonNullableIJobSummary_Job_SourceAgent_BandwidthReport_DownloadLimit(global::Ixdalor.GraphQL.State.BandwidthLimitData data)
        {
            global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport_DownloadLimit entity = default!;

            switch (data.__typename)
            {
                case "BandwidthLimit":
                    entity = new global::Ixdalor.GraphQL.JobSummary_Job_SourceAgent_BandwidthReport_DownloadLimit_BandwidthLimit
                    (
                        enabled: data.Enabled ?? throw new System.ArgumentNullException(),
                        useFixedLimit: data.UseFixedLimit ?? throw new System.ArgumentNullException(),
                        percentageLimit: data.PercentageLimit ?? throw new System.ArgumentNullException(),
                        fixedMegabitLimit: data.FixedMegabitLimit ?? throw new System.ArgumentNullException()
                    );
                    break;

                default:
                    throw new System.NotSupportedException();
            }

            return entity;
        }
        private global::Ixdalor.GraphQL.IJobSummary_Job_DestinationAgent? MapIJobSummary_Job_DestinationAgent(global::Ixdalor.GraphQL.State.StorageProviderData? data)
        {
            if (data is null)
            {
                return default;
            }
            global::Ixdalor.GraphQL.IJobSummary_Job_DestinationAgent entity = default!;

            switch (data.__typename)
            {
                case "StorageProvider":
                    entity = new global::Ixdalor.GraphQL.JobSummary_Job_DestinationAgent_StorageProvider
                    (
                        id: data.Id ?? throw new System.ArgumentNullException(),
                        displayName: data.DisplayName ?? throw new System.ArgumentNullException(),
                        online: data.Online ?? throw new System.ArgumentNullException(),
                        bandwidthReport: MapIJobSummary_Job_SourceAgent_BandwidthReport(data.BandwidthReport)
                    );
                    break;

                default:
                    throw new System.NotSupportedException();
            }

            return entity;
        }
        private global::Ixdalor.GraphQL.IJobSummary_Job_DestinationFolderEntry? MapIJobSummary_Job_DestinationFolderEntry(global::Ixdalor.GraphQL.State.FolderEntryResultData? data)
        {
            if (data is null)
            {
                return default;
            }
            global::Ixdalor.GraphQL.IJobSummary_Job_DestinationFolderEntry entity = default!;

            switch (data.__typename)
            {
                case "FolderEntryResult":
                    entity = new global::Ixdalor.GraphQL.State.JobSummary_Job_DestinationFolderEntry_FolderEntryResult
                    (
                        displayName: data.DisplayName ?? throw new System.ArgumentNullException(),
                        path: data.Path ?? throw new System.ArgumentNullException()
                    );
                    break;

                default:
                    throw new System.NotSupportedException();
            }

            return entity;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IJobSummary_Job_Entries> MapNonNullableIJobSummary_Job_EntriesNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.JobEntryData> list)
        {
            if (list is null)
            {
                throw new System.ArgumentNullException();
            }

            var l = new System.Collections.Generic.List<global::Ixdalor.GraphQL.IJobSummary_Job_Entries>();
            foreach (var item in list)
            {
                l.Add(MapNonNullableIJobSummary_Job_Entries(item));
            }

            return l;
        }

        private global::Ixdalor.GraphQL.IJobSummary_Job_Entries MapNonNullableIJobSummary_Job_Entries(global::Ixdalor.GraphQL.State.JobEntryData data)
        {
            global::Ixdalor.GraphQL.IJobSummary_Job_Entries entity = default!;

            switch (data.__typename)
            {
                case "JobEntry":
                    entity = new global::Ixdalor.GraphQL.State.JobSummary_Job_Entries_JobEntry
                    (
                        id: data.Id ?? throw new System.ArgumentNullException(),
                        status: data.Status ?? throw new System.ArgumentNullException()
                    );
                    break;

                default:
                    throw new System.NotSupportedException();
            }

            return entity;
        }

        object global::StrawberryShake.IOperationResultDataFactory.Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot) => Create(dataInfo, snapshot);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class JobSummaryResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public JobSummaryResultInfo(global::Ixdalor.GraphQL.State.JobData job)
        {
            Job = job;
        }

        public global::Ixdalor.GraphQL.State.JobData Job { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; }

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            return new global::Ixdalor.GraphQL.State.JobSummaryResultInfo(Job);
        }
    }
}
