/*
 * Tracks the file-hash progress of one selected item as a pure state machine. Callers pass events
 * to Handle, carry out the returned effects (fetch a snapshot, start a dwell timer, request
 * hashing, schedule a poll) and feed each outcome back as another event. All state lives in the
 * properties and is cleared by Reset on every selection and deselection. Events carrying an Sri
 * are ignored unless it equals CurrentSri, so late results for an earlier selection yield no
 * effects.
 */
namespace Ixdalor.Features.Comments.Core;

public sealed class CommentsLifecycle
{
    public static readonly TimeSpan DwellDelay = TimeSpan.FromSeconds(3);
    public static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(5);
    /// <summary>
    /// Polling stops once failures in a row reach this count: with 3, the first two failures each
    /// reschedule a poll and the third returns nothing.
    /// </summary>
    public const int MaxConsecutivePollFailures = 3;

    public string? CurrentSri { get; private set; }
    public FileHashStatus? LastReported { get; private set; }
    /// <summary>
    /// Null means not yet known, true means a status was reported, and false means NotReported was
    /// seen; only false blocks the dwell-time hash request.
    /// </summary>
    public bool? EntryReportsHashState { get; private set; }
    /// <summary>
    /// Limits the regression refire to one per selection, because only Reset clears it.
    /// </summary>
    public bool DidRefireAfterRegression { get; private set; }
    public int ConsecutivePollFailures { get; private set; }

    /// <summary>
    /// Never returns null; an empty list means the caller has nothing to do.
    /// </summary>
    public IReadOnlyList<Effect> Handle(Event ev)
    {
        switch (ev)
        {
            case Event.Selected s:
                // Reset runs before CurrentSri is set so that flags and failure counts from the
                // previous selection do not carry over.
                Reset();
                CurrentSri = s.Sri;
                return new Effect[]
                {
                    new Effect.FetchSnapshot(s.Sri),
                    new Effect.ScheduleDwell(s.Sri, DwellDelay),
                };
            case Event.Deselected:
                Reset();
                return Array.Empty<Effect>();
            case Event.SnapshotLoaded sl:
                if (sl.Sri != CurrentSri) return Array.Empty<Effect>();
                // A successful snapshot load also ends any streak of poll failures.
                ConsecutivePollFailures = 0;
                return ObserveSnapshot(sl.Hash, sl.Sri);
            case Event.DwellElapsed d:
                if (d.Sri != CurrentSri) return Array.Empty<Effect>();
                if (EntryReportsHashState == false) return Array.Empty<Effect>();
                // Requesting a hash is skipped when Hashed has already been seen, but a null
                // LastReported or Hashing still requests it.
                if (LastReported == FileHashStatus.Hashed) return Array.Empty<Effect>();
                return new Effect[] { new Effect.RequestHash(d.Sri) };
            case Event.HashRequestCompleted h:
                if (h.Sri != CurrentSri) return Array.Empty<Effect>();
                return HandleHashRequest(h.Hash, h.Sri);
            case Event.PollCompleted p:
                if (p.Sri != CurrentSri) return Array.Empty<Effect>();
                return HandlePoll(p.Hash, p.Sri);
            case Event.RefetchRequested:
                // A refetch needs an active selection to name.
                if (CurrentSri is null) return Array.Empty<Effect>();
                return new Effect[] { new Effect.FetchSnapshot(CurrentSri) };
            default:
                return Array.Empty<Effect>();
        }
    }

    // HashRequest is the direct POST response, so the hashing case schedules a poll rather than escalating.
    private IReadOnlyList<Effect> HandleHashRequest(Observation hash, string sri)
    {
        switch (hash)
        {
            case Observation.Reported r:
                // The old status is kept so that HashedEffects can tell a real change into Hashed
                // from a repeated one.
                var previous = LastReported;
                LastReported = r.Status;
                EntryReportsHashState = true;
                switch (r.Status)
                {
                    // From the request response, Unhashed still schedules a poll, whereas the same
                    // status seen by a poll counts as a regression.
                    case FileHashStatus.Unhashed:
                    case FileHashStatus.Hashing:
                        return new Effect[] { new Effect.SchedulePoll(sri, PollInterval) };
                    case FileHashStatus.Hashed:
                        return HashedEffects(sri, previous);
                    case FileHashStatus.Failed:
                        return Array.Empty<Effect>();
                    default:
                        return Array.Empty<Effect>();
                }
            case Observation.NotReported:
            // Unlike polls and snapshots, these outcomes leave EntryReportsHashState and
            // LastReported unchanged.
            case Observation.Failed:
                return Array.Empty<Effect>();
            default:
                return Array.Empty<Effect>();
        }
    }

