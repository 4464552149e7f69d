namespace Ixdalor.Services;

/// <summary>The signed-in user's profile as shown app-wide.</summary>
public sealed record UserProfile(string Id, string Name, string Email, string? ProfilePictureUrl);
