/*
 * Authentication states, from Determining through LoggingIn and Pending to Authorized.
 */
namespace Ixdalor.Services;

public enum AuthState
{
    Determining,

    Unauthorized,

    LoggingIn,

    Pending,

    Authorized,
}
