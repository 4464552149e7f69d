using Entity.Agent.V1;
using Grpc.Core;
using Ixdalor.Core.Models;
using Ixdalor.Features.Sidebar;
using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Shell;

[Collection("LocalApi")]
public class SidebarTests(LocalApi api)
{
    private static readonly Guid Me = Guid.NewGuid();
    private static readonly Guid Local = Guid.NewGuid();
    private static readonly Guid EditBay = Guid.NewGuid();
    private static readonly Guid Archive = Guid.NewGuid();
    private static readonly Guid Shared = Guid.NewGuid();

    private sealed class Helper(params string[] folders) : AgentSocketService.AgentSocketServiceBase
    {
        public override Task<GetSharedFoldersResponse> GetSharedFolders(GetSharedFoldersRequest request, ServerCallContext context) =>
            Task.FromResult(new GetSharedFoldersResponse { Path = { folders } });
    }

    private static string Agent(Guid id, string name, Guid creator, bool online) =>
        $$"""{"__typename":"StorageProvider","id":"{{id}}","displayName":"{{name}}","creatorId":"{{creator}}","online":{{(online ? "true" : "false")}},"nodeId":"node-{{id:N}}","lastSeenAt":null,"agentType":"DESKTOP"}""";

    private static string Agents(params string[] agents) =>
        $$"""{"data":{"me":{"__typename":"User","id":"{{Me}}","agents":[{{string.Join(",", agents)}}""" + "]}}}";

    private static readonly string[] Computers =
    [
        Agent(Local, "Studio PC", Me, true),
        Agent(EditBay, "Edit Bay", Me, true),
        Agent(Archive, "archive", Me, false),
        Agent(Shared, "Zed's Mac", Guid.NewGuid(), true),
    ];

    private async Task<(SidebarViewModel, List<string>, FakeHelper)> LoadAsync(params string[] folders)
    {
        var helper = await FakeHelper.StartAsync(new Helper(folders));
        var client = new HelperClient(helper.PipeName);
        client.Connect();
        api.Answer = _ => Agents(Computers);
        var sidebar = new SidebarViewModel();
        var roster = new List<string>();
        sidebar.RosterLoaded += ids => roster.AddRange(ids);

        await sidebar.EnsureLoadedAsync(client, Local.ToString());
        return (sidebar, roster, helper);
    }

    [Fact]
    public async Task The_sidebar_lists_this_computers_folders_and_the_others_by_owner()
    {
        var missing = Path.Combine(Path.GetTempPath(), "ixdalor-gone-" + Guid.NewGuid().ToString("N"));
        var (sidebar, roster, helper) = await LoadAsync(Path.GetTempPath(), missing);
        await using var _ = helper;

        Assert.Equal("Agents", api.Last.OperationName);
        Assert.Equal("Studio PC", sidebar.MachineName);
        Assert.Equal(["archive", "Edit Bay"], sidebar.VisibleMyDevices.Select(c => c.Name));
        Assert.Equal(["Zed's Mac"], sidebar.VisibleSharedWithMe.Select(c => c.Name));
        Assert.Equal(
            [SidebarItemKind.LocalFolder, SidebarItemKind.MissingLocalFolder],
            sidebar.LocalFolders.Select(f => f.Kind));
        Assert.True(sidebar.LocalFoldersLoaded);
        // This computer is the local section, not a row, and not a peer to subscribe to.
        Assert.Equal(new[] { EditBay, Archive, Shared }.Select(id => id.ToString()).Order(), roster.Order());
        Assert.Equal("Edit Bay", sidebar.ResolveName(EditBay));
        Assert.Null(sidebar.ResolveIsOnline(Guid.NewGuid()));
    }

    [Fact]
    public async Task Expanding_a_computer_loads_its_readable_folders_by_name_through_AgentNav()
    {
        var (sidebar, _, helper) = await LoadAsync();
        await using var _ = helper;
        var editBay = sidebar.VisibleMyDevices.Single(c => c.Id == EditBay);
        api.Answer = _ => """
            {"data":{"agent":{"__typename":"StorageProvider","id":"EDIT_BAY","displayName":"Edit Bay","online":true,"folderEntries":[
              {"__typename":"FolderEntryResult","id":"e1","status":"SUCCESS","displayName":"docs","path":"/docs"},
              {"__typename":"FolderEntryResult","id":"e2","status":"AGENT_OFFLINE","displayName":"Media","path":"/Media"},
              {"__typename":"FolderEntryResult","id":"e3","status":"SUCCESS","displayName":"Backup","path":"/Backup"}]}}}
            """.Replace("EDIT_BAY", EditBay.ToString());

        await editBay.EnsureLoadedAsync();

        Assert.Equal("AgentNav", api.Last.OperationName);
        Assert.Equal(EditBay.ToString(), api.Last.Variables.GetProperty("agentId").GetString());
        Assert.Equal(["/Backup", "/docs"], editBay.State.Data!.Select(f => f.Path));
    }

    [Fact]
    public async Task The_online_filter_hides_offline_rows_and_its_card_shows_them_again()
    {
        var (sidebar, _, helper) = await LoadAsync();
        await using var _ = helper;

        sidebar.PresenceFilter = DevicePresenceFilter.OnlineOnly;
        Assert.Equal(["Edit Bay"], sidebar.VisibleMyDevices.Select(c => c.Name));
        Assert.Null(sidebar.MyDevicesEmptyState);

        // The last online computer going away leaves a card instead of an empty section.
        sidebar.UpdatePresence(EditBay, online: false, nodeId: "");
        Assert.Empty(sidebar.VisibleMyDevices);
        Assert.Equal(new SidebarEmptyState.AllOffline(2), sidebar.MyDevicesEmptyState);

        sidebar.ShowOffline();
        Assert.Equal(DevicePresenceFilter.All, sidebar.PresenceFilter);
        Assert.Equal(2, sidebar.VisibleMyDevices.Count());
    }

    [Fact]
    public async Task A_failed_reload_keeps_the_rows_and_a_computer_named_like_this_one_is_flagged()
    {
        var (sidebar, _, helper) = await LoadAsync();
        await using var _ = helper;
        var rows = sidebar.AgentsState.Data;

        api.Answer = _ => """{"errors":[{"message":"unavailable"}],"data":null}""";
        await sidebar.LoadAgentsAsync();
        Assert.Equal(LoadPhase.Failure, sidebar.AgentsState.Phase);
        Assert.Same(rows, sidebar.AgentsState.Data);

        api.Answer = _ => Agents([.. Computers, Agent(Guid.NewGuid(), "studio pc", Me, false)]);
        await sidebar.LoadAgentsAsync();
        Assert.Equal("studio pc", sidebar.MachineNameConflict);
        Assert.Contains(sidebar.VisibleMyDevices, c => c.IsNameConflict);
        // Rows are kept across loads, so the view's cached rows stay bound.
        Assert.Same(rows![0], sidebar.AgentsState.Data!.First(c => c.Id == rows[0].Id));
    }
}
