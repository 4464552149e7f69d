using System.Net;
using System.Text;
using System.Text.Json;
using Ixdalor.GraphQL;
using Microsoft.Extensions.DependencyInjection;

namespace Ixdalor.Tests.GraphQL;

public partial class IxdalorApiClientTests
{
    private static readonly Uri Endpoint = new("http://127.0.0.1/graphql");

    /// <summary>
    /// The client as the app registers it: AddIxdalorApi plus the named HttpClient "IxdalorApi",
    /// whose handler stands in for the server.
    /// </summary>
    private static IServiceProvider Client(Func<HttpRequestMessage, string, string> server)
    {
        var services = new ServiceCollection();
        services.AddIxdalorApi();
        services.AddHttpClient("IxdalorApi", c => c.BaseAddress = Endpoint)
            .ConfigurePrimaryHttpMessageHandler(() => new Server(server));
        return services.BuildServiceProvider();
    }

    [Fact]
    public async Task AgentNav_posts_query_name_and_variables_and_reads_the_typed_agent_back()
    {
        var agentId = Guid.NewGuid();
        JsonElement sent = default;
        var api = Client((request, body) =>
        {
            Assert.Equal(HttpMethod.Post, request.Method);
            Assert.Equal(Endpoint, request.RequestUri);
            sent = JsonDocument.Parse(body).RootElement.Clone();
            return """
                {"data":{"agent":{"__typename":"StorageProvider","id":"AGENT_ID","displayName":"Studio","online":true,
                  "folderEntries":[{"__typename":"FolderEntryResult","id":"e1","status":"AGENT_OFFLINE","displayName":"Media","path":"/Media"}]}}}
                """.Replace("AGENT_ID", agentId.ToString());
        }).GetRequiredService<IAgentNavQuery>();

        var result = await api.ExecuteAsync(agentId);

        Assert.Equal("AgentNav", sent.GetProperty("operationName").GetString());
        Assert.StartsWith("query AgentNav($agentId: UUID!)", sent.GetProperty("query").GetString());
        Assert.Equal(agentId.ToString("D"), sent.GetProperty("variables").GetProperty("agentId").GetString());
        Assert.Empty(result.Errors);
        Assert.Equal(agentId, result.Data!.Agent.Id);
        Assert.True(result.Data.Agent.Online);
        var entry = Assert.Single(result.Data.Agent.FolderEntries);
        Assert.Equal(FolderEntryStatus.AgentOffline, entry.Status);
        Assert.Equal("/Media", entry.Path);
    }

    [Fact]
    public async Task A_GraphQL_errors_answer_reaches_the_result_errors_with_its_code()
    {
        var api = Client((_, _) =>
            """{"data":null,"errors":[{"message":"Agent not found","extensions":{"code":"NOT_FOUND"}}]}""")
            .GetRequiredService<IAgentNavQuery>();

        var result = await api.ExecuteAsync(Guid.NewGuid());

        Assert.Null(result.Data);
        var error = Assert.Single(result.Errors);
        Assert.Equal("Agent not found", error.Message);
        Assert.Equal("NOT_FOUND", error.Code);
        Assert.Null(error.Exception);
    }

    private sealed class Server(Func<HttpRequestMessage, string, string> answer)
        : HttpMessageHandler
    {
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
        {
            Assert.Equal("application/json", request.Content!.Headers.ContentType!.MediaType);
            var reply = answer(request, await request.Content.ReadAsStringAsync(ct));
            return new HttpResponseMessage(HttpStatusCode.OK)
            {
                Content = new StringContent(reply, Encoding.UTF8, "application/json")
            };
        }
    }
}
