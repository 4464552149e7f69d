using Entity.Agent.V1;
using Google.Protobuf;

namespace Ixdalor.Features.FileBrowser;

/// <remarks>
/// One entry per proxy job.
/// </remarks>
public sealed record ProxyJob(
    string JobRoot,
    ProxyPresentationVfsResult Presentation,
    ByteString Encoded);
