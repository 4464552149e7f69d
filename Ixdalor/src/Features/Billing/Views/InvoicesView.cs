/*
 * Builds the invoice table as a card: a heading row, then a divider and a row for each invoice,
 * capped at VisibleLimit rows unless showsAll is set, followed by a link naming how many older
 * invoices are hidden. The heading and every row share the Columns widths, so their cells line up.
 * The view never changes itself. Clicks only call onShowAll, or onOpenPdf with that invoice's PDF
 * address, and showing the rest is up to the caller rebuilding with showsAll true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Features.Billing.Core;

namespace Ixdalor.Features.Billing.Views;

/// <summary>
/// Invoice table: six rows by default with an explicit "show more" link, never a
/// scroll region nested inside the page.
/// </summary>
internal static class InvoicesView
{
    private const int VisibleLimit = 6;

    public static UIElement Build(
        IReadOnlyList<BillingInvoice> invoices,
        bool showsAll,
        Action onShowAll,
        Action<Uri> onOpenPdf)
    {
        var panel = new StackPanel();
        panel.Children.Add(Headings());
        // With no invoices the heading row is still shown, followed by a padded note instead of
        // rows and no link.
        if (invoices.Count == 0)
        {
            var empty = BillingUi.Text(
                "No invoices yet. The first one arrives when this workspace is first charged.",
                "IxdalorBodyMd", "IxdalorTextSecondaryBrush", true);
            empty.Margin = new Thickness(16);
            panel.Children.Add(empty);
            return BillingUi.Card(panel);
        }

        var shown = showsAll ? invoices : invoices.Take(VisibleLimit);
        foreach (var invoice in shown)
        {
            panel.Children.Add(BillingUi.Divider());
            panel.Children.Add(Row(invoice, onOpenPdf));
        }

        // For example, 10 invoices with showsAll false give 6 rows and a link reading "4 older
        // invoices". With 6 or fewer invoices, or with showsAll true, no link is added.
        if (!showsAll && invoices.Count > VisibleLimit)
        {
            panel.Children.Add(BillingUi.Divider());
            var more = BillingUi.LinkButton(
                $"{invoices.Count - VisibleLimit} older invoices", onShowAll, "IxdalorBlue300Brush");
            more.Margin = new Thickness(12, 0, 12, 0);
            more.Height = 44;
            more.VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Center;
            panel.Children.Add(more);
        }
        return BillingUi.Card(panel);
    }

    private static UIElement Headings()
    {
        // Built from the same Columns array as each row, so the headings sit over their cells.
        var grid = BillingUi.WithColumns(
            new Grid { Padding = new Thickness(16, 0, 16, 0), Height = 32 },
            Columns);
        AddCell(grid, 0, BillingUi.Caps("DATE", "IxdalorTextSecondaryBrush"));
        AddCell(grid, 1, BillingUi.Caps("DESCRIPTION", "IxdalorTextSecondaryBrush"));
        AddCell(grid, 2, BillingUi.Caps("PAYMENT METHOD", "IxdalorTextSecondaryBrush"));
        AddCell(grid, 3, BillingUi.Caps("RECEIPT", "IxdalorTextSecondaryBrush"));
        var total = BillingUi.Caps("TOTAL", "IxdalorTextSecondaryBrush");
        total.HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Right;
        AddCell(grid, 4, total);
        return new Border
        {
            Background = BillingUi.Brush("IxdalorBlueGray900Brush"),
            CornerRadius = new CornerRadius(12, 12, 0, 0),
            Child = grid
        };
    }

    private static UIElement Row(BillingInvoice invoice, Action<Uri> onOpenPdf)
    {
        var grid = BillingUi.WithColumns(
            new Grid { Padding = new Thickness(16, 0, 16, 0), Height = 48 },
            Columns);

        // Invoices without PaidAt show a dash. Unpaid ones get the brighter neutral brush here and
        // in the summary.
        AddCell(grid, 0, BillingUi.Text(
            invoice.PaidAt is { } paid ? BillingFormatting.ShortDate(paid) : "—",
            "IxdalorBodyMd",
            invoice.IsUnpaid ? "IxdalorNeutral0Brush" : "IxdalorTextSecondaryBrush"));

        // The summary takes the star column, and the Unpaid chip, when present, takes the auto
        // column right after it.
        var description = BillingUi.WithColumns(new Grid { ColumnSpacing = 8, HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Left },
            BillingUi.Star, BillingUi.Auto);
        description.Children.Add(BillingUi.Text(
            invoice.Summary,
            "IxdalorBodyMd",
            invoice.IsUnpaid ? "IxdalorNeutral0Brush" : "IxdalorTextPrimaryBrush"));
        if (invoice.IsUnpaid)
        {
            var chip = BillingUi.Chip("Unpaid", BillingTone.Error);
            Grid.SetColumn(chip, 1);
            description.Children.Add(chip);
        }
        AddCell(grid, 1, description);

        AddCell(grid, 2, BillingUi.Text(
            invoice.CardLast4 is { } last4 ? $"···· {last4}" : "—",
            "IxdalorBodyMd", "IxdalorTextSecondaryBrush"));

        // Without a PdfUrl the receipt column is left empty; the lambda captures this row's own
        // address.
        if (invoice.PdfUrl is { } pdfUrl)
        {
            var pdf = BillingUi.LinkButton("PDF", () => onOpenPdf(pdfUrl), "IxdalorBlue300Brush");
            pdf.VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Center;
            pdf.Margin = new Thickness(-4, 0, 0, 0);
            AddCell(grid, 3, pdf);
        }

        var total = BillingUi.Text(
            BillingFormatting.Amount(invoice.TotalCents, invoice.Currency),
            "IxdalorBodyMdBold", "IxdalorNeutral0Brush");
        total.HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Right;
        AddCell(grid, 4, total);

        return new Border
        {
            Background = invoice.IsUnpaid ? UnpaidFill() : BillingUi.Transparent(),
            Child = grid
        };
    }

    private static void AddCell(Grid row, int column, FrameworkElement cell)
    {
        cell.VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Center;
        Grid.SetColumn(cell, column);
        row.Children.Add(cell);
    }

    /// <summary>
    /// Copies the color into a new brush, so setting Opacity leaves the shared resource brush
    /// untouched. The cast throws if that resource is not a SolidColorBrush.
    /// </summary>
    private static Brush UnpaidFill()
    {
        var fill = new SolidColorBrush(((SolidColorBrush)BillingUi.Brush("IxdalorStatusErrorBackgroundBrush")).Color);
        fill.Opacity = 0.5;
        return fill;
    }

    /// <summary>
    /// Widths for date, description (which fills the rest), payment method, receipt and total. The
    /// array is initialized before its first use even though it is declared last.
    /// </summary>
    private static readonly GridLength[] Columns = [new GridLength(90), BillingUi.Star, new GridLength(140), new GridLength(70), new GridLength(80)];
}
