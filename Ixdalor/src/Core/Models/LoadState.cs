namespace Ixdalor.Core.Models;

// The lifecycle of one asynchronous load; a failure may still carry the last successful data.
public sealed class LoadState<T> where T : class
{
	private LoadState(LoadPhase phase, T? data, string? error)
	{
		Phase = phase;
		Data = data;
		Error = error;
	}

	public LoadPhase Phase { get; }
	public T? Data { get; }
	public string? Error { get; }

	public bool IsLoading => Phase == LoadPhase.Loading;
	/// <summary>
	/// Loading carries no data; use Refetching to keep showing earlier results while a reload runs.
	/// </summary>
	public static LoadState<T> Loading() => new(LoadPhase.Loading, null, null);
	public static LoadState<T> Refetching(T data) => new(LoadPhase.Refetching, data, null);
	public static LoadState<T> Success(T data) => new(LoadPhase.Success, data, null);
	/// <summary>
	/// Stale may be null when no earlier load succeeded; Error is set only in this phase.
	/// </summary>
	public static LoadState<T> Failure(string error, T? stale = null) => new(LoadPhase.Failure, stale, error);
}
