/*
 * Holds one billing invoice and orders invoice lists: unpaid first, then those lacking a payment
 * time, then by latest payment.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalor.Features.Billing.Core;

public sealed record BillingInvoice(
    string Id,
    InvoiceState Status,
    DateTimeOffset? PaidAt,
    long TotalCents,
    string Currency,
    string CardLast4,
    Uri PdfUrl,
    string Summary)
{
    /// <summary>
    /// Open and Uncollectible both count as unpaid.
    /// </summary>
    public bool IsUnpaid => Status is InvoiceState.Open or InvoiceState.Uncollectible;

    public static IReadOnlyList<BillingInvoice> Ordered(IEnumerable<BillingInvoice> invoices)
    {
        // Descending sort on a bool puts true before false, so each key lifts its matching
        // invoices ahead.
        return invoices.OrderByDescending(invoice => invoice.IsUnpaid)
            .ThenByDescending(invoice => !invoice.PaidAt.HasValue)
            .ThenByDescending(invoice => invoice.PaidAt)
            .ToList();
    }
}
