namespace Ixdalor.Features.Sidebar;

// One shared root as a remote device reports it — the name the owner chose for it, the path
// it lives at there, and who owns it. RemoteFolders model: these are a remote device's
// shared roots, not the local machine's drives.
public sealed record RemoteFolder(string DisplayName, string Path, System.Guid AgentId);
