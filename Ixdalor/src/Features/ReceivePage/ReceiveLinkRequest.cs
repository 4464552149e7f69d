using System;

namespace Ixdalor.Features.ReceivePage;

///<summary>A request to open a received link of the given kind and id.</summary>
public sealed record ReceiveLinkRequest(ReceivedLink.Kind LinkKind, Guid Id);
