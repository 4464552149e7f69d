/*
 * Transfer enums for conflict choices, job display states, local or remote kind, phase, and copy
 * or move.
 */
namespace Ixdalor.Features.Transfers;

public enum ConflictResolution { Replace, KeepBoth, Stop }

public enum JobDisplayState { InFlight, Completed, Verified, Failed, Cancelled }

public enum TransferKind { Local, Remote }

public enum TransferPhase { Initiating, Active, Completed, Failed, Cancelled }

public enum TransferVerb { Copy, Move }
