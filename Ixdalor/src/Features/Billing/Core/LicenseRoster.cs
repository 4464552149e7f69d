namespace Ixdalor.Features.Billing.Core;

using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>The roster - who the licences went to, who is waiting on one, who is
/// invited, and the spare the plan still holds - with the headcount strip's figures
/// read off the same members the rows are.</summary>
public sealed record LicenseRoster(
    IReadOnlyList<LicenseRow> Rows,
    int Owned,
    int InUse,
    int? Cap,
    int? Room,
    int? Shortfall,
    int? Releasable,
    IReadOnlyList<LicensePool> Pools)
{
    /// <summary>The plan holds this many licences it has not handed out.</summary>
    public int Spare => this.Pools.Sum(pool => pool.Unassigned);

    /// <summary>The workspace holds as many licences as it is allowed.</summary>
    public bool IsAtCap => this.Room == 0;

    /// <summary>The notice the headcount strip shows while the workspace is at cap,
    /// or null while it is not.</summary>
    public string? CapNotice
    {
        get
        {
            // A null Room never counts as at cap. Only an exact zero does.
            if (!this.IsAtCap)
            {
                return null;
            }
            // With no cap known, the notice states the limit without a number.
            var cap = this.Cap is int limit
                ? $"A workspace holds at most {limit} licenses unless it's on an enterprise plan."
                : "This workspace can't hold more licenses unless it's on an enterprise plan.";
            if (this.Spare == 0)
            {
                return $"All {this.Owned} licenses are in use. {cap}";
            }
            // Singular and plural wording differ, so one spare reads "1 is available to assign".
            var spare = this.Spare == 1 ? "1 is available to assign" : $"{this.Spare} are available to assign";
            return $"This workspace holds {this.Owned} licenses, and {spare}. {cap}";
        }
    }

    /// <summary>Reads the roster off the workspace's own members and pending invites,
    /// each in its own order, the viewer first. Distinct users can share a display
    /// name, so the holders compare by user, not by name.</summary>
    public static LicenseRoster Resolve(
        IReadOnlyList<LicenseHolder> members,
        IReadOnlyList<LicenseInvite> invites,
        IReadOnlyList<LicensePool> pools,
        int? room,
        string viewerUserId,
        string ownerUserId,
        bool isEnterprise,
        int? shortfall = null,
        int? releasable = null)
    {
        var byName = StringComparer.CurrentCultureIgnoreCase;
        var rows = new List<LicenseRow>();
        // OrderBy on a bool puts false first, so the viewer's row leads. OrderBy is stable, so
        // members sharing a display name keep their input order.
        rows.AddRange(members
            .Where(member => member.Price is not null)
            .OrderBy(member => member.UserId != viewerUserId)
            .ThenBy(member => member.DisplayName, byName)
            .Select(holder =>
            {
                var isYou = holder.UserId == viewerUserId;
                return (LicenseRow)new LicenseRow.Assigned(
                    holder,
                    IsOwner: holder.UserId == ownerUserId,
                    IsViewer: isYou,
                    IsBuyersOwn: isYou && !isEnterprise);
            }));
        rows.AddRange(members
            .Where(member => member.Price is null)
            .OrderBy(member => member.DisplayName, byName)
            .Select(holder => (LicenseRow)new LicenseRow.Unlicensed(holder)));
        // Invites sort by email, ordinally and case-sensitively, unlike the culture-aware name
        // sort.
        rows.AddRange(invites
            .OrderBy(invite => invite.Email, StringComparer.Ordinal)
            .Select(invite => (LicenseRow)new LicenseRow.Invited(invite)));
        // A pool whose licences are all handed out gets no spare row.
        rows.AddRange(pools
            .Where(pool => pool.Unassigned > 0)
            .OrderBy(pool => pool.Price.ProductName, StringComparer.Ordinal)
            .Select(pool => (LicenseRow)new LicenseRow.Spare(pool.Price, pool.Unassigned)));
        // InUse counts invited licences as used alongside assigned ones. Min over nullable caps
        // skips null caps, so Cap is the tightest cap among pools that have one, and null when no
        // pool has a cap or there are no pools.
        return new LicenseRoster(
            rows,
            pools.Sum(pool => pool.Quantity),
            pools.Sum(pool => pool.Assigned + pool.Invited),
            pools.Min(pool => pool.Cap),
            room,
            shortfall,
            releasable,
            pools);
    }
}