    private IReadOnlyList<Effect> HandlePoll(Observation hash, string sri)
    {
        switch (hash)
        {
            case Observation.Reported r:
                ConsecutivePollFailures = 0;
                var previous = LastReported;
                LastReported = r.Status;
                switch (r.Status)
                {
                    case FileHashStatus.Hashing:
                        return new Effect[] { new Effect.SchedulePoll(sri, PollInterval) };
                    case FileHashStatus.Hashed:
                        return HashedEffects(sri, previous);
                    case FileHashStatus.Failed:
                        // A Failed status ends polling for this selection, and no effect is
                        // returned.
                        return Array.Empty<Effect>();
                    case FileHashStatus.Unhashed:
                        // Hashing that falls back to Unhashed may have lost its transition, so one
                        // RequestHash is refired.
                        return RegressionEffects(sri);
                    default:
                        return Array.Empty<Effect>();
                }
            case Observation.NotReported:
                EntryReportsHashState = false;
                // Clearing LastReported means a later Hashed report counts as a change and fetches
                // a snapshot.
                LastReported = null;
                return Array.Empty<Effect>();
            case Observation.Failed:
                // A poll failure only increments the counter here, and any reported status resets
                // it to zero.
                ConsecutivePollFailures++;
                if (ConsecutivePollFailures >= MaxConsecutivePollFailures) return Array.Empty<Effect>();
                return new Effect[] { new Effect.SchedulePoll(sri, PollInterval) };
            default:
                return Array.Empty<Effect>();
        }
    }

    // Snapshots are reactive only: keep polling while hashing, then go idle. Unlike a poll's
    // regression path, no RequestHash refire here.
    private IReadOnlyList<Effect> ObserveSnapshot(Observation hash, string sri)
    {
        switch (hash)
        {
            case Observation.Reported r:
                EntryReportsHashState = true;
                // A stale Unhashed read leaves LastReported unchanged, so an earlier Hashing or
                // Hashed observation is kept.
                if (r.Status == FileHashStatus.Unhashed &&
                    (LastReported == FileHashStatus.Hashing || LastReported == FileHashStatus.Hashed))
                {
                    // Suppress a stale unhashed read arriving after hashing has already been observed.
                    return Array.Empty<Effect>();
                }
                LastReported = r.Status;
                if (r.Status == FileHashStatus.Hashing)
                    return new Effect[] { new Effect.SchedulePoll(sri, PollInterval) };
                // Hashed from a snapshot fetches nothing more, because the data just arrived in
                // that snapshot.
                return Array.Empty<Effect>();
            case Observation.NotReported:
                EntryReportsHashState = false;
                LastReported = null;
                return Array.Empty<Effect>();
            case Observation.Failed:
                return Array.Empty<Effect>();
            default:
                return Array.Empty<Effect>();
        }
    }

    // Only an actual change into hashed fetches, so a redundant read does not re-fetch.
    private static IReadOnlyList<Effect> HashedEffects(string sri, FileHashStatus? previous)
    {
        // A null previous status, as on the first report, counts as a change: null to Hashed
        // returns one FetchSnapshot.
        if (previous != FileHashStatus.Hashed)
            return new Effect[] { new Effect.FetchSnapshot(sri) };
        return Array.Empty<Effect>();
    }

    // The backend does not promise hashing settles into hashed, so a bounded post-regression
    // refire recovers a lost transition; a persistent second regression stays converged.
    private IReadOnlyList<Effect> RegressionEffects(string sri)
    {
        if (DidRefireAfterRegression)
            return Array.Empty<Effect>();
        // The flag is set before returning, so a second Unhashed poll in the same selection
        // returns nothing.
        DidRefireAfterRegression = true;
        return new Effect[] { new Effect.RequestHash(sri) };
    }

    private void Reset()
    {
        // Every field returns to its initial value, so Handle then ignores results for any Sri
        // until the next selection.
        CurrentSri = null;
        LastReported = null;
        EntryReportsHashState = null;
        DidRefireAfterRegression = false;
        ConsecutivePollFailures = 0;
    }

    /// <summary>
    /// The private constructor keeps the set of observations closed to the three nested records:
    /// Reported, NotReported and Failed.
    /// </summary>
    public abstract record Observation
    {
        private Observation() { }

        public sealed record Reported(FileHashStatus Status) : Observation;
        public sealed record NotReported : Observation;
        public sealed record Failed : Observation;
    }

    /// <summary>
    /// The inputs are closed to the nested records, and Handle returns no effects for any other
    /// Event value.
    /// </summary>
    public abstract record Event
    {
        private Event() { }

        public sealed record Selected(string Sri) : Event;
        public sealed record Deselected : Event;
        public sealed record SnapshotLoaded(string Sri, Observation Hash) : Event;
        public sealed record DwellElapsed(string Sri) : Event;
        public sealed record HashRequestCompleted(string Sri, Observation Hash) : Event;
        public sealed record PollCompleted(string Sri, Observation Hash) : Event;
        public sealed record RefetchRequested : Event;
    }

    /// <summary>
    /// The caller runs these effects, and the timed ones carry their delay in After.
    /// </summary>
    public abstract record Effect
    {
        private Effect() { }

        public sealed record FetchSnapshot(string Sri) : Effect;
        public sealed record ScheduleDwell(string Sri, TimeSpan After) : Effect;
        public sealed record RequestHash(string Sri) : Effect;
        public sealed record SchedulePoll(string Sri, TimeSpan After) : Effect;
    }
}
