/*
 * Contract for finding network members that match a query, scoped by an sri string.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixdalor.Features.Comments.Core;

namespace Ixdalor.Features.Invites.Core;

public interface IRecipientSearch
{
    Task<IReadOnlyList<NetworkMemberResult>> SearchAsync(string query, string sri, CancellationToken cancellationToken = default);
}
