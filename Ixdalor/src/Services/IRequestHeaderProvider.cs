namespace Ixdalor.Services;

/// <summary>
/// Supplies the extra headers an outgoing API request carries. An empty result adds none.
/// </summary>
public interface IRequestHeaderProvider
{
    Task<IReadOnlyDictionary<string, string>> GetHeadersAsync();
}
