using System.Net;
using System.Text;
using System.Text.Json.Nodes;

namespace Ixdalor.Tests.Links;

/// <summary>
/// Answers the link pages' raw GraphQL requests in place of the API: each answer is chosen by the
/// operation's name, and every request's variables are kept for the test to read.
/// </summary>
internal sealed class LinkGraphQLAnswers : HttpMessageHandler
{
    private readonly Dictionary<string, string> _answers;

    public LinkGraphQLAnswers(Dictionary<string, string> answers) => _answers = answers;

    public List<(string Operation, string Path, JsonNode Variables)> Requests { get; } = new();

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
    {
        var body = JsonNode.Parse(await request.Content!.ReadAsStringAsync(ct))!;
        var query = body["query"]!.GetValue<string>();
        var operation = _answers.Keys.First(name => query.Contains(" " + name + "(") || query.Contains(" " + name + " "));
        Requests.Add((operation, request.RequestUri!.AbsolutePath, body["variables"]!));
        return new HttpResponseMessage(HttpStatusCode.OK)
        {
            Content = new StringContent("{\"data\":" + _answers[operation] + "}", Encoding.UTF8, "application/json"),
        };
    }
}
