using LinkReview.V1;
using Ixdalor.Features.ReceivePage;
using Ixdalor.Features.UploadPage;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Links;

public class LinkReviewTests
{
    [Theory]
    [InlineData(true, "offset:2")]
    [InlineData(false, null)]
    public async Task A_review_links_folder_page_reads_its_entries_and_a_cursor_only_while_more_is_left(bool hasNextPage, string? cursor)
    {
        var answers = new LinkGraphQLAnswers(new()
        {
            ["LinkFolder"] = """
                {"link":{"id":"x","entries":{"edges":[
                  {"name":"Selects","kind":"FOLDER","size":0,"modifiedAt":null},
                  {"name":"cut.mov","kind":"VIDEO","size":42,"modifiedAt":"2026-03-04T10:00:00Z"},
                  {"name":"notes.numbers","kind":"SPREADSHEET","size":7,"modifiedAt":null}],
                  "pageInfo":{"endCursor":"offset:2","hasNextPage":MORE}}}}
                """.Replace("MORE", hasNextPage ? "true" : "false"),
        });
        var graphQL = new UploadLinkGraphQL(new Uri("http://localhost/"), new HttpClient(answers));

        var page = await graphQL.FetchLinkFolderPageAsync(Guid.NewGuid(), "pw", ["Dailies"], null);

        Assert.Equal(cursor, page.NextCursor);
        Assert.Equal([LinkEntryKind.Folder, LinkEntryKind.Video, LinkEntryKind.File], page.Entries.Select(entry => entry.Kind));
        Assert.Equal(new DateTimeOffset(2026, 3, 4, 10, 0, 0, TimeSpan.Zero), page.Entries[1].ModifiedAt);
        Assert.Equal(ReceivedLinkItem.ItemKind.Video, page.Entries[1].ItemKind);
        var variables = Assert.Single(answers.Requests).Variables;
        Assert.Equal("Dailies", variables["path"]![0]!.GetValue<string>());
        Assert.Equal("offset:0", variables["pagination"]!["cursor"]!.GetValue<string>());
    }

    private static async Task<LinkReviewViewModel> OpenFolderReviewAsync(Action<ReceivedLinkItem> onDownload)
    {
        var answers = new LinkGraphQLAnswers(new()
        {
            ["ReceivedLinkDestination"] = """{"link":{"id":"x","destination":null}}""",
            ["LinkFolder"] = """
                {"link":{"id":"x","entries":{"edges":[
                  {"name":"Selects","kind":"FOLDER","size":0,"modifiedAt":null},
                  {"name":"cut.mov","kind":"VIDEO","size":42,"modifiedAt":null}],
                  "pageInfo":{"endCursor":null,"hasNextPage":false}}}}
                """,
        });
        var graphQL = new UploadLinkGraphQL(new Uri("http://localhost/"), new HttpClient(answers));
        var link = new ReceivedLink(Guid.NewGuid(), ReceivedLink.Kind.Review, "Dailies", "Ana", "Studio", null,
            IsRemoved: false, PasswordRequired: false, ReceivedLink.Destination.Reachable, HoldsOneFile: false);
        var review = new LinkReviewViewModel(link, "", graphQL, () => false, onDownload,
            new LinkCommentsApi(link.Id, "", graphQL, () => false));
        await review.LoadAsync();
        return review;
    }

    [NativePlayerFact]
    public async Task A_file_picked_in_a_folder_review_shows_its_detail_and_offers_its_download()
    {
        ReceivedLinkItem? downloaded = null;
        var review = await OpenFolderReviewAsync(item => downloaded = item);

        // As the screen's row click does.
        review.Select(review.Entries[1]);
        review.ShowsDetail = true;
        review.DownloadSelection();

        Assert.True(review.DetailShown);
        Assert.Equal("cut.mov", review.SelectedEntry?.Name);
        Assert.True(review.Presentation!.CanDownloadSelection);
        Assert.Equal("cut.mov", downloaded?.Name);
    }

    [NativePlayerFact]
    public async Task The_header_picker_choosing_grid_makes_the_presentation_a_grid()
    {
        var review = await OpenFolderReviewAsync(_ => { });
        Assert.Equal(ViewMode.List, review.Presentation!.View);

        // As the header's grid button does.
        review.Choose(ViewMode.Grid);

        Assert.Equal(ViewMode.Grid, review.Presentation!.View);
    }
}
