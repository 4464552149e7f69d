using System.ComponentModel;
using Entity.Agent.V1;
using Ixdalor.Core.Models;
using Ixdalor.Core.Subscription;
using Ixdalor.GraphQL;
using Ixdalor.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace Ixdalor.Features.Settings;

/// <summary>
/// The Settings section: one <see cref="SettingsViewModel"/> per signed-in helper, painted on each
/// change. A control's handler hands the user's change to the view model, which sends it to the
/// helper and re-applies the helper's answer.
/// </summary>
public sealed partial class SettingsView : UserControl
{
    private SettingsViewModel? _viewModel;
    private SubscriptionManager? _subscription;
    private nint _ownerHwnd;

    // Set while painting, so setting a control's value is not taken for the user's change.
    private bool _rendering;

    public SettingsView()
    {
        InitializeComponent();
        VfsUpgradePill.Clicked += () => UpgradeRouter.OpenBilling(UpgradeRouter.Source.IxdalorConnectVfs);
        ProxyLayoutBox.ItemsSource = Enum.GetNames<ProxyVfsLayout>()[1..];
        // The storage figures are read again each time the section shows.
        RegisterPropertyChangedCallback(VisibilityProperty, (_, _) =>
        {
            if (Visibility == Visibility.Visible) _ = _viewModel?.RefreshStorageUsageAsync();
        });
    }

    /// <summary>Binds the section to the helper; a repeated call with the same helper only repaints.</summary>
    public void Update(HelperManager helper, SubscriptionManager subscription, nint ownerHwnd)
    {
        _ownerHwnd = ownerHwnd;
        if (!ReferenceEquals(_subscription, subscription))
        {
            if (_subscription is not null) _subscription.PropertyChanged -= OnSourceChanged;
            _subscription = subscription;
            subscription.PropertyChanged += OnSourceChanged;
        }
        if (_viewModel is null)
        {
            _viewModel = new SettingsViewModel(helper);
            _viewModel.PropertyChanged += OnSourceChanged;
            _viewModel.SpeedRefreshFailed += OnSpeedRefreshFailed;
            _viewModel.PrepareCacheEditor();
            _viewModel.PrepareBandwidthEditor();
            _ = _viewModel.LoadProxyLayoutAsync();
        }
        Render();
    }

    /// <summary>Lets go of the signed-out helper; the next <see cref="Update"/> starts afresh.</summary>
    public void Unbind()
    {
        if (_viewModel is not null)
        {
            _viewModel.PropertyChanged -= OnSourceChanged;
            _viewModel.SpeedRefreshFailed -= OnSpeedRefreshFailed;
            _viewModel.Detach();
            _viewModel = null;
        }
        if (_subscription is not null)
        {
            _subscription.PropertyChanged -= OnSourceChanged;
            _subscription = null;
        }
    }

    private void OnSourceChanged(object? sender, PropertyChangedEventArgs e) =>
        DispatcherQueue?.TryEnqueue(Render);

