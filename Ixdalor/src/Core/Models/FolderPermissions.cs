namespace Ixdalor.Core.Models;

// What the caller may do with a folder's contents.
public readonly record struct FolderPermissions(bool CanDownload, bool CanEdit, bool CanManageInvites)
{
	/// <summary>
	/// Grants every right.
	/// </summary>
	public static FolderPermissions Full { get; } = new(true, true, true);

	// Edit allows full drag; download alone allows dragging only within the application.
	public DragPermission Drag =>
		CanEdit ? DragPermission.Full :
		CanDownload ? DragPermission.InternalOnly :
		DragPermission.None;
}
