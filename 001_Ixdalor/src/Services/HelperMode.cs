namespace Ixdalor.Services;

/// <summary>
/// Whether the background helper runs under the app or on its own as a background service.
/// </summary>
public enum HelperMode
{
    AppManaged,

    Background,

    /// <summary>The settings screen's name for <see cref="AppManaged"/>.</summary>
    Connected = AppManaged,

    /// <summary>The support footer's name for <see cref="AppManaged"/>.</summary>
    Windows11Compatible = AppManaged,
}
