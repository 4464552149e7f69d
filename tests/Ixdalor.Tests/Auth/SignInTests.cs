using Entity.Agent.V1;
using Grpc.Core;
using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Auth;

[Collection("LocalApi")]
public class SignInTests(LocalApi api)
{
    /// <summary>A helper whose event stream opens with the user signed in.</summary>
    private sealed class SignedInHelper : AgentSocketService.AgentSocketServiceBase
    {
        public override Task<HealthResponse> Health(HealthRequest request, ServerCallContext context) =>
            Task.FromResult(new HealthResponse { AgentId = "agent-1" });

        public override Task<GetCurrentSettingsResponse> GetCurrentSettings(GetCurrentSettingsRequest request, ServerCallContext context) =>
            Task.FromResult(new GetCurrentSettingsResponse { CurrentSettings = new CurrentSettings() });

        public override async Task ServiceEvents(ServiceEventsRequest request, IServerStreamWriter<ServiceEventsResponse> responseStream, ServerCallContext context)
        {
            await responseStream.WriteAsync(new ServiceEventsResponse
            {
                AuthState = new AuthStateEvent
                {
                    State = AuthStateEvent.Types.State.Authorized, Token = "token-1", EmailVerified = true, SessionId = "session-1",
                },
            });
            await Task.Delay(Timeout.Infinite, context.CancellationToken);
        }
    }

    /// <summary>A helper that holds its current-user answer until the test lets it go.</summary>
    private sealed class SlowUserHelper : AgentSocketService.AgentSocketServiceBase
    {
        public TaskCompletionSource Release { get; } = new();

        public override async Task<CurrentUserResponse> CurrentUser(CurrentUserRequest request, ServerCallContext context)
        {
            await Release.Task;
            return new CurrentUserResponse { Id = "user-1", Name = "Ada", Email = "ada@example.com" };
        }
    }

    [Fact]
    public async Task A_sign_out_while_the_current_user_loads_leaves_no_profile_behind()
    {
        var service = new SlowUserHelper();
        await using var fake = await FakeHelper.StartAsync(service);
        await using var client = new HelperClient(fake.PipeName);
        client.Connect();
        var auth = new AuthManager(client);
        var user = new UserManager(auth);

        var load = user.EnsureLoadedAsync(client);
        auth.Apply(new AuthStateEvent { State = AuthStateEvent.Types.State.Unauthorized });
        service.Release.SetResult();
        await load;

        Assert.Null(user.CurrentUser);
    }

    [Fact]
    public async Task The_helpers_sign_in_makes_the_next_GraphQL_request_carry_its_token_and_sign_out_drops_it_with_the_helper_gone()
    {
        var fake = await FakeHelper.StartAsync(new SignedInHelper());
        var helper = new HelperManager(fake.PipeName, true);
        var auth = new AuthManager(helper.Client);
        helper.AuthManager = auth;
        api.Answer = _ => """{"data":{"me":{"__typename":"User","id":"5b2f3c9e-0000-4000-8000-000000000001","termsOfUseAcceptedAt":null}}}""";

        await helper.BootstrapAsync();
        await Eventually.True(() => auth.State == AuthState.Authorized, 20_000);
        await IxdalorGraphQL.Client.TermsAcceptance.ExecuteAsync();

        Assert.Equal(("Bearer token-1", "session-1"), (api.Last.Authorization, api.Last.SessionId));

        await fake.DisposeAsync();
        await Assert.ThrowsAnyAsync<Exception>(auth.LogoutAsync);
        await IxdalorGraphQL.Client.TermsAcceptance.ExecuteAsync();

        Assert.Equal((AuthState.Unauthorized, null, null, null), (auth.State, auth.Token, api.Last.Authorization, api.Last.SessionId));
        await helper.ShutdownAsync();
    }
}
