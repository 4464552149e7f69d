/*
 * Pairs a user with an email and a nullable flag for access to a context.
 */
namespace Ixdalor.Features.Comments.Core;

public sealed record NetworkMemberResult(
    CommentAuthor User,
    string Email,
    bool? HasAccessToContext);
