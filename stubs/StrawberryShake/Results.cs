// Stands in for the StrawberryShake client runtime (operation results), which NuGet does not
// serve here. Only the members the generated client and its callers use.

namespace StrawberryShake;

/// <summary>
/// Builds an operation request from variables; implemented by every generated operation client.
/// </summary>
public interface IOperationRequestFactory
{
    Type ResultType { get; }

    OperationRequest Create(IReadOnlyDictionary<string, object?>? variables);
}

/// <summary>
/// The raw data read from a response, before the result factory maps it to the typed result.
/// </summary>
public interface IOperationResultDataInfo
{
}

/// <summary>Maps raw result data to the typed result.</summary>
public interface IOperationResultDataFactory
{
    Type ResultType { get; }

    object Create(IOperationResultDataInfo dataInfo, IEntityStoreSnapshot? snapshot = null);
}

/// <summary>Maps raw result data to the typed result.</summary>
public interface IOperationResultDataFactory<out TResultData> : IOperationResultDataFactory
    where TResultData : class
{
    new TResultData Create(IOperationResultDataInfo dataInfo, IEntityStoreSnapshot? snapshot = null);
}

/// <summary>One GraphQL error of a response, or a failure on the client side.</summary>
public interface IClientError
{
    string Message { get; }

    /// <summary>The <c>extensions.code</c> the server gave the error, if any.</summary>
    string? Code { get; }

    /// <summary>The exception raised on the client side, if the error is one.</summary>
    Exception? Exception { get; }
}

/// <inheritdoc />
public sealed class ClientError : IClientError
{
    public ClientError(
        string message,
        string? code = null,
        Exception? exception = null)
    {
        Message = message;
        Code = code;
        Exception = exception;
    }

    public string Message { get; }

    public string? Code { get; }

    public Exception? Exception { get; }
}

/// <summary>Named by a using alias in some generated files.</summary>
public interface IOperationResult
{
}

/// <summary>The outcome of one operation: its typed data, if any, and its errors.</summary>
public interface IOperationResult<out TResultData> : IOperationResult
    where TResultData : class
{
    TResultData? Data { get; }

    IReadOnlyList<IClientError> Errors { get; }
}

/// <inheritdoc />
public sealed class OperationResult<TResultData> : IOperationResult<TResultData>
    where TResultData : class
{
    public OperationResult(TResultData? data, IReadOnlyList<IClientError>? errors)
    {
        Data = data;
        Errors = errors ?? Array.Empty<IClientError>();
    }

    public TResultData? Data { get; }

    public IReadOnlyList<IClientError> Errors { get; }
}
