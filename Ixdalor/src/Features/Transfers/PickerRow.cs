using System;

namespace Ixdalor.Features.Transfers;

/// <summary>
/// One row as the picker shows it. <see cref="IsEnabled"/> marks whether the row
/// responds; disabled rows stay visible but dimmed.
/// </summary>
public sealed class PickerRow
{
    public required string Name { get; init; }
    public required string Glyph { get; init; }
    /// <summary>
    /// Defaults to true, so only rows built with IsEnabled = false are dimmed.
    /// </summary>
    public bool IsEnabled { get; init; } = true;

    public bool IsComputer { get; init; }

    /// <summary>
    /// Set together with Path; a computer row leaves Path null.
    /// </summary>
    public Guid AgentId { get; init; }

    /// <summary>The folder's <c>Path</c> relative to its agent.</summary>
    public string? Path { get; init; }

    /// <summary>Where the files go, when this row can be a destination.</summary>
    public string? Sri { get; init; }
}
