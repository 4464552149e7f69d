/*
 * Outcome of starting a service: Started, LogonFailure, or Failed.
 */
namespace Ixdalor.Services;

public enum ServiceStartResult
{
    Started,

    LogonFailure,

    Failed,
}
