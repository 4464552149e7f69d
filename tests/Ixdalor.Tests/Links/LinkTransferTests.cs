using Entity.Agent.V1;
using System.Text.Json.Nodes;
using Grpc.Core;
using Ixdalor.Features.ReceivePage;
using Ixdalor.Features.UploadPage;
using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Links;

/// <summary>
/// Files sent to an upload link and a download link received into a folder: the job comes from the
/// link's GraphQL, the bytes go through the helper's upload and download streams.
/// </summary>
public class LinkTransferTests
{
    private static readonly Guid LinkId = Guid.Parse("6f0c2c3e-58c1-4d0e-9d52-5a1f3c1b2a01");
    private static readonly Guid EntryId = Guid.Parse("0b7e7f0e-2d4f-4b55-8a0b-9c1d2e3f4a51");

    /// <summary>The helper's side of the two link streams, moving real bytes on this machine.</summary>
    private sealed class Helper : AgentSocketService.AgentSocketServiceBase
    {
        public UploadLinkFileRequest? Upload { get; private set; }
        public string? EndWith { get; set; }

        public override async Task UploadLinkFile(UploadLinkFileRequest request, IServerStreamWriter<UploadLinkFileResponse> stream, ServerCallContext context)
        {
            Upload = request;
            var total = (ulong)new FileInfo(request.SourcePath).Length;
            await stream.WriteAsync(new UploadLinkFileResponse { Progress = new() { BytesSent = total / 2, BytesTotal = total } });
            await stream.WriteAsync(new UploadLinkFileResponse { Progress = new() { BytesSent = total, BytesTotal = total } });
            if (EndWith == "error")
                await stream.WriteAsync(new UploadLinkFileResponse { Error = new() { Message = "The link no longer takes files." } });
            else if (EndWith != "nothing")
                await stream.WriteAsync(new UploadLinkFileResponse { Done = new() });
        }

        public override async Task DownloadLinkFile(DownloadLinkFileRequest request, IServerStreamWriter<DownloadLinkFileResponse> stream, ServerCallContext context)
        {
            if (EndWith == "error")
            {
                await stream.WriteAsync(new DownloadLinkFileResponse { Error = new() { Message = "The computer went offline." } });
                return;
            }
            var bytes = System.Text.Encoding.UTF8.GetBytes(request.TransferTicket);
            Directory.CreateDirectory(Path.GetDirectoryName(request.DestinationPath)!);
            await File.WriteAllBytesAsync(request.DestinationPath, bytes);
            await stream.WriteAsync(new DownloadLinkFileResponse { Started = new() { DestinationPath = request.DestinationPath } });
            await stream.WriteAsync(new DownloadLinkFileResponse { Progress = new() { BytesReceived = (ulong)bytes.Length, BytesTotal = (ulong)bytes.Length } });
            await stream.WriteAsync(new DownloadLinkFileResponse { Done = new() });
        }
    }

    private static async Task<(FakeHelper, HelperClient)> ConnectAsync(Helper service)
    {
        var helper = await FakeHelper.StartAsync(service);
        var client = new HelperClient(helper.PipeName);
        client.Connect();
        return (helper, client);
    }

    private static string Job(string field, string ticket, string sourcePath, long size) =>
        new JsonObject
        {
            ["jobs"] = new JsonObject
            {
                [field] = new JsonObject
                {
                    ["id"] = Guid.NewGuid().ToString(),
                    ["state"] = new JsonObject
                    {
                        ["__typename"] = "PublicJob",
                        ["id"] = Guid.NewGuid().ToString(),
                        ["entries"] = new JsonArray(new JsonObject
                        {
                            ["id"] = EntryId.ToString(), ["sourcePath"] = sourcePath,
                            ["transferTicket"] = ticket, ["fileSize"] = size,
                        }),
                    },
                },
            },
        }.ToJsonString();

    private static string TempFolder()
    {
        var folder = Path.Combine(Path.GetTempPath(), "ixdalor-links-" + Guid.NewGuid().ToString("N")[..8]);
        Directory.CreateDirectory(folder);
        return folder;
    }

