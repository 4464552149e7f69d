/*
 * Holds a card-setup page address, its session id and an optional expiry.
 */
using System;

namespace Ixdalor.Features.Billing.Core;

public sealed record CardSetupSession(
  Uri Url,
  string SessionId,
  DateTimeOffset? ExpiresAt
);
