/*
 * Maps GraphQL enum wire strings to client enum values and back for two of the three enum types
 * registered below. Parse compares strings exactly and falls back to casting -1. Format is
 * stricter: any member outside the known set throws, so a sentinel produced by Parse cannot be
 * sent back to the server. AddCommentEnumTolerance registers each serializer as an ISerializer
 * singleton.
 */
using Microsoft.Extensions.DependencyInjection;
using Ixdalor.GraphQL;
using StrawberryShake.Serialization;

namespace Ixdalor.Features.Comments;

// Tolerant replacements for the generated enum serializers: a value the client does not know
// parses to an out-of-range sentinel instead of failing the whole payload.

/// <summary>Tolerant FileHashState serializer; unknown values parse to -1.</summary>
internal sealed class TolerantFileHashStateSerializer
    : ILeafValueParser<string, FileHashState>, IInputValueFormatter {
    /// <summary>
    /// The GraphQL type name this serializer answers for, which must match the schema's enum name.
    /// </summary>
    public string TypeName => "FileHashState";

    /// <summary>
    /// Matching is exact and case-sensitive, so "HASHED" gives Hashed while "hashed" gives -1.
    /// </summary>
    public FileHashState Parse(string serializedValue) => serializedValue switch {
        "UNHASHED" => FileHashState.Unhashed,
        "HASHING" => FileHashState.Hashing,
        "HASHED" => FileHashState.Hashed,
        "FAILED" => FileHashState.Failed,
        _ => (FileHashState)(-1)
    };

    /// <summary>
    /// Input that is not a FileHashState, null included, formats to null rather than throwing.
    /// </summary>
    public object? Format(object? runtimeValue) => runtimeValue is FileHashState state
        ? state switch {
            FileHashState.Unhashed => "UNHASHED",
            FileHashState.Hashing => "HASHING",
            FileHashState.Hashed => "HASHED",
            FileHashState.Failed => "FAILED",
            _ => throw new ArgumentOutOfRangeException(nameof(runtimeValue), state,
                    "cannot serialize unknown hash state")
        }
        : null;
}

/// <summary>Tolerant CommentCurrency serializer; unknown values parse to -1.</summary>
internal sealed class TolerantCommentCurrencySerializer
    : ILeafValueParser<string, CommentCurrency>, IInputValueFormatter {
    public string TypeName => "CommentCurrency";

    /// <summary>
    /// "MAY_BE_OUTDATED" gives MayBeOutdated; any other spelling gives -1.
    /// </summary>
    public CommentCurrency Parse(string serializedValue) => serializedValue switch {
        "CURRENT" => CommentCurrency.Current,
        "OUTDATED" => CommentCurrency.Outdated,
        "MAY_BE_OUTDATED" => CommentCurrency.MayBeOutdated,
        _ => (CommentCurrency)(-1)
    };

    public object? Format(object? runtimeValue) => runtimeValue is CommentCurrency currency
        ? currency switch {
            CommentCurrency.Current => "CURRENT",
            CommentCurrency.Outdated => "OUTDATED",
            CommentCurrency.MayBeOutdated => "MAY_BE_OUTDATED",
            _ => throw new ArgumentOutOfRangeException(nameof(runtimeValue), currency,
                    "cannot serialize unknown currency")
        }
        : null;
}

/// <summary>Registration wiring for the tolerant enum serializers.</summary>
internal static class CommentEnumToleranceRegistration {
    /// <summary>
    /// Returns the same collection so calls can be chained.
    /// </summary>
    public static IServiceCollection AddCommentEnumTolerance(this IServiceCollection services) {
        services.AddSingleton<ISerializer, TolerantAnnotationToolSerializer>();
        services.AddSingleton<ISerializer, TolerantFileHashStateSerializer>();
        services.AddSingleton<ISerializer, TolerantCommentCurrencySerializer>();
        return services;
    }
}
