namespace Ixdalor.Core.Models;

/// <summary>
/// Default pairs Name with Ascending, which matches DefaultOrder for Name.
/// </summary>
public readonly record struct FolderSortDescriptor(SortField Field, SortOrder Order)
{
	public static FolderSortDescriptor Default => new(SortField.Name, SortOrder.Ascending);

	// Each field's natural direction: dates and sizes descend, everything else ascends.
	public static SortOrder DefaultOrder(SortField field) => field switch
	{
		SortField.DateModified => SortOrder.Descending,
		SortField.Size => SortOrder.Descending,
		_ => SortOrder.Ascending,
	};
}
