using Ixdalor.Core.Models;
using Ixdalor.Features.FileBrowser;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Files;

[Collection("LocalApi")]
public class FileBrowserListingTests(LocalApi api)
{
    private static string Listing(string edges, bool canEdit) => """
        {"data":{"entry":{"__typename":"FolderEntry",
          "permissions":{"__typename":"FolderPermissions","canEdit":CAN_EDIT,"canDownload":true,"canManageInvites":false},
          "children":{"__typename":"FolderEntryConnection","edges":[EDGES],
            "pageInfo":{"__typename":"PageInfo","hasNextPage":false,"endCursor":null}}}}}
        """.Replace("CAN_EDIT", canEdit ? "true" : "false").Replace("EDGES", edges);

    private static string Edge(string name, string type, long size) => $$"""
        {"__typename":"FolderEntry","displayName":"{{name}}","entryType":"{{type}}","bundleAssetType":null,
         "fullPath":"/Projects/{{name}}","sri":"sri-{{name}}","thumbnailUrl":null,"filesizeBytes":{{size}},
         "dateModified":"2026-12-01T10:00:00Z"}
        """;

    [Fact]
    public async Task A_remote_folder_lists_through_FolderChildren_with_its_rows_and_role()
    {
        var agent = Guid.NewGuid();
        api.Answer = _ => Listing(Edge("Shots", "DIRECTORY", 0) + "," + Edge("take1.mov", "VIDEO", 1_500_000), canEdit: false);
        var viewModel = new FileBrowserViewModel();

        await viewModel.LoadRemoteAsync(agent, "/Projects");

        var request = api.Requests.Last(r => r.OperationName == "FolderChildren");
        Assert.Equal(agent.ToString("D"), request.Variables.GetProperty("agentId").GetString());
        Assert.Equal("/Projects", request.Variables.GetProperty("path").GetString());
        Assert.Equal("offset:0", request.Variables.GetProperty("pagination").GetProperty("cursor").GetString());

        Assert.Equal(LoadPhase.Success, viewModel.State.Phase);
        var rows = viewModel.State.Data!;
        Assert.Equal(["Shots", "take1.mov"], rows.Select(r => r.Name));
        Assert.True(rows[0].IsNavigableFolder);
        Assert.Equal(EntryType.Video, rows[1].Type);
        Assert.Equal(1_500_000, rows[1].Size);
        Assert.All(rows, r => Assert.Equal(agent, r.AgentId));
        // Download-only: dragging stays inside the app and the folder can't be edited.
        Assert.False(viewModel.CanEditCurrentFolder);
        Assert.Equal(DragPermission.InternalOnly, viewModel.CurrentDragPermission);
        Assert.Equal("/Projects", viewModel.CurrentPath);
    }

    [Fact]
    public async Task A_listing_error_fails_the_state_and_keeps_the_rows_already_shown()
    {
        var agent = Guid.NewGuid();
        api.Answer = _ => Listing(Edge("a.jpg", "IMAGE", 10), canEdit: true);
        var viewModel = new FileBrowserViewModel();
        await viewModel.LoadRemoteAsync(agent, "/Projects");

        api.Answer = _ => """{"errors":[{"message":"agent offline"}],"data":null}""";
        await viewModel.RefreshAsync(clearView: false);

        Assert.Equal(LoadPhase.Failure, viewModel.State.Phase);
        Assert.Equal("agent offline", viewModel.State.Error);
        Assert.Equal("a.jpg", Assert.Single(viewModel.State.Data!).Name);
    }
}
