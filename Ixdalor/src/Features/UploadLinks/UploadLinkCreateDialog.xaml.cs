using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Core.Models;

namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// The create-a-link sheet: the type step (when the view model offers types), the settings step
/// and the share step, each drawn from <see cref="UploadLinkCreateViewModel"/>, which holds the
/// flow. The primary button moves the flow on and keeps the sheet open until the link is made.
/// </summary>
public sealed partial class UploadLinkCreateDialog : ContentDialog
{
    private readonly UploadLinkCreateViewModel _viewModel;

    public UploadLinkCreateDialog(UploadLinkCreateViewModel viewModel, nint hwnd)
    {
        _viewModel = viewModel;
        InitializeComponent();
        // The QR code's save and copy need the window it lives in.
        viewModel.WindowHandle = hwnd;
        NameBox.Text = viewModel.Settings.Name;
        ExpiryPicker.MinDate = DateTimeOffset.Now;
        viewModel.PropertyChanged += OnViewModelChanged;
        Closed += (_, _) => viewModel.PropertyChanged -= OnViewModelChanged;
        Render();
    }

    private void OnViewModelChanged(object? sender, PropertyChangedEventArgs e) => Render();

    private void Render()
    {
        var vm = _viewModel;
        Title = vm.HeaderTitle;
        ScopeText.Text = vm.ScopeLabel;
        TypePanel.Visibility = Show(vm.CurrentPhase == UploadLinkCreateViewModel.Phase.Type);
        DetailsPanel.Visibility = Show(vm.CurrentPhase == UploadLinkCreateViewModel.Phase.Details);
        SharePanel.Visibility = Show(vm.CurrentPhase == UploadLinkCreateViewModel.Phase.Share);

        switch (vm.CurrentPhase)
        {
            case UploadLinkCreateViewModel.Phase.Type:
                RenderTypes();
                PrimaryButtonText = "Continue";
                IsPrimaryButtonEnabled = vm.CanContinue;
                SecondaryButtonText = "";
                break;
            case UploadLinkCreateViewModel.Phase.Details:
                RenderDetails();
                PrimaryButtonText = vm.IsCreating ? "Creating…" : "Create link";
                IsPrimaryButtonEnabled = !vm.IsCreateDisabled;
                SecondaryButtonText = vm.OffersTypes ? "Back" : "";
                break;
            default:
                RenderShare();
                PrimaryButtonText = "Done";
                IsPrimaryButtonEnabled = !vm.HoldsDialogOpen;
                SecondaryButtonText = "";
                CloseButtonText = "";
                break;
        }
    }

