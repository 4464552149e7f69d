// Stands in for the StrawberryShake client runtime (entity store contracts), which NuGet does not
// serve here. The generated client runs store-less: these are only named, and nothing calls into them.

namespace StrawberryShake;

/// <summary>Identifies a normalised entity; store-less results list none.</summary>
public readonly struct EntityId
{
}

/// <summary>The entity store; absent in store-less mode.</summary>
public interface IEntityStore
{
}

/// <summary>A snapshot of the entity store; store-less factories ignore it.</summary>
public interface IEntityStoreSnapshot
{
}

/// <summary>Turns entity ids into JSON; absent in store-less mode.</summary>
public interface IEntityIdSerializer
{
}

/// <summary>Keeps the results of watched operations; absent in store-less mode.</summary>
public interface IOperationStore
{
}

/// <summary>
/// The client's access to its stores and factories; the generated store-less accessor throws on
/// every member, and nothing calls them.
/// </summary>
public interface IStoreAccessor
{
}
