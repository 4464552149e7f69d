/*
 * Legacy migration progress: checking, the detection result, migrating, then failure or
 * completion.
 */
namespace Ixdalor.Services;

public enum LegacyMigrationState
{
    Checking,

    NotDetected,

    Detected,

    Migrating,

    Failed,

    Complete,
}
