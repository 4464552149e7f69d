/*
 * Bundles one drop: the source paths, the destination, the verb and the dragged entries.
 */
using System.Collections.Generic;
using ProxyListing.V1;

namespace Ixdalor.Features.Transfers;

public sealed record TransferDropRequest(IReadOnlyList<string> Sources, string Destination, TransferVerb Verb, IReadOnlyList<ProxyDraggedEntry> Dragged);