    private void Render()
    {
        if (_viewModel is not { } vm)
        {
            return;
        }
        _rendering = true;
        try
        {
            ErrorText.Text = vm.ToggleError ?? "";
            ErrorBar.Visibility = Visible(vm.ToggleError is not null);
            NoticeText.Text = vm.BannerMessage ?? "";
            NoticeBar.Visibility = Visible(vm.BannerMessage is not null);

            RunInBackgroundSwitch.IsOn = vm.RunInBackground;
            RunInBackgroundSwitch.IsEnabled = vm.RunInBackgroundEnabled;
            ServiceAuthRow.Visibility = Visible(vm.ServiceAuthVisible);
            ServiceAuthSwitch.IsOn = vm.ServiceAuthenticated;
            KeepAwakeSwitch.IsOn = vm.KeepAwake;
            StartAutomaticallySwitch.IsOn = vm.StartAutomatically;
            AutoUpdateSwitch.IsOn = vm.AutoUpdate;
            BetaSwitch.IsOn = vm.BetaEnabled;
            FirewallSwitch.IsOn = vm.FirewallEnabled;
            FirewallSwitch.IsEnabled = vm.FirewallToggleEnabled;

            // Without the entitlement the drive can only be turned off; the pill leads to billing.
            var entitled = _subscription?.HasEntitlement(FeatureEntitlement.Vfs) ?? false;
            VfsStatusPill.Text = vm.VfsStatusLabel;
            VfsSwitch.IsOn = vm.VfsEnabled;
            VfsSwitch.IsEnabled = vm.SettingsReady && (entitled || vm.VfsEnabled);
            VfsUpgradePill.Visibility = Visible(!entitled);

            MountDriveRow.Visibility = Visible(vm.VfsEnabled);
            var drives = vm.MountDriveChoices();
            MountDriveBox.ItemsSource = drives;
            MountDriveBox.SelectedItem = drives.FirstOrDefault(d => string.Equals(d, vm.VfsMountDrive, StringComparison.OrdinalIgnoreCase));
            MountDriveRow.Subtitle = vm.MountDriveNotice ?? "";
            MountDriveRow.IsError = vm.MountDriveNotice is not null;
            ProxyLayoutBox.SelectedItem = vm.ProxyLayout.ToString();

            var usage = vm.StorageUsage;
            StorageUsagePill.Text = usage.HasLoaded ? StorageSize.FormatBytes(usage.IxdalorTotalBytes) : "…";
            StorageUsageRow.Subtitle = usage.HasLoaded
                ? $"Cache {StorageSize.FormatBytes(usage.PlaybackCacheBytes)} · Pinned {StorageSize.FormatBytes(usage.PinnedBytes)} · Optimized media {StorageSize.FormatBytes(usage.ProxyBytes)}"
                : "";

            CacheSwitch.IsOn = vm.CacheEnabled;
            if (CacheSizeBox.Text != vm.CacheSizeDraft) CacheSizeBox.Text = vm.CacheSizeDraft;
            CacheSizeRow.Subtitle = vm.ShowCacheMinSizeError ? "The cache needs at least 5 GB." : "";
            CacheSizeRow.IsError = vm.ShowCacheMinSizeError;
            CacheLocationRow.Subtitle = vm.CachePathDisplayText;
            SaveCacheButton.Text = vm.CacheSaveButtonTitle;
            SaveCacheButton.IsEnabled = !vm.DisableCacheSave;
            CacheSizeDefaultButton.IsEnabled = !vm.DisableCacheSizeReset;
            CacheLocationDefaultButton.IsEnabled = !vm.DisableCacheLocationReset;
            var relocation = vm.CacheRelocation;
            CacheRelocationRow.Visibility = Visible(relocation.IsRunning || relocation.DidFail);
            CacheRelocationRow.Subtitle = relocation.Summary;
            CacheRelocationRow.IsError = relocation.DidFail;
            CacheRelocationBar.Visibility = Visible(relocation.IsRunning);
            CacheRelocationBar.IsIndeterminate = relocation.Fraction is null;
            CacheRelocationBar.Value = relocation.Fraction ?? 0;

            DownloadLimitRow.Subtitle = $"Detected speed: {vm.DetectedDownloadText}";
            DownloadPercentSlider.Value = vm.BandwidthDownloadPercent;
            DownloadPercentSlider.IsEnabled = !vm.BandwidthDownloadFixedEnabled;
            DownloadFixedBox.Value = vm.BandwidthDownloadFixedMbps ?? double.NaN;
            DownloadFixedBox.IsEnabled = vm.BandwidthDownloadFixedEnabled;
            DownloadFixedSwitch.IsOn = vm.BandwidthDownloadFixedEnabled;
            UploadLimitRow.Subtitle = $"Detected speed: {vm.DetectedUploadText}";
            UploadPercentSlider.Value = vm.BandwidthUploadPercent;
            UploadPercentSlider.IsEnabled = !vm.BandwidthUploadFixedEnabled;
            UploadFixedBox.Value = vm.BandwidthUploadFixedMbps ?? double.NaN;
            UploadFixedBox.IsEnabled = vm.BandwidthUploadFixedEnabled;
            UploadFixedSwitch.IsOn = vm.BandwidthUploadFixedEnabled;
            SpeedButton.IsEnabled = !vm.SpeedTestIsCalculating;

            VersionText.Text = $"Version {vm.VersionText}";
        }
        finally
        {
            _rendering = false;
        }
    }

    private void OnRunInBackgroundToggled(object sender, RoutedEventArgs e) => Apply(vm => vm.SetRunInBackground(RunInBackgroundSwitch.IsOn));
    private void OnServiceAuthToggled(object sender, RoutedEventArgs e) => Apply(vm => vm.SetServiceAuthenticated(ServiceAuthSwitch.IsOn));
    private void OnKeepAwakeToggled(object sender, RoutedEventArgs e) => Apply(vm => vm.SetKeepAwake(KeepAwakeSwitch.IsOn));
    private void OnStartAutomaticallyToggled(object sender, RoutedEventArgs e) => Apply(vm => vm.SetStartAutomatically(StartAutomaticallySwitch.IsOn));
    private void OnAutoUpdateToggled(object sender, RoutedEventArgs e) => Apply(vm => vm.SetAutoUpdate(AutoUpdateSwitch.IsOn));
    private void OnBetaToggled(object sender, RoutedEventArgs e) => Apply(vm => vm.SetBetaEnabled(BetaSwitch.IsOn));
    private void OnFirewallToggled(object sender, RoutedEventArgs e) => Apply(vm => vm.SetFirewallEnabled(FirewallSwitch.IsOn));
    private void OnVfsToggled(object sender, RoutedEventArgs e) => Apply(vm => vm.SetVfsEnabled(VfsSwitch.IsOn));
    private void OnCacheToggled(object sender, RoutedEventArgs e) => Apply(vm => vm.SetCacheEnabled(CacheSwitch.IsOn));

    private void OnMountDriveChanged(object sender, SelectionChangedEventArgs e)
    {
        if (MountDriveBox.SelectedItem is string drive)
        {
            Apply(vm => vm.SetVfsMountDrive(drive));
        }
    }

