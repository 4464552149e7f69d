using System.ComponentModel;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Core.Logging;
using Ixdalor.Features.UploadPage;
using Ixdalor.Services;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.System;
using WinRT.Interop;
using LinkKind = Ixdalor.Features.ReceivePage.ReceivedLink.Kind;

namespace Ixdalor.Features.ReceivePage;

/// The original link opened in the app (<c>ixdalor://link/&lt;id&gt;</c>): the
/// sender's computer lends the helper whatever was shared. Names what happened
/// to the link in plain language rather than "request" to a sender who never
/// sees it, and downloads through the helper so the app never touches the
/// computer's source key.
public sealed partial class ReceiveLinkPage : UserControl
{
    private AppServices? _services;
    private ReceiveLinkRequest? _request;
    private nint _hwnd;

    private ReceiveLinkPageViewModel? _viewModel;
    private LinkDownloadRun? _run;
    private bool _detached;

    // The open link's own review screen, and the title it replaced.
    private LinkReviewView? _review;
    private LinkReviewViewModel? _reviewViewModel;
    private string? _titleBeforeReview;

    public ReceiveLinkPage() => InitializeComponent();

    /// Raised when the page has nothing of its own left to show: the
    /// no-longer-available card's back button. Without this the button had no
    /// path anywhere, and the window held a card it could do nothing with.
    public event Action? BackRequested;

    private void OnBackToAppClick(object sender, RoutedEventArgs e) => BackToApp();

    /// Leaves this link's page for its host. The downloads it started ride out
    /// the page, so a download BEGUN from the link is asked about the way
    /// every other page's is, with Leave and Stay. The prompt lives here rather
    /// than in WindowPage because only this page knows which downloads the
    /// handoff keeps, and it must not ask when nothing is at risk: a link whose
    /// download has finished, one still loading, one that was opened signed out.
    /// <c>Detach(leavingForApp: true)</c> then decides the same question again
    /// and keeps the downloads it asked about, instead of both deciding.
    private async void BackToApp()
    {
        // These two run before any prompt, so they still happen when the user then chooses Stay.
        _viewModel?.ReportBackToApp();
        _viewModel?.RecordIfSignedOut();

        var run = _viewModel?.Run;
        // Asks only when something would be lost: a run still active that will not be carried into
        // the app. A finished run, no run at all, or one the app will adopt goes straight through.
        if (run?.IsActive == true && !DownloadOutlivesPage)
        {
            var dialog = new ContentDialog
            {
                XamlRoot = XamlRoot,
                Title = "Interrupt download?",
                Content = "The files still copying will stop. Downloading them again picks up where they left off.",
                PrimaryButtonText = "Leave",
                CloseButtonText = "Stay",
                DefaultButton = ContentDialogButton.Close,
            };
            // Only the primary button leaves. Stay, Escape or closing the dialog all return here,
            // so the run keeps going and BackRequested is never raised.
            if (await dialog.ShowAsync() != ContentDialogResult.Primary) return;
            // Stops the run here, once the user agreed. Detach then sees no active run and has
            // nothing left to decide.
            _viewModel?.ClearRun();
        }

        BackRequested?.Invoke();
    }

    public void Initialize(AppServices services, ReceiveLinkRequest request, nint hwnd)
    {
        _services = services;
        _request = request;
        _hwnd = hwnd;

        TitleText.Text = request.LinkKind == LinkKind.Download ? "Download link" : "Review link";

        services.Helper.PropertyChanged += OnHelperPropertyChanged;
        services.Auth.PropertyChanged += OnAuthPropertyChanged;

        RenderHelperPhase();
    }

    /// A download lives on after this page goes, so one that belongs to the
    /// APP (someone else's link) may finish in the background as tray work.
    /// One started by THIS LINK cannot: with no page the helper has nowhere to
    /// put its file. Those are asked about and stopped.
    private bool DownloadOutlivesPage => _services is { } s && s.RecentLinks.IsLanding(s.Auth.State);

