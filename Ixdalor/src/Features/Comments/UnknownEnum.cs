/*
 * Holds -1 cast to three GraphQL enums, a value that none of their declared members have.
 */
using Ixdalor.GraphQL;

namespace Ixdalor.Features.Comments;

internal static class UnknownEnum
{
    public const AnnotationTool Tool = (AnnotationTool)(-1);
    public const FileHashState HashState = (FileHashState)(-1);
    public const CommentCurrency Currency = (CommentCurrency)(-1);
}
