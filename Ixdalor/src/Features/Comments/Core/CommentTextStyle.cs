/*
 * Five independent on/off style flags for comment display text, all off by default.
 */
namespace Ixdalor.Features.Comments.Core;

/// <summary>Text styling for comment display content.</summary>
public readonly record struct CommentTextStyle(
    bool Bold = false,
    bool Italic = false,
    bool Strikethrough = false,
    bool Underline = false,
    bool Code = false)
{
    /// <summary>
    /// Equal by value to any style built with no flags set.
    /// </summary>
    public static readonly CommentTextStyle Plain = new();
}
