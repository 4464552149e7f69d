namespace Ixdalor.Tests.TestSupport;

/// <summary>Waits for a condition that background work makes true, failing after a timeout.</summary>
public static class Eventually
{
    public static async Task True(Func<bool> condition, int timeoutMs = 5000)
    {
        var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
        while (!condition())
        {
            Assert.True(DateTime.UtcNow < deadline, "condition not met in time");
            await Task.Delay(10);
        }
    }
}
