// Stands in for the StrawberryShake client runtime (the operation executor), which NuGet does
// not serve here.

using System.Text.Json;
using StrawberryShake.Transport;
using StrawberryShake.Transport.Http;

namespace StrawberryShake;

/// <summary>Sends an operation and builds its typed result.</summary>
public interface IOperationExecutor<TResultData> where TResultData : class
{
    Task<IOperationResult<TResultData>> ExecuteAsync(
        OperationRequest request,
        CancellationToken cancellationToken = default);

    IObservable<IOperationResult<TResultData>> Watch(
        OperationRequest request,
        ExecutionStrategy? strategy = null);
}

/// <summary>
/// The executor of a client without an entity store: each call sends the request over the
/// connection and builds the result from the response; <see cref="Watch"/> does the same once
/// per subscriber and then completes.
/// </summary>
public sealed class StorelessOperationExecutor<TResultData> : IOperationExecutor<TResultData>
    where TResultData : class
{
    private readonly HttpConnection _connection;
    private readonly Func<OperationResultBuilder<TResultData>> _resultBuilder;

    public StorelessOperationExecutor(
        HttpConnection connection,
        Func<OperationResultBuilder<TResultData>> resultBuilder)
    {
        _connection = connection;
        _resultBuilder = resultBuilder;
    }

    public async Task<IOperationResult<TResultData>> ExecuteAsync(
        OperationRequest request,
        CancellationToken cancellationToken = default)
    {
        using Response<JsonDocument> response =
            await _connection.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        return _resultBuilder().Build(response);
    }

    public IObservable<IOperationResult<TResultData>> Watch(
        OperationRequest request,
        ExecutionStrategy? strategy = null)
        => new OneShot(this, request);

    private sealed class OneShot(StorelessOperationExecutor<TResultData> executor, OperationRequest request)
        : IObservable<IOperationResult<TResultData>>
    {
        public IDisposable Subscribe(IObserver<IOperationResult<TResultData>> observer)
        {
            var cancellation = new CancellationTokenSource();
            _ = RunAsync(observer, cancellation.Token);
            return cancellation;
        }

        private async Task RunAsync(IObserver<IOperationResult<TResultData>> observer, CancellationToken ct)
        {
            try
            {
                var result = await executor.ExecuteAsync(request, ct).ConfigureAwait(false);
                observer.OnNext(result);
                observer.OnCompleted();
            }
            catch (Exception ex)
            {
                observer.OnError(ex);
            }
        }
    }
}
