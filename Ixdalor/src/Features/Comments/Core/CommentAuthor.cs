namespace Ixdalor.Features.Comments.Core;

/// <summary>
/// One resolved comment author.
/// </summary>
public sealed record CommentAuthor(Guid Id, string DisplayName, string? ProfilePictureUrl);
