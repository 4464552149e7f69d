using Ixdalor.Features.Comments.Core;
using Ixdalor.Features.Invites;
using Ixdalor.Features.Invites.Core;
using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Invites;

[Collection("LocalApi")]
public class InviteViewModelTests(LocalApi api)
{
    private const string Folder = "/Media/Show";
    private static readonly Guid Agent = Guid.NewGuid();
    private static readonly Guid InviteId = Guid.NewGuid();

    private sealed class NoSearch : IRecipientSearch
    {
        public Task<IReadOnlyList<NetworkMemberResult>> SearchAsync(string query, string sri, CancellationToken cancellationToken = default) =>
            Task.FromResult<IReadOnlyList<NetworkMemberResult>>([]);
    }

    // The folder with one direct invite, for ann, in the given wire role.
    private static string Invites(string role) => """
        {"data":{"entry":{"__typename":"FolderEntry","permissions":{"__typename":"FolderPermissions","canManageInvites":true},
          "displayName":"Show",
          "userInvites":[{"__typename":"UserInvite","id":"INVITE","userRole":"ROLE","path":"FOLDER",
            "user":{"__typename":"PublicUser","id":"5b2f3c9e-0000-4000-8000-000000000011","displayName":"Ann","primaryEmail":"ann@x.io","profilePictureUrl":null}}],
          "pendingUserInvites":[]},
          "agent":{"__typename":"StorageProvider","creator":{"__typename":"PublicUser","id":"5b2f3c9e-0000-4000-8000-000000000012","displayName":"Owner","primaryEmail":"owner@x.io","profilePictureUrl":null}}}}
        """.Replace("INVITE", InviteId.ToString()).Replace("ROLE", role).Replace("FOLDER", Folder);

    [Fact]
    public async Task Inviting_by_email_and_changing_the_role_send_the_wire_role_and_reload_the_list()
    {
        var role = "DOWNLOADER";
        api.Answer = request => request.OperationName switch
        {
            "InviteUsersToFolder" => """{"data":{"userInvites":{"__typename":"UserInviteMutations","bulkInviteUsers":{"__typename":"BulkUserInviteResponse","invites":[],"pendingUserInvites":[]}}}}""",
            "UpdateUserRole" => Updated(request, out role),
            _ => Invites(role),
        };
        var subscription = new SubscriptionManager(new AuthManager(new HelperClient(FakeHelper.NewPipeName())));
        var vm = new InviteViewModel(Agent, Folder, "Show", null, subscription, new NoSearch());

        vm.EmailInput = "Ann <ann@x.io>, nope";
        vm.CommitEmails();
        Assert.Equal("ann@x.io", Assert.Single(vm.EmailPills).Email);
        Assert.Equal("nope ", vm.EmailInput);

        Assert.True(await vm.InviteUsersAsync());
        var invite = api.Requests.Single(r => r.OperationName == "InviteUsersToFolder").Variables.GetProperty("params");
        Assert.Equal("DOWNLOADER", invite.GetProperty("userRole").GetString());
        Assert.Equal(["ann@x.io"], invite.GetProperty("emails").EnumerateArray().Select(e => e.GetString()));
        Assert.Empty(vm.EmailPills);
        Assert.Equal(InviteRole.Downloader, Assert.Single(vm.State.Data!.DirectViewers).Role);

        await vm.UpdateRoleAsync(InviteId.ToString(), InviteRole.Editor);
        Assert.Equal(InviteRole.Editor, Assert.Single(vm.State.Data!.DirectViewers).Role);

        // Admin needs enhanced permissions, which this account lacks: nothing is sent.
        await vm.UpdateRoleAsync(InviteId.ToString(), InviteRole.Admin);
        Assert.Single(api.Requests, r => r.OperationName == "UpdateUserRole");
    }

    private static string Updated(LocalApi.Request request, out string role)
    {
        Assert.Equal(InviteId.ToString(), request.Variables.GetProperty("id").GetString());
        role = request.Variables.GetProperty("attrs").GetProperty("userRole").GetString()!;
        return """{"data":{"userInvites":{"__typename":"UserInviteMutations","update":{"__typename":"UserInvite","id":"INVITE","userRole":"ROLE"}}}}"""
            .Replace("INVITE", InviteId.ToString()).Replace("ROLE", role);
    }
}
