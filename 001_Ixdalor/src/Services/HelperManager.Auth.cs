using Entity.Agent.V1;

namespace Ixdalor.Services;

public sealed partial class HelperManager
{
    /// <summary>The sign-in manager that follows the helper's auth state (set once at start).</summary>
    public AuthManager? AuthManager { get; set; }

    partial void OnAuthState(AuthStateEvent state) => AuthManager?.Apply(state);
}
