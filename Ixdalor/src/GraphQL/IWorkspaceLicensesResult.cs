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
    public interface IWorkspaceLicensesResult
    {
        IWorkspaceLicenses_Workspace Workspace { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IWorkspaceLicenses_Workspace
    {
        global::System.Guid Id { get; }

        global::System.Guid OwnerId { get; }

        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_WorkspaceUsers> WorkspaceUsers { get; }

        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_PendingInvites> PendingInvites { get; }

        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_LicensePools> LicensePools { get; }

        global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_Billing Billing { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IWorkspaceLicenses_Workspace_Billing
    {
        int? LicenseRoom { get; }

        int? LicenseShortfall { get; }

        int? ReleasableAboveMinimum { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IWorkspaceLicenses_Workspace_LicensePools_Price_Amount
    {
        int AmountCents { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IWorkspaceLicenses_Workspace_LicensePools_Price_Product
    {
        string Id { get; }

        string Name { get; }

        global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata Metadata { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IWorkspaceLicenses_Workspace_LicensePools_Price_Recurring
    {
        global::Ixdalor.GraphQL.RecurringInterval Interval { get; }

        int IntervalCount { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IWorkspaceLicenses_Workspace_PendingInvites
    {
        global::System.Guid Id { get; }

        string Email { get; }

        global::Ixdalor.GraphQL.WorkspaceUserRole Role { get; }

        string PriceId { get; }

        global::System.DateTimeOffset CreatedAt { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IWorkspaceLicenses_Workspace_WorkspaceUsers_Price_Amount
    {
        int AmountCents { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IWorkspaceLicenses_Workspace_WorkspaceUsers_Price_Product
    {
        string Id { get; }

        string Name { get; }

        global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata Metadata { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IWorkspaceLicenses_Workspace_WorkspaceUsers_Price_Product_Metadata
    {
        global::Ixdalor.GraphQL.ProductType ProductType { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IWorkspaceLicenses_Workspace_WorkspaceUsers_Price_Recurring
    {
        global::Ixdalor.GraphQL.RecurringInterval Interval { get; }

        int IntervalCount { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IWorkspaceLicenses_Workspace_WorkspaceUsers_PublicUser
    {
        global::System.Guid Id { get; }

        string DisplayName { get; }

        string PrimaryEmail { get; }

        string ProfilePictureUrl { get; }
    }
}
