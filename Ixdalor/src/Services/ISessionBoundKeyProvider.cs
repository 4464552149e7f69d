namespace Ixdalor.Services;

/// <summary>
/// Reads and writes the X-Session-Bound-Key. A null key means no session key is stored.
/// </summary>
public interface ISessionBoundKeyProvider
{
    Task<string?> GetKeyAsync();

    Task<bool> SetKeyAsync(string key);

    Task<bool> ClearKeyAsync();
}