    [Fact]
    public async Task A_file_sent_to_an_upload_link_goes_through_the_helpers_upload_stream_with_the_jobs_ticket()
    {
        var folder = TempFolder();
        var source = Path.Combine(folder, "cut.mov");
        await File.WriteAllBytesAsync(source, new byte[4096]);
        var answers = new LinkGraphQLAnswers(new()
        {
            ["CreateFromUploadLinkPublic"] = Job("createFromUploadLink", "ticket-1", "cut.mov", 4096),
        });
        var graphQL = new UploadLinkGraphQL(new Uri("http://localhost/"), new HttpClient(answers));
        var service = new Helper();
        var (helper, client) = await ConnectAsync(service);
        await using var _ = helper;
        await using var __ = client;

        var job = await graphQL.CreateJobAsync(UploadLinkGraphQL.Flavor.PublicSchema, LinkId,
            [new UploadLinkGraphQL.SourceEntry("cut.mov", 4096)], "secret", null);
        var entry = Assert.IsType<UploadLinkGraphQL.InitializingState.Created>(job.State).Job.Entries.Single();
        var reports = new List<(ulong Sent, ulong Total)>();
        await new HelperUploadLinkUploader(client).UploadAsync(entry.TransferTicket, source,
            (sent, total) => reports.Add((sent, total)), CancellationToken.None);

        var (_, path, variables) = Assert.Single(answers.Requests);
        Assert.Equal("/public/graphql", path);
        Assert.Equal("secret", variables["password"]!.GetValue<string>());
        Assert.Equal(4096, variables["entrySourcePaths"]![0]!["fileSize"]!.GetValue<long>());
        Assert.Equal("ticket-1", service.Upload!.TransferTicket);
        Assert.Equal(source, service.Upload.SourcePath);
        Assert.Equal((4096ul, 4096ul), reports[^1]);
    }

    [Theory]
    [InlineData("error", "The link no longer takes files.")]
    [InlineData("nothing", "The upload ended unexpectedly. Check that the Ixdalor helper is running and try again.")]
    public async Task An_upload_the_helper_does_not_finish_fails_in_the_helpers_words(string endWith, string message)
    {
        var source = Path.Combine(TempFolder(), "a.txt");
        await File.WriteAllTextAsync(source, "abc");
        var (helper, client) = await ConnectAsync(new Helper { EndWith = endWith });
        await using var _ = helper;
        await using var __ = client;

        var failure = await Assert.ThrowsAsync<InvalidOperationException>(() =>
            new HelperUploadLinkUploader(client).UploadAsync("t", source, (_, _) => { }, CancellationToken.None));

        Assert.Equal(message, failure.Message);
    }

    [Fact]
    public async Task A_download_link_is_received_into_a_folder_through_the_helper()
    {
        var answers = new LinkGraphQLAnswers(new()
        {
            ["ReceivedLink"] = """{"link":{"id":"6f0c2c3e-58c1-4d0e-9d52-5a1f3c1b2a01","linkType":"DOWNLOAD","name":"Dailies","passwordRequired":false,"canDownload":true,"canComment":false,"expiresAt":null,"softDeletedAt":null,"folderEntryStatus":"SUCCESS","agent":{"displayName":"Edit bay"},"creator":{"displayName":"Ana","profilePictureUrl":null}}}""",
            ["ReceivedLinkDestination"] = """{"link":{"id":"x","destination":{"name":"day1.mov","kind":"VIDEO","size":8}}}""",
            ["CreateDownloadFromLink"] = Job("createDownloadFromLink", "ticket-9", "day1.mov", 8),
        });
        var graphQL = new UploadLinkGraphQL(new Uri("http://localhost/"), new HttpClient(answers));
        var (helper, client) = await ConnectAsync(new Helper());
        await using var _ = helper;
        await using var __ = client;
        var downloads = TempFolder();

        var link = await graphQL.FetchReceivedLinkAsync(LinkId);
        var items = await graphQL.FetchReceivedLinkItemsAsync(LinkId, null);
        var destination = LinkDownload.LandingFolder(LinkDownload.DefaultDestination(downloads, link.Name, items), items);
        var progress = new LinkDownloadProgress(items);
        var job = await graphQL.CreateDownloadFromLinkAsync(LinkId, null, items.Select(item => item.Path).ToList());
        var entry = Assert.IsType<UploadLinkGraphQL.InitializingState.Created>(job.State).Job.Entries.Single();
        progress.Expect([(entry.Id, entry.FileSize)]);
        string? landed = null;
        await new HelperLinkDownloader(client).DownloadAsync(entry.TransferTicket,
            LinkDownload.LandingPath(destination, entry.SourcePath), resume: false,
            path => landed = path, (received, total) => progress.Record(entry.Id, (long)received, (long)total),
            CancellationToken.None);
        progress.Finish(entry.Id, new FileInfo(landed!).Length);

        Assert.Equal(ReceiveScreen.Download, link.Screen);
        Assert.Equal(ReceiveState.Ready, link.State(DateTimeOffset.UtcNow));
        Assert.Equal(Path.Combine(downloads, "day1.mov"), landed);
        Assert.Equal("ticket-9", await File.ReadAllTextAsync(landed!));
        Assert.Equal(8, progress.BytesReceived);
        Assert.Equal(1.0, progress.Fraction);
    }

    [Fact]
    public async Task A_download_the_helper_fails_carries_the_helpers_reason()
    {
        var (helper, client) = await ConnectAsync(new Helper { EndWith = "error" });
        await using var _ = helper;
        await using var __ = client;

        var failure = await Assert.ThrowsAsync<LinkFileDownloadException>(() =>
            new HelperLinkDownloader(client).DownloadAsync("t", Path.Combine(TempFolder(), "x"), false,
                _ => { }, (_, _) => { }, CancellationToken.None));

        Assert.Equal("The computer went offline.", failure.Message);
    }
}