    /// Called when the host tears the page down (e.g. back to normal window mode).
    /// If a download BEGUN from this link is still running, leaving the page would
    /// leave it copying into a folder nobody watches; the user is asked
    /// before it goes quiet. The question belongs to whoever is leaving, since
    /// they have the dialog to put one on: this page, for the landing and windowed
    /// switch, and the WINDOW for navigation, which moves on to a different link's
    /// page whose copy the helper may be serving. <paramref name="leavingForApp"/>
    /// is still what holds a running download when it RODE to the app; the question
    /// was already asked, so it is not asked again here.
    public void Detach(bool leavingForApp = false)
    {
        // Set first so helper, view model and run events that arrive during or after teardown
        // render nothing.
        _detached = true;
        _viewModel?.RecordIfSignedOut();

        // A download BEGUN from THIS link is kept when the page goes only because
        // we are carrying it into the app, and only when the app will have
        // somewhere to put it: a landing that REDIRECTED (to login, or on to a
        // device) loses its page for the same reason a signed-out one does.
        // `leavingForApp` says the pages are switching; the sender is still
        // signed in, so the app will shortly build a download page and pick the
        // run up. Every other reason for leaving, and a download whose page had
        // no following, stops it as before.
        if (leavingForApp && DownloadOutlivesPage
            && _viewModel is { Run: { IsActive: true } run } && _request is { } request)
        {
            // _services is non-null here because DownloadOutlivesPage is true only when it is set.
            // The password goes with the run so the app can keep fetching a protected link without
            // asking again.
            _services!.RecentLinks.Carry(request.Id, run, _viewModel.VerifiedPassword, _hwnd);
        }
        else
        {
            _viewModel?.ClearRun(); // cancel a download the user just left without clicking Cancel
        }

        if (_services is { } services)
        {
            services.Helper.PropertyChanged -= OnHelperPropertyChanged;
            services.Auth.PropertyChanged -= OnAuthPropertyChanged;
        }
        if (_viewModel is not null)
        {
            _viewModel.PropertyChanged -= OnViewModelPropertyChanged;
        }
        if (_reviewViewModel is not null)
        {
            _reviewViewModel.PropertyChanged -= OnReviewPropertyChanged;
            // The title is put back only if a review screen replaced it; otherwise the window
            // keeps whatever title it has.
            if (Window is { } w && _titleBeforeReview is { } title) w.Title = title;
        }
        _review?.Detach();
        // Drops the page's handler from the run. The run itself may live on in the app after a
        // Carry.
        WatchRun(null);
    }

