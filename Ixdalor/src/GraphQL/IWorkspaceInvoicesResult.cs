using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IWorkspaceInvoicesResult
    {
        IWorkspaceInvoices_Workspace Workspace { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IWorkspaceInvoices_Workspace
    {
        global::System.Guid Id { get; }

        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IWorkspaceInvoices_Workspace_Invoices> Invoices { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IWorkspaceInvoices_Workspace_Invoices
    {
        string Id { get; }

        global::Ixdalor.GraphQL.InvoiceStatus Status { get; }

        int Total { get; }

        int AmountDue { get; }

        int AmountPaid { get; }

        global::System.DateTimeOffset? PaymentDate { get; }

        string PaymentMethodLast4 { get; }

        string PdfDownloadUrl { get; }

        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IWorkspaceInvoices_Workspace_Invoices_LineItems> LineItems { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IWorkspaceInvoices_Workspace_Invoices_LineItems
    {
        string Id { get; }

        string Description { get; }

        int Quantity { get; }

        int Amount { get; }

        string Currency { get; }
    }
}