    private void RenderTypes()
    {
        TypePanel.Children.Clear();
        // The type cards list download and upload; the review card comes through Card.
        foreach (var card in _viewModel.TypeCards.Append(_viewModel.Scope.Card(LinkType.Review)))
        {
            var content = new StackPanel { Spacing = 2 };
            content.Children.Add(new TextBlock { Text = LinkTypes.Title(card.Type), FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
            content.Children.Add(new TextBlock { Text = card.DisabledReason ?? card.Pitch, TextWrapping = TextWrapping.Wrap, Opacity = 0.7 });
            content.Children.Add(new TextBlock { Text = card.Capabilities, Opacity = 0.5 });
            var button = new ToggleButton
            {
                Content = content,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                IsEnabled = card.IsAvailable,
                IsChecked = _viewModel.PickedType == card.Type,
            };
            var type = card.Type;
            button.Click += (_, _) => _viewModel.SelectType(type);
            TypePanel.Children.Add(button);
        }
    }

    private void RenderDetails()
    {
        var vm = _viewModel;
        var form = vm.Form;
        DetailsText.Text = vm.DetailsDescription;
        NotifyBox.Content = form.NotifyLabel;
        NotifyBox.IsChecked = vm.Settings.NotifyCreator;
        PasswordSwitch.IsOn = vm.Settings.RequirePassword;
        PasswordBox.Visibility = Show(vm.Settings.RequirePassword);
        ErrorText.Text = vm.CreateError ?? vm.CreateBlocker ?? "";
        ErrorText.Visibility = Show(ErrorText.Text.Length > 0);

        SwitchPanel.Children.Clear();
        var switches = form.ReviewerSwitches.ToList();
        if (form.UploadSwitch is { } upload) switches.Add(upload);
        foreach (var setting in switches)
        {
            var toggle = new ToggleSwitch { Header = setting.Label, IsOn = IsOn(setting.Key) };
            ToolTipService.SetToolTip(toggle, setting.Detail);
            var key = setting.Key;
            toggle.Toggled += (_, _) => Set(key, toggle.IsOn);
            SwitchPanel.Children.Add(toggle);
        }
    }

    private void RenderShare()
    {
        var vm = _viewModel;
        UrlBox.Text = vm.Url;
        CopyButton.Content = vm.JustCopied ? "Copied" : "Copy";
        ChipsText.Text = string.Join(" · ", vm.Chips);
        ShareStatusText.Text = vm.RecipientError ?? vm.SendError ?? (vm.IsSending ? "Sending…" : "");
        if (vm.QrCode is { } qr) QrView.Bind(qr, ShareTabUi.QrCaptionFor(vm.SelectedType));
        ShareTabUi.Render(vm.CurrentShareTab == UploadLinkCreateViewModel.ShareTab.Qr, LinkTabButton, QrTabButton, CopyContent, QrView);
        RenderCover();
    }

    /// <summary>
    /// A folder link's cover row: the suggested files and, while it is open, the browser over the
    /// folder. A file picked in either is saved as the cover at once.
    /// </summary>
    private void RenderCover()
    {
        var vm = _viewModel;
        CoverRow.Visibility = Show(vm.HasCoverRow);
        CoverErrorText.Text = vm.CoverError ?? "";
        CoverCandidatesPanel.Children.Clear();
        foreach (var entry in vm.CoverCandidates)
            CoverCandidatesPanel.Children.Add(CoverButton(entry, vm.CoverEntry, () => _ = vm.SetCoverAsync(entry)));

        CoverPickerPanel.Children.Clear();
        if (vm.CoverPicker is not { } picker) return;
        void Add(string text, Action click)
        {
            var button = new Button { Content = text };
            button.Click += (_, _) => click();
            CoverPickerPanel.Children.Add(button);
        }
        if (picker.Trail.Count > 1) Add("‹ " + picker.Trail[^2].Name, () => vm.PickerBack(picker.Trail.Count - 2));
        foreach (var folder in picker.Subfolders) Add(folder.Name, () => vm.PickerOpen(folder));
        foreach (var file in picker.Files)
            CoverPickerPanel.Children.Add(CoverButton(file, picker.Selection, () => { vm.PickerSelect(file); _ = vm.ApplyCoverPickerAsync(); }));
        if (picker.IsLoading || picker.ListingFailed)
            CoverPickerPanel.Children.Add(new TextBlock { Text = picker.IsLoading ? "Loading…" : "Couldn’t open this folder.", Opacity = 0.6 });
        Add("Close", vm.CloseCoverPicker);
    }

    private ToggleButton CoverButton(FolderEntry entry, FolderEntry? chosen, Action pick)
    {
        var thumbnail = new Image { Width = 48, Height = 32, Stretch = Stretch.UniformToFill };
        _ = ShowThumbnailAsync(thumbnail, entry);
        var name = new TextBlock { Text = entry.Name, VerticalAlignment = VerticalAlignment.Center, TextTrimming = TextTrimming.CharacterEllipsis };
        var button = new ToggleButton
        {
            Content = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, Children = { thumbnail, name } },
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Left,
            IsChecked = entry == chosen,
            IsEnabled = !_viewModel.IsSettingCover,
        };
        button.Click += (_, _) => pick();
        return button;
    }

    private async Task ShowThumbnailAsync(Image image, FolderEntry entry) => image.Source = await _viewModel.Thumbnail(entry);

    private bool IsOn(LinkSettingsSwitchKey key) => key switch
    {
        LinkSettingsSwitchKey.Comment => _viewModel.Settings.AllowComments,
        LinkSettingsSwitchKey.Download => _viewModel.Settings.AllowDownloads,
        LinkSettingsSwitchKey.Upload => _viewModel.Settings.AllowUploads,
        _ => _viewModel.Settings.RequireFolderName,
    };

    private void Set(LinkSettingsSwitchKey key, bool on) => _viewModel.Settings = key switch
    {
        LinkSettingsSwitchKey.Comment => _viewModel.Settings with { AllowComments = on },
        LinkSettingsSwitchKey.Download => _viewModel.Settings with { AllowDownloads = on },
        LinkSettingsSwitchKey.Upload => _viewModel.Settings with { AllowUploads = on },
        _ => _viewModel.Settings with { RequireFolderName = on },
    };

    private async void OnPrimaryClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        switch (_viewModel.CurrentPhase)
        {
            case UploadLinkCreateViewModel.Phase.Type:
                args.Cancel = true;
                _viewModel.ContinueToSettings();
                break;
            case UploadLinkCreateViewModel.Phase.Details:
                // The sheet stays open while the link is made and moves on to the share step.
                args.Cancel = true;
                var deferral = args.GetDeferral();
                try { await _viewModel.CreateLinkAsync(); }
                finally { deferral.Complete(); }
                break;
            default:
                args.Cancel = _viewModel.HoldsDialogOpen;
                break;
        }
    }

    private void OnSecondaryClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        args.Cancel = true;
        _viewModel.BackToTypeStep();
    }

    private void OnNameChanged(object sender, TextChangedEventArgs e) =>
        _viewModel.Settings = _viewModel.Settings with { Name = NameBox.Text };

    private void OnPasswordToggled(object sender, RoutedEventArgs e) =>
        _viewModel.Settings = _viewModel.Settings with { RequirePassword = PasswordSwitch.IsOn };

    private void OnPasswordChanged(object sender, RoutedEventArgs e) =>
        _viewModel.Settings = _viewModel.Settings with { Password = PasswordBox.Password };

    private void OnExpiryChanged(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args) =>
        _viewModel.Settings = _viewModel.Settings with
        {
            ExpiresAt = args.NewDate is { } day ? LinkSettings.ExpiryEndingDay(day) : null,
        };

    private void OnNotifyClick(object sender, RoutedEventArgs e) =>
        _viewModel.Settings = _viewModel.Settings with { NotifyCreator = NotifyBox.IsChecked == true };

    private void OnLinkTabClick(object sender, RoutedEventArgs e) =>
        _viewModel.CurrentShareTab = UploadLinkCreateViewModel.ShareTab.Link;

    private void OnQrTabClick(object sender, RoutedEventArgs e) =>
        _viewModel.CurrentShareTab = UploadLinkCreateViewModel.ShareTab.Qr;

    private void OnBrowseCoverClick(object sender, RoutedEventArgs e) => _viewModel.OpenCoverPicker();

    private void OnCopyClick(object sender, RoutedEventArgs e) => _viewModel.CopyUrl();

    private void OnEmailChanged(object sender, TextChangedEventArgs e) => _viewModel.EmailInput = EmailBox.Text;

    private async void OnSendClick(object sender, RoutedEventArgs e)
    {
        _viewModel.CommitEmails();
        if (await _viewModel.SendEmailAsync()) EmailBox.Text = "";
    }

    private static Visibility Show(bool visible) => visible ? Visibility.Visible : Visibility.Collapsed;
}
