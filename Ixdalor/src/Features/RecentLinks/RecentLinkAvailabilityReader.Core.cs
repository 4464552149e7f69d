/*
 * Contract that reads a recent link's availability as of a given time.
 */
namespace Ixdalor.Features.RecentLinks;

public interface IRecentLinkAvailabilityReader
{
    Task<RecentLink.Availability?> ReadAsync(RecentLink link, DateTimeOffset now);
}
