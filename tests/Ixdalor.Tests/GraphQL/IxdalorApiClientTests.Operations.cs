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

    [Fact]
    public async Task WorkspaceLicenses_sends_its_written_document_and_reads_the_typed_pools_back()
    {
        var workspaceId = Guid.NewGuid();
        var ownerId = Guid.NewGuid();
        JsonElement sent = default;
        var api = Client((_, body) =>
        {
            sent = JsonDocument.Parse(body).RootElement.Clone();
            return $$"""
                { "data": { "workspace": { "__typename": "Workspace", "id": "{{workspaceId}}", "ownerId": "{{ownerId}}",
                    "workspaceUsers": [ { "__typename": "WorkspaceUser", "id": "{{Guid.NewGuid()}}", "role": "MEMBER", "unsubscribedAt": null,
                        "publicUser": { "__typename": "PublicUser", "id": "{{ownerId}}", "displayName": "Ada", "primaryEmail": "ada@example.com", "profilePictureUrl": null },
                        "price": null } ],
                    "pendingInvites": [],
                    "licensePools": [ { "__typename": "LicensePool", "quantity": 5, "assigned": 3, "invited": 1, "unassigned": 1, "cap": null,
                        "price": { "__typename": "Price", "id": "price_1", "currency": "usd", "amount": { "__typename": "Money", "amountCents": 1500 },
                            "recurring": { "__typename": "PriceRecurring", "interval": "MONTH", "intervalCount": 1 },
                            "product": { "__typename": "Product", "id": "prod_1", "name": "Pro", "metadata": { "__typename": "ProductMetadata", "productType": "DISPLAY" } } } } ],
                    "billing": { "__typename": "WorkspaceBilling", "licenseRoom": 1, "licenseShortfall": null, "releasableAboveMinimum": 0 } } } }
                """;
        }).GetRequiredService<IIxdalorApi>().WorkspaceLicenses;

        var result = await api.ExecuteAsync(workspaceId);

        Assert.Equal("WorkspaceLicenses", sent.GetProperty("operationName").GetString());
        Assert.StartsWith("query WorkspaceLicenses($workspaceId: UUID!)", sent.GetProperty("query").GetString());
        Assert.Equal(workspaceId.ToString("D"), sent.GetProperty("variables").GetProperty("workspaceId").GetString());
        Assert.Empty(result.Errors);
        var workspace = result.Data!.Workspace;
        Assert.Equal(ownerId, workspace.OwnerId);
        Assert.Equal(WorkspaceUserRole.Member, Assert.Single(workspace.WorkspaceUsers).Role);
        Assert.Empty(workspace.PendingInvites);
        var pool = Assert.Single(workspace.LicensePools);
        Assert.Equal(5, pool.Quantity);
        Assert.Equal(1, workspace.Billing.LicenseRoom);
    }
}
