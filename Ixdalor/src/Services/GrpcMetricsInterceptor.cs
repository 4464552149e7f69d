/*
 * Wraps each unary gRPC call so that its response task records one duration sample, labelled with
 * the method name and the outcome in snake_case. Only the response task is replaced; headers,
 * status, trailers and disposal pass straight through to the underlying call.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;
using Grpc.Core;
using Grpc.Core.Interceptors;
using Ixdalor.Core.Metrics;

namespace Ixdalor.Services;

/// <summary>
/// Metric source for unary gRPC calls.
///
/// Emits:
///   langohr.grpc.duration_ms (rpc, result)
/// result is the gRPC status code in snake_case (ok, unavailable,
/// deadline_exceeded, ...) or `error` for a non-RPC failure. Every failure
/// path closes the series.
/// </summary>
internal sealed class GrpcMetricsInterceptor : Interceptor
{
    public override AsyncUnaryCall<TResponse> AsyncUnaryCall<TRequest, TResponse>(
        TRequest request,
        ClientInterceptorContext<TRequest, TResponse> context,
        AsyncUnaryCallContinuation<TRequest, TResponse> continuation)
    {
        // Taken before the continuation runs, so the sample spans from starting the call to
        // completion of its response task.
        long started = Stopwatch.GetTimestamp();
        var call = continuation(request, context);
        string rpc = SnakeCase(context.Method.Name);

        return new AsyncUnaryCall<TResponse>(
            RecordAsync(call.ResponseAsync, rpc, started),
            call.ResponseHeadersAsync,
            call.GetStatus,
            call.GetTrailers,
            call.Dispose);
    }

    private static async Task<TResponse> RecordAsync<TResponse>(
        Task<TResponse> response, string rpc, long started)
    {
        string result = "ok";
        try
        {
            return await response.ConfigureAwait(false);
        }
        catch (RpcException ex)
        {
            // StatusCode.DeadlineExceeded becomes deadline_exceeded; any non-RpcException is
            // labelled error below.
            result = SnakeCase(ex.StatusCode.ToString());
            throw;
        }
        catch
        {
            result = "error";
            throw;
        }
        finally
        {
            // Runs after the response task settles, not when AsyncUnaryCall returns, so the
            // duration covers the whole round trip.
            Metric.Histogram(
                "langohr.grpc.duration_ms",
                Stopwatch.GetElapsedTime(started).TotalMilliseconds,
                new KeyValuePair<string, string>[] { new("rpc", rpc), new("result", result), });
        }
    }

    private static string SnakeCase(string pascal)
    {
        // "GetState" -> "get_state", "DeadlineExceeded" -> "deadline_exceeded"
        var builder = new StringBuilder(pascal.Length + 4);
        foreach (char c in pascal)
        {
            // An underscore precedes every uppercase letter except a leading one, so consecutive
            // capitals are split one letter at a time.
            if (char.IsUpper(c) && builder.Length > 0)
                builder.Append('_');
            builder.Append(char.ToLowerInvariant(c));
        }
        return builder.ToString();
    }
}
