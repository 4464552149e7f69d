using CommunityToolkit.Mvvm.ComponentModel;
using Entity.Agent.V1;

namespace Ixdalor.Services;

/// <summary>
/// The helper's settings as last reported: by the event stream, by a read at connect, or by the
/// answer to a settings change.
/// </summary>
public sealed partial class CurrentSettingsStore : ObservableObject
{
    [ObservableProperty]
    public partial CurrentSettings? Current { get; private set; }

    /// <summary>False until the first snapshot arrives, so the settings screen doesn't show defaults as the helper's values.</summary>
    [ObservableProperty]
    public partial bool HasLoaded { get; private set; }

    /// <summary>The whole snapshot is replaced; HasLoaded is set after it.</summary>
    public void Apply(CurrentSettings settings)
    {
        Current = settings;
        HasLoaded = true;
    }
}
