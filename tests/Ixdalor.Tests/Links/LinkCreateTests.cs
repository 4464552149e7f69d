using System.Reflection;
using Ixdalor.Core.Models;
using Ixdalor.Features.UploadLinks;
using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Links;

/// <summary>
/// Creating a link with its settings, as the create sheet hands them on: the request its form
/// builds from the settings, the mutation UploadLinkCreateViewModel sends it through, and the
/// funnel's record of it.
/// </summary>
[Collection("LocalApi")]
public class LinkCreateTests(LocalApi api)
{
    private static readonly DateTimeOffset Now = new(2026, 3, 4, 10, 0, 0, TimeSpan.Zero);

    private static LinkScope Folder(string? sri = "sri:folder") =>
        LinkScope.From([new FolderEntry { Name = "Dailies", Path = "/Dailies", Type = EntryType.Directory, Sri = sri }])!;

    [Fact]
    public void A_review_link_on_a_folder_carries_its_settings_and_the_funnel_records_which_were_set()
    {
        var scope = Folder();
        var settings = new LinkSettings
        {
            Name = "  ",
            AllowDownloads = false,
            AllowUploads = true,
            RequirePassword = true,
            Password = "opensesame",
            ExpiresAt = Now.AddDays(7),
            NotifyCreator = false,
        };

        var request = new LinkSettingsForm(LinkType.Review, scope).Request(settings, Now)!;

        Assert.Equal(new LinkCreateRequest(LinkType.Review, "Dailies", request.TargetSris, "opensesame", Now.AddDays(7),
            NotifyCreator: false, AllowComments: true, AllowDownloads: false, AllowUploads: true, RequireFolderName: null), request);
        Assert.Equal(["sri:folder"], request.TargetSris);
        var created = LinkFunnel.Created(request, scope.Scope);
        Assert.Equal("link_created", created.Name);
        Assert.Equal("folder", created.Properties["scope"]);
        Assert.Equal("true", created.Properties["password"]);
        Assert.Equal("false", created.Properties["allow_downloads"]);
    }

    [Fact]
    public void Settings_a_link_type_has_no_use_for_stay_out_and_an_unfit_form_makes_no_request()
    {
        var settings = new LinkSettings { Name = "Inbox", Password = "left over", RequireFolderName = true };

        var upload = new LinkSettingsForm(LinkType.Upload, Folder()).Request(settings, Now)!;

        Assert.Null(upload.Password);
        Assert.Null(upload.AllowComments);
        Assert.True(upload.RequireFolderName);
        Assert.DoesNotContain("allow_comments", LinkFunnel.Created(upload, LinkScope.Kind.Folder).Properties.Keys);
        var form = new LinkSettingsForm(LinkType.Download, Folder());
        Assert.Null(form.Request(settings with { RequirePassword = true, Password = " " }, Now));
        Assert.Null(form.Request(settings with { ExpiresAt = Now }, Now));
        Assert.Null(new LinkSettingsForm(LinkType.Download, Folder(sri: null)).Request(settings, Now));
    }

    /// <summary>The create step's mutation for a request (the view model itself needs WinUI's dispatcher).</summary>
    private static Task<(Guid Id, string Url)?> Create(string mutation, LinkCreateRequest request) =>
        (Task<(Guid Id, string Url)?>)typeof(UploadLinkCreateViewModel)
            .GetMethod(mutation, BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, [request])!;

    [Fact]
    public async Task A_typed_link_is_made_through_CreateLink_and_a_shipped_upload_link_through_CreateUploadLink()
    {
        var id = Guid.NewGuid();
        api.Answer = request => (request.OperationName == "CreateLink"
            ? """{"data":{"links":{"__typename":"LinkMutations","create":{"__typename":"Link","id":"ID","name":"Dailies","linkType":"REVIEW","url":"https://links.test/r"}}}}"""
            : """{"data":{"uploadLinks":{"__typename":"UploadLinkMutations","create":{"__typename":"UploadLink","id":"ID","name":"Dailies"}}}}""").Replace("ID", id.ToString());

        var review = new LinkSettingsForm(LinkType.Review, Folder()).Request(new LinkSettings { AllowDownloads = false }, Now)!;
        Assert.Equal((id, "https://links.test/r"), await Create("CreateTypedLinkAsync", review));
        var attrs = api.Last.Variables.GetProperty("attrs");
        Assert.Equal("REVIEW", attrs.GetProperty("linkType").GetString());
        Assert.Equal("sri:folder", attrs.GetProperty("entries")[0].GetString());
        Assert.False(attrs.GetProperty("allowDownloads").GetBoolean());

        var upload = new LinkSettingsForm(LinkType.Upload, Folder()).Request(new LinkSettings(), Now)!;
        Assert.Equal((id, $"{AppEnvironment.WebAppUrl}/upload/{id}"), await Create("CreateShippedUploadLinkAsync", upload));
        Assert.Equal("CreateUploadLink", api.Last.OperationName);
        Assert.Equal("sri:folder", api.Last.Variables.GetProperty("attrs").GetProperty("agentTarget").GetString());
    }
}
