using Ixdalor.Core.Models;
using Ixdalor.Features.Transfers;
using Ixdalor.Tests.TestSupport;
using ProxyListing.V1;

namespace Ixdalor.Tests.Transfers;

[Collection("LocalApi")]
public class TransferRouterTests(LocalApi api)
{
    private static string Created(Guid initializing, Guid job) => """
        {"data":{"jobs":{"__typename":"JobMutations","create2":{"__typename":"InitializingJob","id":"INIT_ID",
          "state":{"__typename":"Job","id":"JOB_ID","status":"RUNNING","totalSizeBytes":100,
            "progress":{"__typename":"JobProgress","bytesCompleted":0,"bytesTotal":100,"estRemainingTimeSeconds":30}}}}}}
        """.Replace("INIT_ID", initializing.ToString()).Replace("JOB_ID", job.ToString());

    private static string Status(Guid job, string status, long done) => """
        {"data":{"job":{"__typename":"Job","id":"JOB_ID","status":"STATUS","totalSizeBytes":100,
          "progress":{"__typename":"JobProgress","bytesCompleted":DONE,"bytesTotal":100,"estRemainingTimeSeconds":null}}}}
        """.Replace("JOB_ID", job.ToString()).Replace("STATUS", status).Replace("DONE", done.ToString());

    [NativePlayerFact]
    public async Task A_transfer_to_another_computer_creates_a_job_and_follows_its_status_to_done()
    {
        Guid source = Guid.NewGuid(), target = Guid.NewGuid(), job = Guid.NewGuid();
        var polls = 0;
        var progress = new List<TransferPhase>();
        api.Answer = request => request.OperationName switch
        {
            "CreateTransferJob" => Created(Guid.NewGuid(), job),
            "JobStatus" => ++polls == 1 ? Status(job, "RUNNING", 50) : Status(job, "COMPLETED", 100),
            _ => """{"data":{"me":{"__typename":"User","jobs":{"__typename":"JobConnection","edges":[]}}}}""",
        };
        var store = new TransferStore();
        var router = new TransferRouter(() => Guid.NewGuid(), store, new InFlightTransfersStore());
        IReadOnlySet<string>? changed = null;
        router.FoldersChanged += folders => changed = folders;
        var destination = Sri.Urn(target, "/Inbox");

        await router.RouteAsync(
            [new ProxyTransferSource { Sri = Sri.Urn(source, "/Shots/a.mov") }], destination, TransferVerb.Copy, null!);

        var attrs = api.Requests.Single(r => r.OperationName == "CreateTransferJob").Variables.GetProperty("attrs");
        var transfer = attrs.GetProperty("jobTypeCreateAttrs").GetProperty("transfer");
        Assert.Equal(source.ToString("D"), transfer.GetProperty("sourceAgentId").GetString());
        Assert.Equal(destination, transfer.GetProperty("destination").GetString());
        Assert.Equal(Sri.Urn(source, "/Shots/a.mov"), attrs.GetProperty("entrySourcePaths")[0].GetString());
        Assert.Equal(2, polls);
        var operation = Assert.Single(store.Operations);
        Assert.Equal(job, operation.JobId);
        Assert.Equal(TransferPhase.Completed, operation.Phase);
        Assert.Contains(destination, changed!);
    }

    [Fact]
    public async Task A_folder_listing_that_arrives_after_back_leaves_the_picker_on_the_level_it_went_back_to()
    {
        var agent = Guid.NewGuid();
        using var listingHeld = new ManualResetEventSlim();
        api.Answer = request => request.OperationName switch
        {
            "AgentNav" => """
                {"data":{"agent":{"__typename":"StorageProvider","id":"AGENT","displayName":"Edit Bay","online":true,"folderEntries":[
                  {"__typename":"FolderEntryResult","id":"sri-Dailies","status":"SUCCESS","displayName":"Dailies","path":"/Dailies"}]}}}
                """.Replace("AGENT", agent.ToString()),
            _ => listingHeld.Wait(TimeSpan.FromSeconds(10)) ? """
                {"data":{"entry":{"__typename":"FolderEntry",
                  "permissions":{"__typename":"FolderPermissions","canEdit":true,"canDownload":true,"canManageInvites":false},
                  "children":{"__typename":"FolderEntryConnection","edges":[{"__typename":"FolderEntry","displayName":"Shots",
                    "entryType":"DIRECTORY","bundleAssetType":null,"fullPath":"/Dailies/Shots","sri":"sri-Shots","thumbnailUrl":null,
                    "filesizeBytes":0,"dateModified":"2026-12-01T10:00:00Z"}],
                    "pageInfo":{"__typename":"PageInfo","hasNextPage":false,"endCursor":null}}}}}
                """ : """{"data":null}""",
        };
        var picker = new DestinationPickerViewModel(agent, "Edit Bay");
        await picker.EnterAsync(new PickerRow { Name = "Edit Bay", Glyph = "", IsComputer = true, AgentId = agent });

        var entering = picker.EnterAsync(picker.State.Data!.Single());
        await picker.GoBackAsync();
        listingHeld.Set();
        await entering;

        Assert.Equal("Edit Bay", picker.Breadcrumb);
        Assert.Null(picker.CurrentDestinationSri);
        Assert.Equal(["Dailies"], picker.State.Data!.Select(row => row.Name));
    }

    [NativePlayerFact]
    public async Task A_cancel_while_the_job_is_being_created_cancels_the_job_and_stays_cancelled()
    {
        Guid source = Guid.NewGuid(), target = Guid.NewGuid(), job = Guid.NewGuid();
        var store = new TransferStore();
        var router = new TransferRouter(() => Guid.NewGuid(), store, new InFlightTransfersStore());
        api.Answer = request =>
        {
            switch (request.OperationName)
            {
            case "CreateTransferJob":
                // The user presses Cancel while the create call is still on its way.
                _ = router.CancelAsync(store.Operations.Single().Id);
                return Created(Guid.NewGuid(), job);
            case "CancelJob":
                return """{"data":{"jobs":{"__typename":"JobMutations","cancel":{"__typename":"Job","id":"JOB_ID","status":"CANCELED"}}}}"""
                    .Replace("JOB_ID", job.ToString());
            case "JobStatus":
                return Status(job, "COMPLETED", 100);
            default:
                return """{"data":{"me":{"__typename":"User","jobs":{"__typename":"JobConnection","edges":[]}}}}""";
            }
        };

        try
        {
            await router.RouteAsync(
                [new ProxyTransferSource { Sri = Sri.Urn(source, "/Shots/a.mov") }], Sri.Urn(target, "/Inbox"), TransferVerb.Copy, null!);

            var cancel = Assert.Single(api.Requests, r => r.OperationName == "CancelJob");
            Assert.Equal(job.ToString("D"), cancel.Variables.GetProperty("id").GetString());
            Assert.Equal(TransferPhase.Cancelled, Assert.Single(store.Operations).Phase);
        }
        finally
        {
            // The other test here expects the only CreateTransferJob request it sees to be its own.
            while (api.Requests.TryDequeue(out _)) { }
        }
    }
}
