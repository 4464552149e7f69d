/*
 * Converts comments a link returns into the app's comment and thread types, and turns comment
 * blocks into the JSON array a link comment is sent as. Any block other than text or a list aborts
 * the conversion with RefusedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Ixdalor.Features.Comments.Core;

namespace Ixdalor.Features.ReceivePage;

///<summary>A comment as a link returns it: text only, with its replies nested in it.</summary>
public sealed record LinkCommentRecord(
    Guid Id,
    Guid? ParentId,
    int? StartTimeMs,
    int? EndTimeMs,
    DateTimeOffset CreatedAt,
    DateTimeOffset UpdatedAt,
    DateTimeOffset? ResolvedAt,
    string? AuthorName,
    string? AuthorPictureUrl,
    string? Text,
    IReadOnlyList<LinkCommentRecord> Replies
)
{
    /// <summary>
    /// Uses the comment's own Id as both author id and creator id, substitutes "Former member" for
    /// a missing name, and wraps the text in a single plain block with no link.
    /// </summary>
    public Comment ToComment() => new(
        Id, ParentId, ChannelId: null, CreatedById: Id,
        Author: new(Id, AuthorName ?? "Former member", AuthorPictureUrl),
        CreatedAt, UpdatedAt, StartTimeMs, EndTimeMs, ResolvedAt,
        ResolvedBy: null,
        RichText: new CommentBlock[] { new CommentBlock.Text(Text, null, CommentTextStyle.Plain) },
        null, EquatableArray<CommentSeenReceipt>.Empty, EquatableArray<CommentAuthor>.Empty);

    /// <summary>
    /// Each reply becomes a flat comment, so replies nested below the first level are dropped. The
    /// thread is always marked Current.
    /// </summary>
    public CommentThread ToThread() =>
        new(ToComment(), CommentCurrencyStatus.Current, Replies.Select(reply => reply.ToComment()).ToArray());
}

///<summary>What a link comment may carry: text and a time on its file, nothing more.
/// The server refuses anything richer, so refuse it first rather than send text
/// the other end will throw away.</summary>
public static class LinkCommentText
{
    public sealed class RefusedException() :
        Exception("Comments through a link take text and a time on the file only.");

    /// <summary>
    /// List items go back through this method, so a refused block anywhere inside a list throws for
    /// the whole call. An empty sequence yields an empty array.
    /// </summary>
    public static JsonArray InputOf(IEnumerable<CommentBlock> blocks)
    {
        var array = new JsonArray();
        foreach (var block in blocks)
        {
            switch (block)
            {
                case CommentBlock.Text text:
                    var wrapper = new JsonObject { ["content"] = text.Content };
                    if (text.Href is { } href) wrapper["href"] = href;
                    // Annotations are added only for a non-plain style, so plain text is sent as
                    // content alone, plus href when one is set.
                    if (text.Style != CommentTextStyle.Plain)
                        wrapper["annotations"] = new JsonObject
                        {
                            ["bold"] = text.Style.Bold, ["italic"] = text.Style.Italic,
                            ["strikethrough"] = text.Style.Strikethrough,
                            ["underline"] = text.Style.Underline, ["code"] = text.Style.Code
                        };
                    array.Add(new JsonObject { ["text"] = wrapper });
                    break;

                case CommentBlock.ListBlock list:
                    array.Add(new JsonObject
                    {
                        ["listItem"] = new JsonObject
                        {
                            ["items"] = InputOf(list.Items), ["ordered"] = list.Ordered
                        }
                    });
                    break;

                default:
                    throw new RefusedException();
            }
        }
        return array;
    }
}
