using System.Text.Json;
using Ixdalor.GraphQL;
using Microsoft.Extensions.DependencyInjection;

namespace Ixdalor.Tests.GraphQL;

public partial class IxdalorApiClientTests
{
    [Fact]
    public void Every_operation_of_the_api_resolves_from_the_service_collection()
    {
        var services = Client((_, _) => "{}");
        var api = services.GetRequiredService<IIxdalorApi>();

        var operations = typeof(IIxdalorApi).GetProperties();
        Assert.Equal(82, operations.Length);
        foreach (var operation in operations)
        {
            Assert.IsAssignableFrom(operation.PropertyType, services.GetRequiredService(operation.PropertyType));
            Assert.NotNull(operation.GetValue(api));
        }
    }

    [Fact]
    public async Task JobSummary_sends_its_query_and_reads_the_typed_job_back()
    {
        var jobId = Guid.NewGuid();
        var agentId = Guid.NewGuid();
        JsonElement sent = default;
        var api = Client((_, body) =>
        {
            sent = JsonDocument.Parse(body).RootElement.Clone();
            return $$"""
                { "data": { "job": {
                    "__typename": "Job", "id": "{{jobId}}", "jobType": "TRANSFER", "status": "RUNNING",
                    "awaitingVerification": false, "totalSizeBytes": 2048, "insertedAt": "2026-12-01T10:00:00",
                    "finishedAt": null, "retryCount": 1, "linkId": null,
                    "attention": { "__typename": "JobAttention", "message": "Destination offline", "jobEntryId": null,
                        "nextAttemptAt": null, "firstSeenAt": "2026-12-01T10:05:00.000+00:00" },
                    "progress": { "__typename": "JobProgress", "bytesCompleted": 512, "bytesTotal": 2048,
                        "entriesCompleted": 1, "entriesTotal": 4, "estRemainingTimeSeconds": 30 },
                    "creator": { "__typename": "PublicUser", "id": "{{Guid.NewGuid()}}", "displayName": "Ada", "profilePictureUrl": null },
                    "sourceAgent": { "__typename": "StorageProvider", "id": "{{agentId}}", "displayName": "Studio", "online": true,
                        "bandwidthReport": { "__typename": "BandwidthReport",
                            "uploadLimit": { "__typename": "BandwidthLimit", "enabled": true, "useFixedLimit": false, "percentageLimit": 25, "fixedMegabitLimit": 0 },
                            "downloadLimit": { "__typename": "BandwidthLimit", "enabled": false, "useFixedLimit": false, "percentageLimit": 100, "fixedMegabitLimit": 0 },
                            "speedTestUpload": 12.5, "speedTestDownload": null } },
                    "destinationAgent": null,
                    "destinationFolderEntry": { "__typename": "FolderEntryResult", "displayName": "Footage", "path": "/Footage" },
                    "entries": [ { "__typename": "JobEntry", "id": "{{Guid.NewGuid()}}", "status": "COMPLETED" } ] } } }
                """;
        }).GetRequiredService<IIxdalorApi>().JobSummary;

        var result = await api.ExecuteAsync(jobId);

        Assert.Equal("JobSummary", sent.GetProperty("operationName").GetString());
        Assert.StartsWith("query JobSummary($id: UUID!)", sent.GetProperty("query").GetString());
        Assert.Equal(jobId.ToString("D"), sent.GetProperty("variables").GetProperty("id").GetString());
        Assert.Empty(result.Errors);
        var job = result.Data!.Job;
        Assert.Equal(jobId, job.Id);
        Assert.Equal(JobType.Transfer, job.JobType);
        Assert.Equal(JobStatus.Running, job.Status);
        Assert.Equal(512, job.Progress.BytesCompleted);
        Assert.Equal("Destination offline", job.Attention!.Message);
        Assert.Equal(agentId, job.SourceAgent.Id);
        Assert.Equal(25, job.SourceAgent.BandwidthReport!.UploadLimit!.PercentageLimit);
        Assert.Null(job.DestinationAgent);
        Assert.Equal("/Footage", job.DestinationFolderEntry!.Path);
        Assert.Equal(JobStatus.Completed, Assert.Single(job.Entries).Status);
    }
}
