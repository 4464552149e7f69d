using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Auth;

[Collection("LocalApi")]
public class TermsTests(LocalApi api)
{
    private static string Terms(string acceptedAt) =>
        """{"data":{"me":{"__typename":"User","id":"5b2f3c9e-0000-4000-8000-000000000001","termsOfUseAcceptedAt":ACCEPTED}}}""".Replace("ACCEPTED", acceptedAt);

    [Fact]
    public async Task The_terms_check_asks_the_api_and_reads_a_missing_acceptance_as_required()
    {
        var user = new UserManager(new AuthManager(new HelperClient(FakeHelper.NewPipeName())));
        api.Answer = _ => Terms("null");

        await user.CheckTermsAsync();

        Assert.Equal(TermsAcceptance.Required, user.Terms);
        Assert.Equal(("/api/graphql", "TermsAcceptance"), (api.Last.Path, api.Last.OperationName));
    }

    [Fact]
    public async Task A_failed_check_is_not_pinned_and_a_later_call_asks_again()
    {
        var user = new UserManager(new AuthManager(new HelperClient(FakeHelper.NewPipeName())));
        api.Answer = _ => """{"errors":[{"message":"unavailable"}],"data":null}""";

        await user.CheckTermsAsync();
        Assert.Equal(TermsAcceptance.CheckFailed, user.Terms);

        api.Answer = _ => Terms("\"2026-01-05T10:00:00\"");
        await user.CheckTermsAsync();

        Assert.Equal(TermsAcceptance.Accepted, user.Terms);
    }
}
