using Ixdalor.Features.Comments;
using Ixdalor.Features.Comments.Core;
using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Comments;

[Collection("LocalApi")]
public class IxdalorCommentsApiTests(LocalApi api)
{
    private const string Sri = "srn:agent:5b2f3c9e-0000-4000-8000-0000000000a1:path:/clips/a.mov";
    private static readonly Guid Me = Guid.Parse("5b2f3c9e-0000-4000-8000-0000000000b1");
    private static readonly Guid Ann = Guid.Parse("5b2f3c9e-0000-4000-8000-0000000000b2");

    private static readonly AnnotationEnvelope Box = new(1,
        [new AnnotationShapeValue(AnnotationToolKind.Rect, "#c70059", 0.008, new AnnotationGeometryValue.Box(0.25, 0.5, 0.125, 0.25))]);

    private const string Created = """
        {"data":{"messages":{"__typename":"MessageMutations","createComment":{"__typename":"Message",
          "id":"5b2f3c9e-0000-4000-8000-0000000000c1","parentId":null,"channelId":"5b2f3c9e-0000-4000-8000-0000000000d1",
          "createdById":"ME","startTimeMs":1000,"endTimeMs":null,
          "createdAt":"2026-03-01T12:00:00Z","updatedAt":"2026-03-01T12:00:00Z","resolvedAt":null,"resolvedBy":null,
          "creator":{"__typename":"PublicUser","id":"ME","displayName":"Me","profilePictureUrl":null},
          "channel":{"__typename":"Channel","id":"5b2f3c9e-0000-4000-8000-0000000000d1","members":[
            {"__typename":"PublicUser","id":"ME","displayName":"Me","profilePictureUrl":null},
            {"__typename":"PublicUser","id":"ANN","displayName":"Ann","profilePictureUrl":null}]},
          "richText":[{"__typename":"TextBlock","content":"hi","href":null,"annotations":null}],
          "annotations":{"__typename":"AnnotationSet","version":1,"shapes":[{"__typename":"AnnotationShape","tool":"RECT",
            "color":"#c70059","strokeWidth":0.008,"geometry":{"__typename":"BoxGeometry","x":0.25,"y":0.5,"width":0.125,"height":0.25}}]},
          "seenBy":[]}}}}
        """;

    private const string Listed = """
        {"data":{"entry":{"__typename":"FolderEntry","id":"e1","sri":"SRI","hashState":"QUARANTINED","comments":[
          {"__typename":"FolderEntryComment","currency":"CURRENT","message":MESSAGE},
          {"__typename":"FolderEntryComment","currency":"ARCHIVED","message":MESSAGE}]}}}
        """;

    private const string Message = """
        {"__typename":"Message","id":"5b2f3c9e-0000-4000-8000-0000000000c1","parentId":null,"channelId":null,
          "createdById":"5b2f3c9e-0000-4000-8000-0000000000b1","startTimeMs":null,"endTimeMs":null,
          "createdAt":"2026-03-01T12:00:00Z","updatedAt":"2026-03-01T12:00:00Z","resolvedAt":null,"resolvedBy":null,
          "creator":{"__typename":"PublicUser","id":"5b2f3c9e-0000-4000-8000-0000000000b1","displayName":"Me","profilePictureUrl":null},
          "channel":null,"richText":[],"annotations":null,"seenBy":[],"replies":[]}
        """;

    [Fact]
    public async Task A_comment_list_with_values_the_app_does_not_know_reads_whole()
    {
        var comments = new IxdalorCommentsApi(IxdalorGraphQL.Client);
        api.Answer = _ => Listed.Replace("SRI", Sri).Replace("MESSAGE", Message);

        var snapshot = await comments.FetchSnapshotAsync(Me, "/clips/a.mov");

        Assert.Null(snapshot.HashStatus);
        Assert.Equal([CommentCurrencyStatus.Current, CommentCurrencyStatus.MayBeOutdated], snapshot.Threads.Select(t => t.Currency));
    }

    [Fact]
    public async Task The_comments_client_the_app_took_at_start_still_works_after_sign_out()
    {
        var comments = new IxdalorCommentsApi(IxdalorGraphQL.Client);
        IxdalorGraphQL.ClearStore();
        api.Answer = _ => """{"data":{"entry":{"__typename":"FolderEntry","id":"e1","hashState":"HASHED"}}}""";

        Assert.Equal(FileHashStatus.Hashed, await comments.FetchHashStatusAsync(Me, "/clips/a.mov"));
    }

    [Fact]
    public async Task A_posted_comment_goes_to_its_recipients_and_comes_back_mapped_and_a_coded_refusal_keeps_its_code()
    {
        var comments = new IxdalorCommentsApi(IxdalorGraphQL.Client);
        api.Answer = _ => Created.Replace("ME", Me.ToString()).Replace("ANN", Ann.ToString());

        var comment = await comments.CreateCommentAsync(Sri, [Ann, Me],
            [new CommentBlock.Text("hi", null, CommentTextStyle.Plain)], 1000, null, Box);

        var sent = api.Requests.Last(r => r.OperationName == "CreateComment").Variables;
        Assert.Equal(Sri, sent.GetProperty("sri").GetString());
        Assert.Equal([Ann.ToString(), Me.ToString()], sent.GetProperty("channel").GetProperty("userIds").EnumerateArray().Select(e => e.GetString()));
        Assert.Equal("RECT", sent.GetProperty("attrs").GetProperty("annotations").GetProperty("shapes")[0].GetProperty("tool").GetString());
        Assert.True(comment.IsPrivate);
        Assert.Equal(Box, comment.Annotations);
        Assert.Equal([new CommentBlock.Text("hi", null, CommentTextStyle.Plain)], comment.RichText);

        api.Answer = _ => """{"errors":[{"message":"agent is offline","extensions":{"code":"AGENT_OFFLINE"}}],"data":null}""";
        var refused = await Assert.ThrowsAsync<CommentsApiException>(() => comments.CreateCommentAsync(Sri, [], [], null, null, Box));
        Assert.Equal("AGENT_OFFLINE", refused.TypedCode);
    }
}
