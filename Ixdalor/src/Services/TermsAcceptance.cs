/*
 * Terms acceptance status, including Unknown, Checking and CheckFailed.
 */
namespace Ixdalor.Services;

public enum TermsAcceptance
{
    Unknown,

    Checking,

    Accepted,

    Required,

    CheckFailed,
}