    private void OnAuthPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(AuthManager.State) or nameof(AuthManager.EmailVerified))
        {
            _viewModel?.CountOpen();
            _reviewViewModel?.SignInChanged();
        }
    }

    private void OnHelperPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(HelperManager.Phase) or nameof(HelperManager.StatusMessage))
        {
            RenderHelperPhase();
        }
    }

    /// Drives the outer boot screen: booting (waiting for the helper, or
    /// installing it), or — once the helper is ready — hands rendering down
    /// to the link. Built lazily so the link only loads on its window.
    private void RenderHelperPhase()
    {
        // Nothing renders before Initialize or after Detach.
        if (_detached || _services is not { } services || _request is not { } request)
        {
            return;
        }

        // Every phase other than Ready shows the boot screen and hides all body states, including
        // a download already in view, until the helper is back.
        if (services.Helper.Phase != HelperPhase.Ready)
        {
            BootingText.Text = services.Helper.StatusMessage;
            BootingState.Visibility = Visibility.Visible;
            LoadingState.Visibility = Visibility.Collapsed;
            MessageState.Visibility = Visibility.Collapsed;
            PasswordState.Visibility = Visibility.Collapsed;
            DownloadState.Visibility = Visibility.Collapsed;
            return;
        }

        BootingState.Visibility = Visibility.Collapsed;

        // The view model is built once, on the first Ready. Later helper changes only re-render
        // it, so a helper that drops and returns does not reload the link.
        if (_viewModel is null)
        {
            // Takes any run the app handed back for this link, with its password, so the page
            // resumes showing it instead of starting fresh.
            var handedOver = services.RecentLinks.TakeDownload(request.Id);
            _viewModel = new ReceiveLinkPageViewModel(
                request: request,
                graphQL: new UploadLinkGraphQL(new Uri(AppEnvironment.ApiUrl), IxdalorHttp.Client),
                downloader: new HelperLinkDownloader(services.Helper.Client),
                opener: () => services.Auth.State switch
                {
                    AuthState.Determining => LinkOpener.Settling,
                    AuthState.Authorized when services.Auth.EmailVerified => LinkOpener.Account,
                    _ => LinkOpener.Anonymous,
                },
                downloadsDirectory: KnownDownloadsFolder(),
                recentLinks: services.RecentLinks,
                isSignedOut: () => services.Auth.State == AuthState.Unauthorized,
                run: handedOver?.Run,
                carriedPassword: handedOver?.Password,
                signedIn: () => services.Auth.LinkFunnelSignedIn);
            _viewModel.PropertyChanged += OnViewModelPropertyChanged;
            // Watched before LoadAsync so an inherited run's progress is followed from the start.
            WatchRun(_viewModel.Run);
            // Not awaited. Results arrive through PropertyChanged and RenderPhase.
            _viewModel.LoadAsync();
        }

        RenderPhase();
    }

    private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(ReceiveLinkPageViewModel.CurrentPhase):
            case nameof(ReceiveLinkPageViewModel.Link):
            case nameof(ReceiveLinkPageViewModel.CurrentItemsPhase):
            case nameof(ReceiveLinkPageViewModel.Destination):
                RenderPhase();
                break;
            // A new or cleared run replaces the one being watched, and the old one is
            // unsubscribed.
            case nameof(ReceiveLinkPageViewModel.Run):
                WatchRun(_viewModel?.Run);
                RenderPhase();
                break;
            case nameof(ReceiveLinkPageViewModel.PasswordError):
                PasswordError.Text = _viewModel?.PasswordError ?? "";
                PasswordError.Visibility = string.IsNullOrEmpty(_viewModel?.PasswordError)
                    ? Visibility.Collapsed
                    : Visibility.Visible;
                break;
        }
    }

    private void WatchRun(LinkDownloadRun? run)
    {
        // At most one run drives the progress block. Unsubscribing before subscribing also keeps a
        // repeated call with the same run from attaching twice.
        if (_run is not null)
        {
            _run.PropertyChanged -= OnRunPropertyChanged;
        }

        _run = run;

        if (run is not null)
        {
            run.PropertyChanged += OnRunPropertyChanged;
        }
    }

    private void OnRunPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // A run may still report after the page is detached; those reports must not touch the
        // controls.
        if (_detached)
        {
            return;
        }

        RenderRun();
    }

    private void OnRetryLoadClick(object sender, RoutedEventArgs e) => _viewModel?.LoadAsync();

    private void OnRetryItemsClick(object sender, RoutedEventArgs e) => _viewModel?.RetryItemsAsync();

    private void OnSubmitPasswordClick(object sender, RoutedEventArgs e) => SubmitPassword();

    private void OnPasswordKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key == VirtualKey.Enter)
        {
            SubmitPassword();
        }
    }

    private void SubmitPassword()
    {
        if (_viewModel is null)
        {
            return;
        }

        // The box's text is copied at submit time; the view model does not read the control.
        _viewModel.PasswordInput = PasswordInput.Password;
        _viewModel.SubmitPasswordAsync();
    }

    private void OnDownloadItemClick(object sender, RoutedEventArgs e)
    {
        if (_viewModel is not null && sender is FrameworkElement { DataContext: ReceivedLinkItem item })
        {
            _viewModel.Download(item);
        }
    }

    private void OnDownloadItemLoaded(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement element)
        {
            // Decided when each row loads. With a single item the row button is hidden and the
            // footer button, which then reads "Download", does the same job.
            element.Visibility = HoldsOneItem ? Visibility.Collapsed : Visibility.Visible;
        }
    }

    /// <summary>
    /// False until the list has loaded, so rows show their buttons while the count is unknown.
    /// </summary>
    private bool HoldsOneItem =>
        _viewModel is { CurrentItemsPhase: ReceiveLinkPageViewModel.ItemsPhase.Loaded, Items: not null } vm
        && vm.Items.Count == 1;

    private void OnDownloadAllClick(object sender, RoutedEventArgs e) => _viewModel?.DownloadAll();

    private void OnClearRunClick(object sender, RoutedEventArgs e) => _viewModel?.ClearRun();

    private void OnRetryFailedClick(object sender, RoutedEventArgs e) => _viewModel?.RetryFailed();

    private void OnShowInExplorerClick(object sender, RoutedEventArgs e)
    {
        if (_run is { } run)
        {
            ExplorerReveal.SelectItems([run.Destination]);
        }
    }

    private async void OnChooseDestinationClick(object sender, RoutedEventArgs e)
    {
        // Captured before the await so the chosen folder goes to the view model that opened the
        // picker.
        var viewModel = _viewModel;
        if (viewModel is null)
        {
            return;
        }

        var picker = new FolderPicker { SuggestedStartLocation = PickerLocationId.Downloads };
        // FolderPicker needs at least one filter entry to show.
        picker.FileTypeFilter.Add("*");
        // A desktop WinUI 3 app must give the picker its owner window; without it the picker
        // cannot open.
        InitializeWithWindow.Initialize(picker, _hwnd);

        var folder = await picker.PickSingleFolderAsync();
        // Null when the user cancels, which leaves the destination as it was.
        if (folder is not null)
        {
            viewModel.ChooseDestination(folder.Path);
        }
    }

    private void RenderPhase()
    {
        if (_detached || _viewModel is not { } vm)
        {
            return;
        }

        var state = vm.State;
        var link = vm.Link;
        // The cover header and wider padding depend only on the phase and the screen kind, not on
        // the link's state.
        var isDownload = vm.CurrentPhase == ReceiveLinkPageViewModel.Phase.Loaded && link?.Screen == ReceiveScreen.Download;
        RenderHeader(link, state, isDownload);
        BodyHost.Padding = isDownload ? new Thickness(24, 20, 24, 24) : new Thickness(16);

        LoadingState.Visibility = vm.CurrentPhase == ReceiveLinkPageViewModel.Phase.Loading ? Visibility.Visible : Visibility.Collapsed;
        RetryLoadButton.Visibility = vm.CurrentPhase == ReceiveLinkPageViewModel.Phase.LoadFailed ? Visibility.Visible : Visibility.Collapsed;
        PasswordState.Visibility = vm.CurrentPhase == ReceiveLinkPageViewModel.Phase.Loaded && state == ReceiveState.PasswordRequired
            ? Visibility.Visible
            : Visibility.Collapsed;

        // Collapsed on every pass; only the Ready download branch shows it again, so a state
        // change away from Download hides it.
        DownloadState.Visibility = Visibility.Collapsed;

        switch (vm.CurrentPhase)
        {
            case ReceiveLinkPageViewModel.Phase.Loading:
                MessageState.Visibility = Visibility.Collapsed;
                break;
            case ReceiveLinkPageViewModel.Phase.LoadFailed:
                ShowMessage("Couldn't load this link");
                break;
            case ReceiveLinkPageViewModel.Phase.NotReceivable:
                ShowMessage("This link can't be opened here");
                break;
            case ReceiveLinkPageViewModel.Phase.NotFound:
                ShowMessage("This link is no longer available");
                break;
            case ReceiveLinkPageViewModel.Phase.Loaded:
                if (state == ReceiveState.PasswordRequired)
                {
                    MessageState.Visibility = Visibility.Collapsed;
                }
                else if (link is not null && state == ReceiveState.Ready
                    && link.Screen is ReceiveScreen.FolderReview or ReceiveScreen.SingleAssetReview)
                {
                    MessageState.Visibility = Visibility.Collapsed;
                    ShowReview(vm);
                }
                else if (link is not null && state == ReceiveState.Ready && link.Screen == ReceiveScreen.Download)
                {
                    MessageState.Visibility = Visibility.Collapsed;
                    RenderDownload(vm, link);
                }
                else if (link is not null)
                {
                    // A null state falls back to the enum's default value and goes through
                    // MessageFor, ending at the generic message unless that value is one of the
                    // named states.
                    ShowMessage(MessageFor(link, state.GetValueOrDefault()));
                }
                break;
        }
    }

    /// The download screen's cover header follows the link page's: the
    /// Direct badge and the sent size chip are here, from the link itself and
    /// from the listed files once they arrive. The plain header stays with the
    /// screens that end in a different way: review opens its own review screen,
    /// and the kinds with nothing to fetch keep their single status line.
    private void RenderHeader(ReceivedLink? link, ReceiveState? state, bool isDownloadScreen)
    {
        PlainHeader.Visibility = isDownloadScreen ? Visibility.Collapsed : Visibility.Visible;
        CoverHeader.Visibility = isDownloadScreen ? Visibility.Visible : Visibility.Collapsed;
        if (link is null)
        {
            return;
        }

        // A link that cannot be opened has no expiry the user did anything
        // about; only a loaded one is allowed for.
        var expiresAt = link.ExpiresAt is { } expires && state == ReceiveState.Ready
            ? expires.LocalDateTime.ToString("MMM d, yyyy")
            : null;

        TitleText.Text = link.Name;
        SenderText.Text = link.CreatorName is null
            ? ""
            : link.LinkKind == LinkKind.Download ? $"{link.CreatorName} sent you files" : $"Review from {link.CreatorName}";
        SenderText.Visibility = link.CreatorName is null ? Visibility.Collapsed : Visibility.Visible;
        OpenUntilText.Text = expiresAt is null ? "" : $"Open until {expiresAt}";
        OpenUntilText.Visibility = expiresAt is null ? Visibility.Collapsed : Visibility.Visible;

        CoverTitleText.Text = link.Name;
        CoverSenderRow.Visibility = link.CreatorName is null ? Visibility.Collapsed : Visibility.Visible;
        CoverSenderText.Text = link.CreatorName is null ? "" : $"{link.CreatorName} sent you files";
        CoverAvatar.SetUser(link.CreatorName, link.CreatorPictureUrl);

        var parts = new List<string>();
        if (_viewModel is { CurrentItemsPhase: ReceiveLinkPageViewModel.ItemsPhase.Loaded } vm)
        {
            // Added only once the items have loaded, so the summary shows just the expiry, or
            // nothing, until then.
            parts.Add(LinkDownload.SummaryLine(vm.Items!));
        }
        if (expiresAt is not null)
        {
            parts.Add($"open until {expiresAt}");
        }
        // With both parts this reads "summary · open until …"; with none it is empty.
        CoverSummaryText.Text = string.Join(" · ", parts);
    }

    private void RenderDownload(ReceiveLinkPageViewModel viewModel, ReceivedLink link)
    {
        DownloadState.Visibility = Visibility.Visible;
        DirectText.Text = $"Direct from {link.ComputerName} · resumes if you lose connection";

        var destination = viewModel.Destination;
        DestinationText.Text = destination is null ? "" : LinkDownload.DestinationLabel(destination);

        // The view renders only what the view model declares.
        var phase = viewModel.CurrentItemsPhase;
        ItemsLoading.Visibility = phase == ReceiveLinkPageViewModel.ItemsPhase.Loading ? Visibility.Visible : Visibility.Collapsed;
        ItemsLoading.IsActive = phase == ReceiveLinkPageViewModel.ItemsPhase.Loading;
        ItemsFailed.Visibility = phase == ReceiveLinkPageViewModel.ItemsPhase.Failed ? Visibility.Visible : Visibility.Collapsed;
        ItemListHost.Visibility = phase == ReceiveLinkPageViewModel.ItemsPhase.Loaded ? Visibility.Visible : Visibility.Collapsed;
        // Reassigned only when the list instance changes, so a re-render does not rebuild the rows
        // and rerun their Loaded handlers.
        if (phase == ReceiveLinkPageViewModel.ItemsPhase.Loaded && !ReferenceEquals(ItemList.ItemsSource, viewModel.Items))
        {
            ItemList.ItemsSource = viewModel.Items;
        }
        // Rows are disabled together with Download all whenever the view model says no download
        // can start.
        ItemList.IsEnabled = viewModel.CanDownload;

        DownloadAllButton.IsEnabled = viewModel.CanDownload;
        // Every header button over one item is "Download", the way the cover
        // header's is when there is only one.
        DownloadAllText.Text = HoldsOneItem ? "Download" : "Download all";

        var run = viewModel.Run;
        // The footer and the progress block never show together: a run replaces the destination
        // and Download all controls.
        DownloadFooter.Visibility = run is null ? Visibility.Visible : Visibility.Collapsed;
        ProgressBlock.Visibility = run is null ? Visibility.Collapsed : Visibility.Visible;

        RenderRun();
    }

    private void RenderRun()
    {
        // Enablement is refreshed even when there is no run, since clearing a run is what unlocks
        // the list.
        if (_viewModel is { } vm)
        {
            // Every row's button turns back on once the screen is no longer
            // locked on a finished download.
            ItemList.IsEnabled = vm.CanDownload;
            DownloadAllButton.IsEnabled = vm.CanDownload;
        }

        if (_run is not { } run)
        {
            return;
        }

        RunHeadline.Text = run.Headline;
        RunDestination.Text = "to " + LinkDownload.DestinationLabel(run.Destination);
        RunStatus.Text = run.StatusLine;
        RunStatus.Foreground = run.CurrentPhase == LinkDownloadRun.Phase.Failed
            ? (Brush)Application.Current.Resources["IxdalorYellowMutedBrush"]
            : (Brush)Application.Current.Resources["IxdalorNeutral0Brush"];

        RunProgressBar.Visibility = run.IsActive ? Visibility.Visible : Visibility.Collapsed;
        // A fraction is shown only while copying. Any other phase, or a null fraction, gives an
        // indeterminate bar. The bar's range is 0 to 1, so 0.25 fills a quarter.
        var fraction = run.CurrentPhase is LinkDownloadRun.Phase.Copying
            ? run.Progress.Fraction
            : null;
        RunProgressBar.IsIndeterminate = fraction is null;
        RunProgressBar.Value = fraction ?? 0;

        RunCancelButton.Visibility = run.IsActive ? Visibility.Visible : Visibility.Collapsed;
        RunShowButton.Visibility = run.CurrentPhase is LinkDownloadRun.Phase.Done ? Visibility.Visible : Visibility.Collapsed;
        // Retry appears only for a failed run that lists failed paths; a failure with none leaves
        // just Done.
        RunRetryButton.Visibility = run.CurrentPhase is LinkDownloadRun.Phase.Failed && run.FailedPaths.Count > 0
            ? Visibility.Visible
            : Visibility.Collapsed;
        // Cancel and Done never show together and both call ClearRun; which one appears depends
        // only on IsActive.
        RunDoneButton.Visibility = run.IsActive ? Visibility.Collapsed : Visibility.Visible;
    }

    /// <summary>
    /// Null when no window handle was given, which makes every title change a no-op.
    /// </summary>
    private AppWindow? Window =>
        _hwnd != nint.Zero ? AppWindow.GetFromWindowId(Microsoft.UI.Win32Interop.GetWindowIdFromWindow(_hwnd)) : null;

    private void OnReviewPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(LinkReviewViewModel.Presentation))
        {
            ApplyReviewTitle();
        }
    }

    /// Puts the review's window title, once it has one, on the window.
    private void ApplyReviewTitle()
    {
        // An empty or missing title is ignored, so the window keeps its current title until the
        // review supplies one.
        if (Window is { } window && _reviewViewModel?.Presentation?.WindowTitle is { Length: > 0 } title)
        {
            window.Title = title;
        }
    }

    /// Swaps this page's card content for the link's own review screen, and
    /// puts the project in the window's title the way a project page
    /// puts the current folder there, restoring the link's title when the
    /// page goes (<see cref="Detach"/>).
    private void ShowReview(ReceiveLinkPageViewModel viewModel)
    {
        // The review screen is built once. If MakeReviewViewModel returns null, _review stays null
        // and the card remains in view.
        if (_review is null && _services is not null && viewModel.MakeReviewViewModel() is { } review)
        {
            _reviewViewModel = review;
            _review = new LinkReviewView(review, viewModel);
            _review.BackRequested += BackToApp;
            review.PropertyChanged += OnReviewPropertyChanged;
            // Captured before ApplyReviewTitle overwrites it, so Detach can restore it.
            _titleBeforeReview = Window?.Title;
            ApplyReviewTitle();
            ReviewHost.Content = _review;
            // Not awaited. The title arrives later through OnReviewPropertyChanged.
            review.LoadAsync();
        }

        // The review screen supplies its own way back through BackRequested, so the page's Back
        // button is hidden while it shows.
        var reviewing = _review is not null;
        ReviewHost.Visibility = reviewing ? Visibility.Visible : Visibility.Collapsed;
        Card.Visibility = reviewing ? Visibility.Collapsed : Visibility.Visible;
        BackToAppButton.Visibility = reviewing ? Visibility.Collapsed : Visibility.Visible;
    }

    /// The machine's own Downloads folder: downloading opens here
    /// rather than an empty bar and a folder prompt. Null when Windows
    /// cannot say where it is, which falls back to asking as before.
    private static string? KnownDownloadsFolder()
    {
        // Any failure means no default folder; the user is asked to choose one instead.
        try
        {
            return UserDataPaths.GetDefault().Downloads;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(nameof(ReceivePage), $"Downloads folder unknown: {ex.Message}", nameof(KnownDownloadsFolder));
            return null;
        }
    }

    private static string MessageFor(ReceivedLink link, ReceiveState state) => state switch
    {
        ReceiveState.Expired => "This link has expired",
        ReceiveState.ComputerOffline => $"{link.ComputerName} is offline",
        ReceiveState.Gone => "This link is no longer available",
        _ => "This link can't be opened here",
    };

    private void ShowMessage(string message)
    {
        MessageText.Text = message;
        MessageState.Visibility = Visibility.Visible;
    }

    /// Testable seams for the XAML bindings, which x:Bind generates straight
    /// into the control and nothing else could reach.
    public static string DownloadLabel(string name) => $"Download {name}";

    /// <summary>
    /// Anything not matched, including kinds added later, gets the generic file glyph.
    /// </summary>
    public static string GlyphFor(ReceivedLinkItem.ItemKind kind) => kind switch
    {
        ReceivedLinkItem.ItemKind.Folder => "\uE8B7",
        ReceivedLinkItem.ItemKind.Video => "\uE714",
        ReceivedLinkItem.ItemKind.Audio => "\uE8D6",
        ReceivedLinkItem.ItemKind.Image => "\uEB9F",
        _ => "\uE8A5",
    };
}