    private void OnProxyLayoutChanged(object sender, SelectionChangedEventArgs e)
    {
        if (ProxyLayoutBox.SelectedItem is string layout)
        {
            Apply(vm => vm.SetProxyLayout(Enum.Parse<ProxyVfsLayout>(layout)));
        }
    }

    private void OnCacheSizeChanged(object sender, TextChangedEventArgs e) => Apply(vm => vm.SetCacheSizeDraft(CacheSizeBox.Text));

    private void OnDownloadPercentChanged(object sender, RangeBaseValueChangedEventArgs e) => Apply(vm => vm.SetDownloadBandwidthPercent(e.NewValue));
    private void OnUploadPercentChanged(object sender, RangeBaseValueChangedEventArgs e) => Apply(vm => vm.SetUploadBandwidthPercent(e.NewValue));
    private void OnDownloadFixedToggled(object sender, RoutedEventArgs e) => Apply(vm => vm.SetDownloadFixedLimitEnabled(DownloadFixedSwitch.IsOn));
    private void OnUploadFixedToggled(object sender, RoutedEventArgs e) => Apply(vm => vm.SetUploadFixedLimitEnabled(UploadFixedSwitch.IsOn));
    // A cleared box (NaN) sends the 100 Mbps fallback as the fixed limit.
    private void OnDownloadFixedChanged(NumberBox sender, NumberBoxValueChangedEventArgs e) => Apply(vm => vm.SetDownloadFixedLimitMbps(double.IsNaN(e.NewValue) ? null : e.NewValue));
    private void OnUploadFixedChanged(NumberBox sender, NumberBoxValueChangedEventArgs e) => Apply(vm => vm.SetUploadFixedLimitMbps(double.IsNaN(e.NewValue) ? null : e.NewValue));

    private void OnRefreshSpeed(object sender, RoutedEventArgs e)
    {
        SpeedRow.Subtitle = "";
        Apply(vm => vm.RefreshDetectedSpeed());
    }

    private void OnSpeedRefreshFailed(string message) => SpeedRow.Subtitle = message;

    private async void OnChooseCacheLocation(object sender, RoutedEventArgs e)
    {
        var picker = new FolderPicker { SuggestedStartLocation = PickerLocationId.ComputerFolder };
        picker.FileTypeFilter.Add("*");
        // A desktop app's picker needs its owner window before it shows.
        InitializeWithWindow.Initialize(picker, _ownerHwnd);
        if (await picker.PickSingleFolderAsync() is { } folder && _viewModel is { } vm)
        {
            // A degraded cache stages a move instead, confirmed with the banner's dialog.
            await vm.ChooseCacheLocation(folder.Path);
            await DegradedCacheBanner.ConfirmPendingMoveAsync(vm.DegradedCache, XamlRoot);
        }
    }

    // A size the volume can't hold is put back by CommitCacheSizeDraft, which sends nothing.
    private void OnSaveCache(object sender, RoutedEventArgs e) => Apply(vm =>
    {
        if (vm.CacheLimitValidation.CommittableGigabytes is null) vm.CommitCacheSizeDraft();
        else vm.SaveCacheChanges();
    });
    private void OnResetCacheSize(object sender, RoutedEventArgs e) => Apply(vm => vm.ResetCacheSizeDraftToDefault());
    private void OnResetCacheLocation(object sender, RoutedEventArgs e) => Apply(vm => vm.ResetCacheLocationDraftToDefault());
    private void OnClearCache(object sender, RoutedEventArgs e) => Apply(vm => vm.ClearCache());
    private void OnResetPinnedFiles(object sender, RoutedEventArgs e) => Apply(vm => vm.ResetPinnedFiles());
    private void OnOpenLogs(object sender, RoutedEventArgs e) => Apply(vm => vm.OpenLogsFolder());
    private void OnDismissError(object sender, RoutedEventArgs e) => Apply(vm => vm.DismissToggleError());
    private void OnDismissNotice(object sender, RoutedEventArgs e) => Apply(vm => vm.DismissBannerMessage());

    private void OnRestartHelper(object sender, RoutedEventArgs e) => _ = ConfirmSystemActionAsync(SettingsViewModel.SystemAction.Restart);
    private void OnShutDownHelper(object sender, RoutedEventArgs e) => _ = ConfirmSystemActionAsync(SettingsViewModel.SystemAction.ShutDown);

    /// <summary>Restart and shut down run only after the user confirms them.</summary>
    private async Task ConfirmSystemActionAsync(SettingsViewModel.SystemAction action)
    {
        if (_viewModel is not { } vm)
        {
            return;
        }
        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = vm.SystemActionTitle(action),
            Content = vm.SystemActionMessage(action),
            PrimaryButtonText = vm.SystemActionConfirm(action),
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
        };
        if (await dialog.ShowAsync() == ContentDialogResult.Primary)
        {
            vm.RunSystemAction(action);
        }
    }

    private void Apply(Action<SettingsViewModel> change)
    {
        if (!_rendering && _viewModel is { } vm)
        {
            change(vm);
        }
    }

    private static Visibility Visible(bool visible) => visible ? Visibility.Visible : Visibility.Collapsed;
}
