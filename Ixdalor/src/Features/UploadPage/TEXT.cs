namespace Ixdalor.Features.UploadPage;

/// The words an upload link's content page shows. The page is plain markup with no binding host,
/// so these are read once, as the page is built.
public static class TEXT
{
    public static string BackToApp => "Back to app";

    public static string LoadingLink => "Loading link…";

    public static string UploadFilesPrompt => "Upload files";

    /// <summary>
    /// The name is inserted as given, with no quoting or trimming.
    /// </summary>
    public static string UploadingTo(string name) => "Uploading to " + name;

    /// <summary>
    /// Only exactly one is singular, so zero and negative counts take the plural form.
    /// </summary>
    public static string ItemsCount(int count) =>
        count == 1 ? "1 item" : $"{count} items";

    public static string FilesCount(int count) =>
        count == 1 ? "1 file" : $"{count} files";

    public static string DragDropPrompt => "Drag files or folders here, or ";

    public static string ClickToBrowse => "click to browse";

    public static string RemoveItem => "Remove";

    public static string UploadFiles => "Upload Files";

    public static string Cancel => "Cancel";

    public static string UploadMore => "Upload more";

    public static string TryAgain => "Try Again";

    public static string Waiting => "Waiting";

    public static string RowUploading => "uploading";

    public static string RowDone => "done";

    public static string RunsInBackground => "Runs in the background";

    public static string CalculatingDetails => "Calculating Details...";

    public static string Uploading => "Uploading…";

    public static string InterruptUpload => "Interrupt upload?";

    public static string LeaveMessage => "Leaving this page will interrupt your upload.";

    public static string Leave => "Leave";

    public static string Stay => "Stay";

    /// The count the receipt reports, and where the items now are: on the named agent, or simply
    /// delivered when no agent is named.
    public static string Receipt(int count, string agent)
    {
        // Only a count of exactly one takes the singular; zero reads "0 items are".
        string items = count == 1
            ? "1 item is"
            : $"{count} items are";
        // An empty agent name means there is no agent, so the receipt says the items were
        // delivered.
        return agent.Length != 0 ? items + " on " + agent : items + " delivered";
    }
}
