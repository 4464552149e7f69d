// Stands in for the StrawberryShake client runtime (JSON helpers), which NuGet does not serve
// here.

using System.Text.Json;

namespace StrawberryShake.Json
{
    /// <summary>Property access that yields null for a missing property or a non-object.</summary>
    public static class JsonElementExtensions
    {
        public static JsonElement? GetPropertyOrNull(this JsonElement obj, string key)
            => obj.ValueKind == JsonValueKind.Object && obj.TryGetProperty(key, out var value)
                ? value
                : null;

        public static JsonElement? GetPropertyOrNull(this JsonElement? obj, string key)
            => obj is { } element ? element.GetPropertyOrNull(key) : null;
    }
}

namespace StrawberryShake.Internal
{
    /// <summary>Value equality of lists, used by the generated Equals methods.</summary>
    public static class ComparisonHelper
    {
        public static bool SequenceEqual<T>(IReadOnlyList<T>? first, IReadOnlyList<T>? second)
        {
            if (ReferenceEquals(first, second))
            {
                return true;
            }

            if (first is null || second is null || first.Count != second.Count)
            {
                return false;
            }

            for (var i = 0; i < first.Count; i++)
            {
                if (!Equals(first[i], second[i]))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
