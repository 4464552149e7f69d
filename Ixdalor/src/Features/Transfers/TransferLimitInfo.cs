/*
 * Pairs a job's size with a quota and the limit kind, which defaults to Plan.
 */
using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.Transfers;

public sealed record TransferLimitInfo(long JobSize, long Quota, TransferLimitKind Kind = TransferLimitKind.Plan);
