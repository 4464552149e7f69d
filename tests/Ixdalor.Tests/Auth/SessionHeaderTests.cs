using Ixdalor.Services;

namespace Ixdalor.Tests.Auth;

public class SessionHeaderTests
{
    private sealed class Session(string? key, string? id) : ISessionProvider
    {
        public Task<string?> GetSessionBoundKeyAsync() => Task.FromResult(key);

        public Task<bool> HasSessionKeyAsync() => Task.FromResult(key is not null);

        public Task<string?> GetSessionIdAsync() => Task.FromResult(id);
    }

    [Fact]
    public async Task The_session_id_goes_under_both_spellings_and_a_blank_key_or_id_adds_nothing()
    {
        var headers = await new SessionProvider(new Session("key-1", "session-1")).GetHeadersAsync();
        Assert.Equal(new Dictionary<string, string>
        {
            ["X-Session-Bound-Key"] = "key-1", ["X-Session-Id"] = "session-1", ["X-Session-ID"] = "session-1",
        }, headers);

        Assert.Empty(await new SessionProvider(new Session(" ", null)).GetHeadersAsync());
    }
}
