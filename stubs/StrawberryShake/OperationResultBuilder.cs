// Stands in for the StrawberryShake client runtime (the result builder base), which NuGet does
// not serve here.

using System.Text.Json;
using StrawberryShake.Transport;

namespace StrawberryShake;

/// <summary>
/// Reads a GraphQL response: <c>data</c> through the generated <see cref="BuildData"/> and
/// result factory, <c>errors</c> into client errors. A failure of the transport or of reading the
/// data becomes a client error that carries the exception.
/// </summary>
public abstract class OperationResultBuilder<TResultData> where TResultData : class
{
    protected abstract IOperationResultDataFactory<TResultData> ResultDataFactory { get; }

    protected abstract IOperationResultDataInfo BuildData(JsonElement obj);

    public IOperationResult<TResultData> Build(Response<JsonDocument> response)
    {
        TResultData? data = null;
        var errors = new List<IClientError>();

        if (response.Body is { RootElement: var root } && root.ValueKind == JsonValueKind.Object)
        {
            if (root.TryGetProperty("errors", out var errorList) && errorList.ValueKind == JsonValueKind.Array)
            {
                foreach (var error in errorList.EnumerateArray())
                {
                    errors.Add(ReadError(error));
                }
            }

            if (root.TryGetProperty("data", out var dataObj) && dataObj.ValueKind == JsonValueKind.Object)
            {
                try
                {
                    data = ResultDataFactory.Create(BuildData(dataObj));
                }
                catch (Exception ex)
                {
                    errors.Add(new ClientError(ex.Message, exception: ex));
                }
            }
        }

        if (response.Exception is { } exception)
        {
            errors.Add(new ClientError(exception.Message, exception: exception));
        }

        return new OperationResult<TResultData>(data, errors);
    }

    private static IClientError ReadError(JsonElement error)
    {
        var message = error.ValueKind == JsonValueKind.Object
            && error.TryGetProperty("message", out var m) && m.ValueKind == JsonValueKind.String
                ? m.GetString()!
                : "Unknown GraphQL error.";

        var code = error.ValueKind == JsonValueKind.Object
            && error.TryGetProperty("extensions", out var ext) && ext.ValueKind == JsonValueKind.Object
            && ext.TryGetProperty("code", out var c) && c.ValueKind == JsonValueKind.String
                ? c.GetString()
                : null;

        return new ClientError(message, code);
    }
}
