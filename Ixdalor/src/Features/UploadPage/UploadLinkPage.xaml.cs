/*
 * This is the code-behind for a page that sends files to an upload link. It waits for a background
 * helper to become ready, then builds a view model for the link and redraws the card whenever that
 * view model's properties change. Initialize must be called first: it subscribes to helper changes
 * and renders at once. The first time the helper reports Ready, the view model is created, hooked
 * up and asked to load the link. After that, each property change is routed to the Render method
 * for the regions it affects. Clicks, taps, picks and drops are forwarded to the view model, and
 * Detach unsubscribes and cancels any running upload.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Ixdalor.Core.Logging;
using Ixdalor.Features.Billing.Core;
using Ixdalor.Services;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.System;
using WinRT.Interop;

namespace Ixdalor.Features.UploadPage;

/// <summary>
/// The page for sending files to an upload link — code-behind.
/// </summary>
public sealed partial class UploadLinkPage : UserControl
{
    /// <summary>
    /// Category string passed to IxdalorLog for warnings raised by this page.
    /// </summary>
    private const string LogCategory = "UploadLinkPage";

    /// <summary>Card width when no sender is shown.</summary>
    private const double CardWidth = 400.0;

    /// <summary>The card widens when it shows a sender, so the name reads in a line.</summary>
    private const double CardWidthWithSender = 560.0;

    /// <summary>
    /// Set by Initialize. Until then it is null, and RenderHelperPhase returns without drawing
    /// anything.
    /// </summary>
    private AppServices? _services;
    /// <summary>
    /// Read only when the view model is first built, so a link id set later does not reach an
    /// existing view model.
    /// </summary>
    private Guid _linkId;
    /// <summary>
    /// Window handle from Initialize, passed to InitializeWithWindow so the file picker has an
    /// owner window in a desktop app.
    /// </summary>
    private nint _hwnd;
    /// <summary>
    /// Created lazily in RenderHelperPhase. Most handlers and renderers do nothing while it is
    /// null, for example before the helper is ready.
    /// </summary>
    private UploadLinkPageViewModel? _viewModel;
    /// <summary>
    /// Set by Detach so that a helper event arriving afterwards neither renders nor creates a view
    /// model.
    /// </summary>
    private bool _detached;

    public UploadLinkPage()
    {
        // The named buttons exist only after InitializeComponent, so the styling calls must come
        // after it.
        InitializeComponent();
        // Start and retry get the prominent blue fill, while cancel and upload-more get the muted
        // fill.
        StyleActionButton(StartUploadButton, prominent: true);
        StyleActionButton(RetryUploadButton, prominent: true);
        StyleActionButton(CancelButton, prominent: false);
        StyleActionButton(UploadMoreButton, prominent: false);
        StyleBrowseLink();
    }

    /// <summary>The "click to browse" link stays a text link — no pointer or pressed background.</summary>
    private void StyleBrowseLink()
    {
        // Overrides placed in the link's own Resources apply to this control only. Pointer-over
        // and pressed reuse the normal foreground on a transparent background.
        var foreground = Brush("IxdalorBlue300Brush");
        var noBackground = new SolidColorBrush(Colors.Transparent);
        BrowseLink.Resources["HyperlinkButtonForegroundPointerOver"] = foreground;
        BrowseLink.Resources["HyperlinkButtonForegroundPressed"] = foreground;
        BrowseLink.Resources["HyperlinkButtonBackgroundPointerOver"] = noBackground;
        BrowseLink.Resources["HyperlinkButtonBackgroundPressed"] = noBackground;
    }

    /// <summary>Raised when the user goes back to the app.</summary>
    public event Action? BackRequested;

    /// <summary>
    /// The returned task is discarded so the click handler returns while the confirmation dialog is
    /// awaited.
    /// </summary>
    private void OnBackToAppClick(object sender, RoutedEventArgs e) => _ = BackToAppAsync();

    private async Task BackToAppAsync()
    {
        // The dialog appears only while an upload is busy. Choosing Stay, or a dialog that fails
        // to show, returns without raising BackRequested.
        if (_viewModel?.IsBusy == true && !await ConfirmLeaveAsync())
        {
            return;
        }
        // Runs only when leaving actually goes ahead, and before listeners of BackRequested are
        // told.
        _viewModel?.RecordIfSignedOut();
        BackRequested?.Invoke();
    }

    /// <summary>Asks before stopping an upload that's in flight.</summary>
    private async Task<bool> ConfirmLeaveAsync()
    {
        // XamlRoot ties the dialog to this page's window. With Close as the default button,
        // pressing Enter keeps the upload running.
        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = TEXT.InterruptUpload,
            Content = TEXT.LeaveMessage,
            PrimaryButtonText = TEXT.Leave,
            CloseButtonText = TEXT.Stay,
            DefaultButton = ContentDialogButton.Close
        };

        // If showing the dialog throws, the error is logged and treated as Stay, so a running
        // upload is never interrupted by a dialog failure.
        try
        {
            return await dialog.ShowAsync() == ContentDialogResult.Primary;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Leave dialog failed to show: {ex.Message}", "ConfirmLeaveAsync");
            return false;
        }
    }

    /// <summary>
    /// Wires this page to the helper and the link it uploads to.
    /// </summary>
    public void Initialize(AppServices services, Guid linkId, nint hwnd)
    {
        // All three are stored before subscribing, because RenderHelperPhase reads them on the
        // very first render.
        _services = services;
        _linkId = linkId;
        _hwnd = hwnd;

        // Subscribing and then rendering immediately means a helper that is already Ready gets its
        // view model now rather than on its next change.
        services.Helper.PropertyChanged += OnHelperPropertyChanged;
        RenderHelperPhase();
    }

    /// <summary>
    /// Stops watching helper and page events and cancels any running upload.
    /// </summary>
    public void Detach()
    {
        // Set first, so any helper event that slips through during teardown hits the guard in
        // RenderHelperPhase.
        _detached = true;
        if (_services is { } services)
        {
            services.Helper.PropertyChanged -= OnHelperPropertyChanged;
        }

        if (_viewModel is { } page)
        {
            page.PropertyChanged -= OnViewModelPropertyChanged;
            // Only the upload is cancelled. The view model object stays referenced by the page.
            page.CancelUpload();
        }
    }

    private void OnHelperPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only these two helper properties affect what this page shows; all others are ignored.
        if (e.PropertyName is "Phase" or "StatusMessage")
        {
            RenderHelperPhase();
        }
    }

    private void RenderHelperPhase()
    {
        // Covers both cases where nothing should draw: before Initialize has supplied services,
        // and after Detach.
        if (_detached || _services is not { } services)
        {
            return;
        }

        // In any phase other than Ready, the helper's status message is shown over the page and no
        // view model is created yet.
        if (services.Helper.Phase != HelperPhase.Ready)
        {
            BootingText.Text = services.Helper.StatusMessage;
            BootingState.Visibility = Visibility.Visible;
            return;
        }

        BootingState.Visibility = Visibility.Collapsed;

        // Built once. Later Ready renders only redraw. The lambdas read auth state and the agent
        // id on each call, so they see current values; a LocalAgentId that does not parse as a
        // Guid yields null.
        if (_viewModel is null)
        {
            _viewModel = new UploadLinkPageViewModel(
                _linkId,
                new UploadLinkGraphQL(new Uri(AppEnvironment.ApiUrl), IxdalorHttp.Client),
                new HelperUploadLinkUploader(services.Helper.Client),
                () => services.Auth.State == AuthState.Authorized,
                () => Guid.TryParse(services.Helper.LocalAgentId, out var agentId) ? agentId : null,
                null,
                services.RecentLinks,
                () => services.Auth.State == AuthState.Unauthorized);
            _viewModel.PropertyChanged += OnViewModelPropertyChanged;
            // Adding or removing items redraws the file area and the counts even when no
            // view-model property fires.
            _viewModel.Items.CollectionChanged += (_, _) => RenderFiles();
            FileList.ItemsSource = _viewModel.Items;
            // Not awaited. Loading results come back as PropertyChanged events and are routed
            // through OnViewModelPropertyChanged.
            _viewModel.LoadAsync();
        }

        // Also runs on later Ready events, so the card is redrawn from the current view-model
        // state.
        RenderPhase();
    }

    /// <summary>
    /// Re-renders the regions affected by a view-model property change.
    /// </summary>
    private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Properties not named in any case cause no redraw here. They are picked up only when a
        // listed property, such as CurrentPhase, triggers RenderPhase.
        switch (e.PropertyName)
        {
            case nameof(UploadLinkPageViewModel.CurrentPhase)
              or nameof(UploadLinkPageViewModel.Reason)
              or nameof(UploadLinkPageViewModel.FailureMessage)
              or nameof(UploadLinkPageViewModel.CanRetry):
                RenderPhase();
                break;
            case nameof(UploadLinkPageViewModel.LinkName)
              or nameof(UploadLinkPageViewModel.CreatorName):
                RenderHeader();
                break;
            case nameof(UploadLinkPageViewModel.PasswordError):
                RenderPasswordError();
                break;
            case nameof(UploadLinkPageViewModel.OverallProgress)
              or nameof(UploadLinkPageViewModel.UploadStatusLine):
                RenderProgress();
                break;
            case nameof(UploadLinkPageViewModel.TotalSizeBytes):
                RenderFiles();
                break;
            case nameof(UploadLinkPageViewModel.CanStartUpload):
                // Only the button's enabled state is updated, without rerunning the whole file
                // render.
                StartUploadButton.IsEnabled = _viewModel?.CanStartUpload == true;
                break;
        }
    }

    private void RenderPhase()
    {
        if (_viewModel is not { } vm)
        {
            return;
        }

        // The four regions are mutually exclusive. The five uploader phases all share
        // UploaderState, and the contents inside it are switched by the Render methods called
        // below.
        LoadingState.Visibility = Collapse(vm.CurrentPhase == UploadLinkPageViewModel.Phase.LoadingLink);
        UnavailableState.Visibility = Collapse(vm.CurrentPhase == UploadLinkPageViewModel.Phase.Unavailable);
        PasswordState.Visibility = Collapse(vm.CurrentPhase == UploadLinkPageViewModel.Phase.PasswordRequired);
        UploaderState.Visibility = Collapse(vm.CurrentPhase is UploadLinkPageViewModel.Phase.Ready
            or UploadLinkPageViewModel.Phase.CreatingJob or UploadLinkPageViewModel.Phase.Uploading
            or UploadLinkPageViewModel.Phase.Done or UploadLinkPageViewModel.Phase.Failed);

        // The unavailable copy is recomputed only while in that phase, because it depends on
        // Reason.
        if (vm.CurrentPhase == UploadLinkPageViewModel.Phase.Unavailable)
        {
            RenderUnavailable(vm);
        }

        if (vm.CurrentPhase == UploadLinkPageViewModel.Phase.PasswordRequired)
        {
            // Falls back to an empty string so a missing link name does not leave an earlier name
            // visible.
            PasswordLinkName.Text = vm.LinkName ?? "";
        }

        // While busy the body gets more top padding and a larger gap between blocks.
        Body.Padding = vm.IsBusy ? new Microsoft.UI.Xaml.Thickness(16, 24, 16, 16) : new Microsoft.UI.Xaml.Thickness(16);
        // Uses a 20-unit gap while busy and 16 otherwise, matching the padding change above.
        UploaderState.Spacing = vm.IsBusy ? 20 : 16;

        // Every sub-region is redrawn on each phase change so that none keeps showing state from
        // the previous phase.
        RenderHeader();
        RenderFiles();
        RenderProgress();
        RenderReceipt(vm);
        RenderFooter(vm);
    }

    /// <summary>Maps the page's unavailable reason to its copy and action row.</summary>
    private void RenderUnavailable(UploadLinkPageViewModel vm)
    {
        // An AgentOffline link without a display name reads "The computer is offline". Any reason
        // not listed gets the generic title.
        UnavailableTitle.Text = vm.Reason switch
        {
            UploadLinkPageViewModel.UnavailableReason.Expired => "This link has expired",
            UploadLinkPageViewModel.UnavailableReason.Removed => "This link is no longer available",
            UploadLinkPageViewModel.UnavailableReason.AgentOffline => (vm.AgentDisplayName ?? "The computer") + " is offline",
            UploadLinkPageViewModel.UnavailableReason.PathNotFound => "The destination folder can't be found",
            UploadLinkPageViewModel.UnavailableReason.LoadFailed => "Couldn't load this link",
            _ => "This link isn't available right now",
        };

        // Only these three reasons offer to notify the owner. A failed load offers retry instead,
        // and the remaining reasons offer neither.
        var canNotifyOwner = vm.Reason is UploadLinkPageViewModel.UnavailableReason.Expired
            or UploadLinkPageViewModel.UnavailableReason.Removed
            or UploadLinkPageViewModel.UnavailableReason.AgentOffline;
        NotifyOwnerButton.Visibility = Collapse(canNotifyOwner);
        // Reset on every render, so the "sent" note that OnNotifyOwnerClick shows disappears
        // whenever this state is drawn again.
        NotifySentText.Visibility = Visibility.Collapsed;
        RetryLoadButton.Visibility = Collapse(vm.Reason == UploadLinkPageViewModel.UnavailableReason.LoadFailed);
    }

    private void RenderHeader()
    {
        var vm = _viewModel;
        // Falls back to the upload prompt when there is no view model yet or the link has no name.
        var linkName = vm?.LinkName ?? TEXT.UploadFilesPrompt;
        var sender = vm?.CreatorName;

        // With a creator, the card widens, shows initials, titles itself with the sender and moves
        // the link name to its own line. Without one, the link name becomes the title.
        if (sender is not null)
        {
            Card.Width = CardWidthWithSender;
            Avatar.Visibility = Visibility.Visible;
            AvatarInitials.Text = BillingFormatting.Initials(sender);
            HeaderTitle.Text = TEXT.UploadingTo(sender);
            HeaderLinkName.Text = linkName;
            HeaderLinkName.Visibility = Visibility.Visible;
        }
        else
        {
            Card.Width = CardWidth;
            Avatar.Visibility = Visibility.Collapsed;
            HeaderTitle.Text = linkName;
            HeaderLinkName.Visibility = Visibility.Collapsed;
        }

        // The header status shows only while busy. With no view model, the comparison is false and
        // it stays hidden.
        HeaderStatus.Visibility = Collapse(vm?.IsBusy == true);
    }

    /// <summary>
    /// Shows the drop zone and idle rows while files are being chosen, and progress rows
    /// otherwise, by swapping the list's item template.
    /// </summary>
    private void RenderFiles()
    {
        if (_viewModel is not { } vm)
        {
            return;
        }

        // Only Ready counts as idle. CreatingJob, Uploading, Done and Failed all use the progress
        // row template and hide the drop zone.
        var idle = vm.CurrentPhase == UploadLinkPageViewModel.Phase.Ready;
        DropZone.Visibility = Collapse(idle);
        // The list host is hidden when there are no files, whereas the count text below counts
        // Items.
        FileListHost.Visibility = Collapse(vm.Files.Count > 0);

        // The template is assigned only when it differs, so repeated renders within one phase
        // leave the existing rows untouched.
        var template = (DataTemplate)Resources[idle ? "IdleFileRow" : "ProgressFileRow"];
        if (FileList.ItemTemplate != template)
        {
            FileList.ItemTemplate = template;
        }

        ItemsCountText.Text = TEXT.ItemsCount(vm.Items.Count);
        TotalSizeText.Text = UploadByteCount.Size(vm.TotalSizeBytes);
        SummaryCheck.Visibility = Collapse(idle);
        StartUploadButton.IsEnabled = vm.CanStartUpload;
    }

    /// <summary>Updates the progress ring, its heading and the status line.</summary>
    private void RenderProgress()
    {
        if (_viewModel is not { } vm)
        {
            return;
        }

        var failed = vm.CurrentPhase == UploadLinkPageViewModel.Phase.Failed;
        // Visible while busy and also after a failure, so the ring and the failure message stay on
        // screen.
        ProgressState.Visibility = Collapse(vm.IsBusy || failed);

        // Yellow only reads on a failure — never while it's working.
        Ring.FillBrush = Brush(failed ? "IxdalorYellowMutedBrush" : "IxdalorBlue300Brush");
        // Animates from the ring's current value to the view model's overall progress rather than
        // jumping.
        Ring.AnimateTo(vm.OverallProgress);
        // CreatingJob shows the calculating text, and Failed shows the failure message or a fixed
        // fallback. Every other phase shows the uploading heading.
        ProgressHeading.Text = vm.CurrentPhase switch
        {
            UploadLinkPageViewModel.Phase.CreatingJob => TEXT.CalculatingDetails,
            UploadLinkPageViewModel.Phase.Failed => vm.FailureMessage ?? "Upload failed.",
            _ => TEXT.Uploading,
        };
        ProgressStatusLine.Text = vm.UploadStatusLine;
        // The status line is set in every phase but shown only during Uploading.
        ProgressStatusLine.Visibility = Collapse(vm.CurrentPhase == UploadLinkPageViewModel.Phase.Uploading);
    }

    private void RenderReceipt(UploadLinkPageViewModel vm)
    {
        var receipt = vm.CurrentReceipt;
        // The receipt region follows CurrentReceipt alone, whatever the phase.
        ReceiptState.Visibility = Collapse(receipt is not null);
        if (receipt is null)
        {
            return;
        }

        ReceiptTitle.Text = TEXT.Receipt(receipt.ItemCount, receipt.AgentName);
        ReceiptFolderName.Text = receipt.DestinationName ?? "";
        // The folder row is hidden when the destination name is null or empty.
        ReceiptFolder.Visibility = Collapse(!string.IsNullOrEmpty(receipt.DestinationName));
    }

    private void RenderFooter(UploadLinkPageViewModel vm)
    {
        StartUploadButton.Visibility = Collapse(vm.CurrentPhase == UploadLinkPageViewModel.Phase.Ready);
        CancelButton.Visibility = Collapse(vm.IsBusy);
        UploadMoreButton.Visibility = Collapse(vm.CurrentPhase == UploadLinkPageViewModel.Phase.Done);
        // Retry requires both a failed phase and the view model's CanRetry, so some failures offer
        // no retry button.
        RetryUploadButton.Visibility = Collapse(vm.CurrentPhase == UploadLinkPageViewModel.Phase.Failed && vm.CanRetry);
    }

    private void RenderPasswordError()
    {
        PasswordError.Text = _viewModel?.PasswordError ?? "";
        // The error text is shown only when non-empty, and the box is cleared back to an empty
        // string otherwise.
        PasswordError.Visibility = Collapse(!string.IsNullOrEmpty(_viewModel?.PasswordError));
    }

    /// <summary>
    /// Gives a button a solid fill and maps its pointer-over and pressed brushes onto the
    /// same fill, with separate brushes for the disabled state.
    /// </summary>
    private static void StyleActionButton(Button button, bool prominent)
    {
        var fill = Brush(prominent ? "IxdalorBlue500Brush" : "IxdalorBlueGray750Brush");
        var label = Brush(prominent ? "IxdalorNeutral0Brush" : "IxdalorBlueGray100Brush");

        button.Height = 48;
        button.CornerRadius = new Microsoft.UI.Xaml.CornerRadius(8);
        button.HorizontalAlignment = HorizontalAlignment.Stretch;
        button.HorizontalContentAlignment = HorizontalAlignment.Center;
        button.FontSize = 15;
        button.FontWeight = Microsoft.UI.Text.FontWeights.Medium;
        button.BorderThickness = new Microsoft.UI.Xaml.Thickness(0);
        button.Background = fill;
        button.Foreground = label;

        // Pointer-over and pressed reuse the normal fill and label, so hovering or pressing
        // changes no colors.
        button.Resources["ButtonBackgroundPointerOver"] = fill;
        button.Resources["ButtonBackgroundPressed"] = fill;
        button.Resources["ButtonForegroundPointerOver"] = label;
        button.Resources["ButtonForegroundPressed"] = label;
        // Disabled gets its own darker pair, which is how StartUploadButton looks while
        // CanStartUpload is false.
        button.Resources["ButtonBackgroundDisabled"] = Brush("IxdalorBlue900Brush");
        button.Resources["ButtonForegroundDisabled"] = Brush("IxdalorBlueGray400Brush");
    }

    /// <summary>
    /// Looks up an application-level resource. Each key passed in must exist there and hold a
    /// Brush, or the cast fails.
    /// </summary>
    private static Brush Brush(string key) => (Brush)Application.Current.Resources[key];

    /// <summary>Maps a flag to Visible or Collapsed.</summary>
    private static Visibility Collapse(bool visible) => visible ? Visibility.Visible : Visibility.Collapsed;

    private void OnSubmitPasswordClick(object sender, RoutedEventArgs e) => SubmitPassword();

    private void OnPasswordKeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Enter in the password box takes the same path as the submit button.
        if (e.Key == VirtualKey.Enter)
        {
            SubmitPassword();
        }
    }

    private void SubmitPassword()
    {
        if (_viewModel is not null)
        {
            // The box's current text is copied into the view model first, because submitting works
            // from PasswordInput.
            _viewModel.PasswordInput = PasswordInput.Password;
            // Not awaited. A wrong password comes back as PasswordError, and success comes back as
            // a phase change.
            _viewModel.SubmitPasswordAsync();
        }
    }

    private void OnNotifyOwnerClick(object sender, RoutedEventArgs e)
    {
        if (_viewModel is null)
        {
            return;
        }
        // The button is swapped for the "sent" note before the request runs. The request is not
        // awaited, and its outcome does not change these two elements.
        NotifyOwnerButton.Visibility = Visibility.Collapsed;
        NotifySentText.Visibility = Visibility.Visible;
        _viewModel.NotifyOwnerAsync();
    }

    /// <summary>
    /// Not awaited. Load results arrive through PropertyChanged, which redraws the phase.
    /// </summary>
    private void OnRetryLoadClick(object sender, RoutedEventArgs e) => _viewModel?.LoadAsync();

    private void OnChooseFilesClick(object sender, RoutedEventArgs e) => ChooseFilesAsync();

    /// <summary>
    /// Tapping the card opens the picker — except over the "click to browse" link, where the
    /// link's own tap runs first and marks the event handled.
    /// </summary>
    private void OnChooseFilesTapped(object sender, TappedRoutedEventArgs e) => ChooseFilesAsync();

    /// <summary>
    /// Marking the tap handled stops it from bubbling to the card, so the card's handler does not
    /// open a second picker.
    /// </summary>
    private void OnBrowseTapped(object sender, TappedRoutedEventArgs e) => e.Handled = true;

    private async Task ChooseFilesAsync()
    {
        if (_viewModel is { } vm)
        {
            // A finished or failed batch makes way for a new one.
            if (vm.CurrentPhase is UploadLinkPageViewModel.Phase.Done
                or UploadLinkPageViewModel.Phase.Failed)
            {
                // Runs before the picker opens, so it takes effect even if the user then cancels
                // the pick.
                vm.StartNewBatch();
            }

            // A single "*" entry allows every file type. FileOpenPicker needs at least one filter
            // entry before it can be shown.
            var picker = new FileOpenPicker { FileTypeFilter = { "*" } };
            // A picker created in a desktop app must be tied to a window handle before it is
            // shown.
            InitializeWithWindow.Initialize(picker, _hwnd);
            var files = await picker.PickMultipleFilesAsync();
            // Cancelling yields an empty list, and nothing is added.
            if (files is { Count: > 0 })
            {
                vm.AddPaths(files.Select(f => f.Path));
            }
        }
    }

    private void OnRemoveItemClick(object sender, RoutedEventArgs e)
    {
        // Each remove button inherits its row's DataContext, which identifies the UploadListItem
        // to drop.
        if (_viewModel is { } vm
            && sender is FrameworkElement { DataContext: UploadListItem item })
        {
            vm.RemoveItem(item);
        }
    }

    /// <summary>
    /// Shows a row's remove button while the pointer is over the row.
    /// </summary>
    private void OnIdleRowPointerEntered(object sender, PointerRoutedEventArgs e) => SetRemoveShown(sender, true);

    private void OnIdleRowPointerExited(object sender, PointerRoutedEventArgs e) => SetRemoveShown(sender, false);

    private static void SetRemoveShown(object row, bool shown)
    {
        // The row must be a Panel whose first Button child is the remove button. Any other sender
        // is ignored.
        if (row is not Panel panel
            || panel.Children.OfType<Button>().FirstOrDefault() is not { } remove)
        {
            return;
        }

        // Hiding uses opacity, so the row layout never shifts. Hit testing, tab stop and the
        // automation view are switched along with it, so a hidden button cannot be clicked, tabbed
        // to or announced.
        remove.Opacity = shown ? 1 : 0;
        remove.IsHitTestVisible = shown;
        remove.IsTabStop = shown;
        AutomationProperties.SetAccessibilityView(remove, shown ? AccessibilityView.Control : AccessibilityView.Raw);
    }

    private void OnRetryUploadClick(object sender, RoutedEventArgs e) => _viewModel?.RetryUpload();

    // x:Bind function targets.
    public static Visibility WhenWaiting(UploadRowState state) => Collapse(state == UploadRowState.Waiting);
    public static Visibility WhenUploading(UploadRowState state) => Collapse(state == UploadRowState.Uploading);
    public static Visibility WhenDone(UploadRowState state) => Collapse(state == UploadRowState.Done);
    public static Visibility WhenFailed(UploadRowState state) => Collapse(state == UploadRowState.Failed);
    public static Visibility WhenFolder(bool isFolder) => Collapse(isFolder);

    private void OnDropZoneDragEnter(object sender, DragEventArgs e)
    {
        // Highlights the drop zone border while a drag hovers over it. DragLeave and Drop restore
        // the muted stroke.
        DropZoneBorder.Stroke = Brush("IxdalorBlue300Brush");
    }

    private void OnDropZoneDragLeave(object sender, DragEventArgs e)
    {
        DropZoneBorder.Stroke = Brush("IxdalorBlueGray500Brush");
    }

    /// <summary>
    /// Accepts dropped storage items while the page is ready, done or failed.
    /// </summary>
    private void OnDragOver(object sender, DragEventArgs e)
    {
        // Drops are refused while loading, behind a password or busy. Even in the accepted phases,
        // the data must carry storage items.
        var accepted = _viewModel?.CurrentPhase
            is UploadLinkPageViewModel.Phase.Ready or UploadLinkPageViewModel.Phase.Done or UploadLinkPageViewModel.Phase.Failed
            && e.DataView.Contains(StandardDataFormats.StorageItems);

        // Reporting Copy signals to the drag source that the files are copied, not moved.
        e.AcceptedOperation = accepted ? DataPackageOperation.Copy : DataPackageOperation.None;
    }

    private async void OnDrop(object sender, DragEventArgs e)
    {
        // The stroke is reset first so the highlight clears even when the drop is then ignored.
        DropZoneBorder.Stroke = Brush("IxdalorBlueGray500Brush");
        if (_viewModel is not { } vm || !e.DataView.Contains(StandardDataFormats.StorageItems))
        {
            return;
        }

        var items = (await e.DataView.GetStorageItemsAsync()).ToList();

        // Files and folders alike, as long as they report a path.
        var paths = items
            .Where(item => item is StorageFile or StorageFolder)
            .Select(item => item.Path)
            .Where(path => !string.IsNullOrEmpty(path))
            .ToList();

        // A drop that yields no usable paths leaves the list unchanged.
        if (paths.Count > 0)
        {
            vm.AddPaths(paths);
        }
    }

    /// <summary>
    /// Starting, cancelling and retrying are handled entirely by the view model, which redraws the
    /// page through its property changes.
    /// </summary>
    private void OnStartUploadClick(object sender, RoutedEventArgs e) => _viewModel?.StartUpload();

    private void OnCancelUploadClick(object sender, RoutedEventArgs e) => _viewModel?.CancelUpload();
}
