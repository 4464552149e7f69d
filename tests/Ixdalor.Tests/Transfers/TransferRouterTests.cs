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
}
