/*
 * Pairs a status label's text with the tone used to show it.
 */
namespace Ixdalor.Features.Billing.Core;

public sealed record BillingStatusPill(string Text, BillingTone Tone);
