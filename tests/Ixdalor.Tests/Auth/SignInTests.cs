using Entity.Agent.V1;
using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Auth;

[Collection("LocalApi")]
public class SignInTests(LocalApi api)
{
    private const string TermsAnswer =
        """{"data":{"me":{"__typename":"User","id":"5b2f3c9e-0000-4000-8000-000000000001","termsOfUseAcceptedAt":null}}}""";

    [Fact]
    public async Task The_helpers_sign_in_makes_the_next_GraphQL_request_carry_its_token_and_sign_out_drops_it()
    {
        var auth = new AuthManager(new HelperClient(FakeHelper.NewPipeName()));
        api.Answer = _ => TermsAnswer;

        auth.Apply(new AuthStateEvent
        {
            State = AuthStateEvent.Types.State.Authorized, Token = "token-1", EmailVerified = true, SessionId = "session-1",
        });
        await IxdalorGraphQL.Client.TermsAcceptance.ExecuteAsync();

        Assert.Equal(AuthState.Authorized, auth.State);
        Assert.Equal(("/api/graphql", "TermsAcceptance", "Bearer token-1", "session-1"),
            (api.Last.Path, api.Last.OperationName, api.Last.Authorization, api.Last.SessionId));

        auth.Apply(new AuthStateEvent { State = AuthStateEvent.Types.State.Unauthorized });
        await IxdalorGraphQL.Client.TermsAcceptance.ExecuteAsync();

        Assert.Equal((AuthState.Unauthorized, null, null), (auth.State, api.Last.Authorization, api.Last.SessionId));
    }
}
