using Ixdalor.Features.Transfers;
using Ixdalor.GraphQL;
using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Transfers;

[Collection("LocalApi")]
public class JobsListTests(LocalApi api)
{
    private static JobsListViewModel JobsList() =>
        new(Guid.NewGuid(), new InFlightTransfersStore(),
            new SubscriptionManager(new AuthManager(new HelperClient(FakeHelper.NewPipeName()))));

    private static string Page(string field, IEnumerable<(Guid Id, string Status)> jobs, string? endCursor, bool hasNext) =>
        """
        {"data":{"me":{"__typename":"User","FIELD":{"__typename":"JobConnection","edges":[EDGES],
          "pageInfo":{"__typename":"PageInfo","endCursor":CURSOR,"hasNextPage":NEXT}}}}}
        """.Replace("FIELD", field)
            .Replace("EDGES", string.Join(",", jobs.Select(j =>
                $$"""{"__typename":"Job","id":"{{j.Id}}","status":"{{j.Status}}","insertedAt":"2026-12-01T10:00:00Z"}""")))
            .Replace("CURSOR", endCursor is null ? "null" : $"\"{endCursor}\"")
            .Replace("NEXT", hasNext ? "true" : "false");

    private static string Summary(Guid id, string status) => """
        {"data":{"job":{"__typename":"Job","id":"JOB_ID","jobType":"TRANSFER","status":"STATUS","awaitingVerification":false,
          "totalSizeBytes":100,"insertedAt":"2026-12-01T10:00:00Z","finishedAt":null,"retryCount":1,"linkId":null,"attention":null,
          "progress":{"__typename":"JobProgress","bytesCompleted":0,"bytesTotal":100,"entriesCompleted":0,"entriesTotal":1,"estRemainingTimeSeconds":null},
          "creator":{"__typename":"PublicUser","id":"00000000-0000-0000-0000-000000000001","displayName":"Ana","profilePictureUrl":null},
          "sourceAgent":null,"destinationAgent":null,"destinationFolderEntry":null,"entries":[]}}}
        """.Replace("JOB_ID", id.ToString()).Replace("STATUS", status);

    private const string NoJobs = """{"data":{"me":{"__typename":"User","jobs":{"__typename":"JobConnection","edges":[]}}}}""";

    [Fact]
    public async Task Your_jobs_page_by_cursor_and_a_later_page_appends_without_repeating_a_job()
    {
        Guid a = Guid.NewGuid(), b = Guid.NewGuid(), c = Guid.NewGuid();
        api.Answer = request => (request.OperationName, request.Variables.GetProperty("pagination").GetProperty("cursor").GetString()) switch
        {
            ("MyJobIds", "offset:0") => Page("jobs", [(a, "RUNNING"), (b, "COMPLETED")], "offset:2", hasNext: true),
            // b moved down between fetches: it comes again on the next page.
            ("MyJobIds", "offset:2") => Page("jobs", [(b, "COMPLETED"), (c, "FAILED")], null, hasNext: false),
            _ => Page("othersJobs", [], null, hasNext: false),
        };
        var list = JobsList();

        await list.OnAppearAsync();

        Assert.Equal(10, api.Requests.First(r => r.OperationName == "MyJobIds").Variables.GetProperty("pagination").GetProperty("limit").GetInt32());
        Assert.Equal([a, b], list.YourCards.Select(card => card.JobId));
        Assert.Equal(1, list.YourInFlightCount);
        Assert.Equal(a, list.SelectedJobId);

        list.LoadMore(JobsListViewModel.Tab.Yours);
        await Eventually.True(() => list.YourIds.Data!.HasNextPage == false);

        Assert.Equal([a, b, c], list.YourCards.Select(card => card.JobId));
        Assert.Equal([a, b, c], list.YourIds.Data!.Rows.Select(row => row.Id));
        // The last page has been read: no further request goes out.
        int sent = api.Requests.Count;
        list.LoadMore(JobsListViewModel.Tab.Yours);
        Assert.Equal(sent, api.Requests.Count);
    }

    [Fact]
    public async Task A_failed_page_keeps_the_loaded_jobs_and_the_cursor_to_try_again()
    {
        Guid a = Guid.NewGuid(), b = Guid.NewGuid();
        var failNext = true;
        api.Answer = request => (request.OperationName, request.Variables.GetProperty("pagination").GetProperty("cursor").GetString()) switch
        {
            ("MyJobIds", "offset:0") => Page("jobs", [(a, "COMPLETED")], "offset:1", hasNext: true),
            ("MyJobIds", "offset:1") when failNext => """{"errors":[{"message":"timeout"}],"data":null}""",
            ("MyJobIds", "offset:1") => Page("jobs", [(b, "COMPLETED")], null, hasNext: false),
            _ => Page("othersJobs", [], null, hasNext: false),
        };
        var list = JobsList();
        await list.OnAppearAsync();

        list.LoadMore(JobsListViewModel.Tab.Yours);
        await Eventually.True(() => list.YourIds.Phase == Ixdalor.Core.Models.LoadPhase.Failure);

        Assert.Equal("timeout", list.YourIds.Error);
        Assert.Equal([a], list.YourCards.Select(card => card.JobId));

        failNext = false;
        list.LoadMore(JobsListViewModel.Tab.Yours);
        await Eventually.True(() => list.YourCards.Count == 2);
        Assert.Equal([a, b], list.YourIds.Data!.Rows.Select(row => row.Id));
    }

    [Fact]
    public async Task A_listed_card_loads_its_summary_on_appear_and_Retry_sends_RetryJob_then_shows_the_job_as_the_server_now_has_it()
    {
        var job = Guid.NewGuid();
        var retried = false;
        api.Answer = request => request.OperationName switch
        {
            "MyJobIds" => Page("jobs", [(job, "FAILED")], null, hasNext: false),
            "OthersJobIds" => Page("othersJobs", [], null, hasNext: false),
            "RetryJob" => """{"data":{"jobs":{"__typename":"JobMutations","retry":{"__typename":"Job","id":"JOB_ID","status":"PENDING"}}}}""".Replace("JOB_ID", job.ToString()),
            "JobSummary" => Summary(job, retried ? "RUNNING" : "FAILED"),
            _ => NoJobs,
        };
        var list = JobsList();
        await list.OnAppearAsync();
        var card = list.YourCards.Single();
        Assert.Null(card.Summary.Data);
        card.OnAppear();
        await Eventually.True(() => card.Summary.Data?.Status == JobStatus.Failed);
        var pendingSeen = new List<bool>();
        card.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(JobCardViewModel.IsActionPending)) pendingSeen.Add(card.IsActionPending);
        };

        retried = true;
        card.Retry!();
        await Eventually.True(() => card.Summary.Data?.Status == JobStatus.Running);
        card.PausePolling();

        var retry = api.Requests.Single(r => r.OperationName == "RetryJob");
        Assert.Equal(job.ToString("D"), retry.Variables.GetProperty("id").GetString());
        Assert.Equal([true, false], pendingSeen);
        await Eventually.True(() => api.Requests.Any(r => r.OperationName == "InFlightJobsBadge"));
    }
}
