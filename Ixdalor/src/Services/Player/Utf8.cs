using System.Text;

namespace Ixdalor.Services.Player;

/// <summary>Decodes a NUL-padded UTF-8 field of fixed capacity; an empty field yields
/// <c>null</c>.</summary>
internal static unsafe class Utf8
{
    internal static string? FromFixed(byte* p, int capacity)
    {
        // At most capacity bytes are scanned, so a field that fills the buffer with no NUL is read
        // in full. For example, capacity 8 with no NUL decodes all 8 bytes.
        var length = 0;
        while (length < capacity && p[length] != 0) length++;
        return length == 0 ? null : Encoding.UTF8.GetString(p, length);
    }
}
