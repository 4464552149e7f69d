namespace Ixdalor.Core.Models;

// One device's current connectivity, for display, keyed by the fabric NodeId.
public sealed record DeviceConnection(
	string NodeId,
	DeviceConnectionState State,
	DeviceConnectionHealth Health,
	string Label,
	string Explanation,
	bool RelayOnlyConfigured)
{
	// The other end of a transfer this agent takes part in. Null when the local agent is unknown,
	// is on neither end, or is on both.
	public static Guid? TransferPeer(Guid? localAgentId, Guid? sourceAgentId, Guid? destinationAgentId)
	{
		// An empty id counts as unknown, so two unset agent ids never match each other.
		if (localAgentId is not Guid localId || localId == Guid.Empty)
		{
			return null;
		}

		// Comparing a nullable with a Guid is false when the nullable is null, so a missing source
		// never matches.
		if (sourceAgentId == localId && destinationAgentId is Guid destination && destination != localId)
		{
			return destination;
		}

		if (destinationAgentId == localId && sourceAgentId is Guid source && source != localId)
		{
			return source;
		}

		return null;
	}

	public bool IsRelayed => State == DeviceConnectionState.Relay;
}
