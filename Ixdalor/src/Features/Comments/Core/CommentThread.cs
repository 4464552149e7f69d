/*
 * Thread made of a root comment, its replies and a currency status; its id is the root's id.
 */
namespace Ixdalor.Features.Comments.Core;

public sealed record CommentThread(
    Comment Root,
    CommentCurrencyStatus Currency,
    EquatableArray<Comment> Replies)
{
    public Guid Id => Root.Id;

    public IReadOnlyList<Comment> AllComments
    {
        get
        {
            // Builds a new array on every read, root first and then replies in order, so two
            // replies give three items.
            var all = new Comment[Replies.Count + 1];
            all[0] = Root;
            for (var i = 0; i < Replies.Count; i++)
            {
                all[i + 1] = Replies[i];
            }
            return all;
        }
    }
}
