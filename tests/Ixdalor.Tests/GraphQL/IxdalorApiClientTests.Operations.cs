using System.Text.Json;
using Ixdalor.GraphQL;
using Microsoft.Extensions.DependencyInjection;

namespace Ixdalor.Tests.GraphQL;

public partial class IxdalorApiClientTests
{
    [Fact]
    public void Every_operation_of_the_api_resolves_from_the_service_collection()
    {
        var services = Client((_, _) => "{}");
        var api = services.GetRequiredService<IIxdalorApi>();

        var operations = typeof(IIxdalorApi).GetProperties();
        Assert.Equal(82, operations.Length);
        foreach (var operation in operations)
        {
            Assert.IsAssignableFrom(operation.PropertyType, services.GetRequiredService(operation.PropertyType));
            Assert.NotNull(operation.GetValue(api));
        }
    }

    [Fact]
    public async Task WorkspaceLicenses_sends_its_written_document_and_reads_the_typed_pools_back()
    {
        var workspaceId = Guid.NewGuid();
        var ownerId = Guid.NewGuid();
        JsonElement sent = default;
        var api = Client((_, body) =>
        {
            sent = JsonDocument.Parse(body).RootElement.Clone();
            return $$"""
                { "data": { "workspace": { "__typename": "Workspace", "id": "{{workspaceId}}", "ownerId": "{{ownerId}}",
                    "workspaceUsers": [ { "__typename": "WorkspaceUser", "id": "{{Guid.NewGuid()}}", "role": "MEMBER", "unsubscribedAt": null,
                        "publicUser": { "__typename": "PublicUser", "id": "{{ownerId}}", "displayName": "Ada", "primaryEmail": "ada@example.com", "profilePictureUrl": null },
                        "price": null } ],
                    "pendingInvites": [],
                    "licensePools": [ { "__typename": "LicensePool", "quantity": 5, "assigned": 3, "invited": 1, "unassigned": 1, "cap": null,
                        "price": { "__typename": "Price", "id": "price_1", "currency": "usd", "amount": { "__typename": "Money", "amountCents": 1500 },
                            "recurring": { "__typename": "PriceRecurring", "interval": "MONTH", "intervalCount": 1 },
                            "product": { "__typename": "Product", "id": "prod_1", "name": "Pro", "metadata": { "__typename": "ProductMetadata", "productType": "DISPLAY" } } } } ],
                    "billing": { "__typename": "WorkspaceBilling", "licenseRoom": 1, "licenseShortfall": null, "releasableAboveMinimum": 0 } } } }
                """;
        }).GetRequiredService<IIxdalorApi>().WorkspaceLicenses;

        var result = await api.ExecuteAsync(workspaceId);

        Assert.Equal("WorkspaceLicenses", sent.GetProperty("operationName").GetString());
        Assert.StartsWith("query WorkspaceLicenses($workspaceId: UUID!)", sent.GetProperty("query").GetString());
        Assert.Equal(workspaceId.ToString("D"), sent.GetProperty("variables").GetProperty("workspaceId").GetString());
        Assert.Empty(result.Errors);
        var workspace = result.Data!.Workspace;
        Assert.Equal(ownerId, workspace.OwnerId);
        Assert.Equal(WorkspaceUserRole.Member, Assert.Single(workspace.WorkspaceUsers).Role);
        Assert.Empty(workspace.PendingInvites);
        var pool = Assert.Single(workspace.LicensePools);
        Assert.Equal(5, pool.Quantity);
        Assert.Equal(1, workspace.Billing.LicenseRoom);
    }
}
