/*
 * A WinUI user control that shows and edits one upload link, driven by the view model it finds in
 * its DataContext. Attach moves the subscriptions to that view model's PropertyChanged and
 * OperationFailed events, then RenderAll pushes every value into the controls; after that, each
 * property change redraws only its own section. Control events write back into the view model and
 * call its save, send, copy or load methods, and outcomes are raised through ToastRequested. A
 * shared _syncing flag is set while the view itself writes to controls, so the change events this
 * causes are ignored rather than echoed back.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Core.Components;

namespace Ixdalor.Features.UploadLinks;

public sealed partial class UploadLinkDetailView : UserControl
{
    /// <summary>
    /// Days ahead of now used as the expiry when the toggle is switched on and the view model has
    /// no ExpiresAt yet.
    /// </summary>
    private const double DefaultExpirationDays = 7;

    private UploadLinkDetailViewModel? _vm;
    /// <summary>
    /// True only while the view writes view-model values into controls. Every input handler that
    /// checks it returns early, so programmatic updates never schedule saves or feed back into the
    /// view model.
    /// </summary>
    private bool _syncing;
    /// <summary>
    /// Static, so it is shared by all instances; it is the background of the unselected tab button.
    /// </summary>
    private static readonly Brush Transparent = new SolidColorBrush(Colors.Transparent);

    /// <summary>
    /// Carries the message text and variant out to the host; this control only raises the event.
    /// </summary>
    public event Action<string, IxdalorToastVariant>? ToastRequested;

    public UploadLinkDetailView()
    {
        InitializeComponent();

        // Submitting in the recipients input sends the email the same way the Send button does.
        // The task is discarded, so its result only shows through RenderSendError and the success
        // toast.
        RecipientsPills.Submit += () => _ = SendEmailAsync();

        // Any DataContext that is not an UploadLinkDetailViewModel detaches the current one and
        // shows the placeholder.
        DataContextChanged += (_, args) =>
            Attach(args.NewValue as UploadLinkDetailViewModel);
    }

    private void Attach(UploadLinkDetailViewModel? vm)
    {
        // Re-attaching the same instance would subscribe the handlers a second time.
        if (ReferenceEquals(_vm, vm)) return;

        // The old view model is unsubscribed first, so it can no longer redraw this view or raise
        // toasts through it.
        if (_vm is not null)
        {
            _vm.PropertyChanged -= OnViewModelChanged;
            _vm.OperationFailed -= OnOperationFailed;
        }

        _vm = vm;

        if (_vm is not null)
        {
            _vm.PropertyChanged += OnViewModelChanged;
            _vm.OperationFailed += OnOperationFailed;
            RecipientsPills.Bind(_vm);
        }

        RenderAll();

        // When the view model arrives with the Files tab already active, no tab click will trigger
        // the load, so it is started here.
        if (_vm?.ActiveTab == UploadLinkDetailViewModel.DetailTab.Files)
            _ = _vm.LoadFilesIfNeededAsync();
    }

    private void OnViewModelChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (_vm is null) return;
        switch (e.PropertyName)
        {
            case nameof(UploadLinkDetailViewModel.Name):
                HeaderName.Text = _vm.Name;
                // The box is only overwritten when it lacks focus, so an edit in progress keeps
                // its text and caret.
                if (NameBox.FocusState == FocusState.Unfocused)
                    SetText(NameBox, _vm.Name);
                break;
            case nameof(UploadLinkDetailViewModel.RequirePassword):
                RenderPassword();
                break;
            // Both properties redraw the row, because the saving flag controls whether the toggle
            // is enabled.
            case nameof(UploadLinkDetailViewModel.RequireFolderName) or nameof(UploadLinkDetailViewModel.IsSavingRequireFolderName):
                RenderFolderName();
                break;
            case nameof(UploadLinkDetailViewModel.HasExpiration) or nameof(UploadLinkDetailViewModel.ExpiresAt):
                RenderExpiration();
                break;
            case nameof(UploadLinkDetailViewModel.Message):
                MessageCount.Text = _vm.MessageCharacterCountLabel;
                if (MessageBox.FocusState == FocusState.Unfocused)
                    SetText(MessageBox, _vm.Message);
                break;
            case nameof(UploadLinkDetailViewModel.SendError):
                RenderSendError();
                break;
            case nameof(UploadLinkDetailViewModel.ActiveTab):
                RenderTabs();
                break;
            case nameof(UploadLinkDetailViewModel.CurrentShareTab):
                RenderShareTab();
                break;
            case nameof(UploadLinkDetailViewModel.Files):
                RenderFiles();
                break;
        }
    }

    private void RenderAll()
    {
        if (_vm is null)
        {
            PlaceholderPanel.Visibility = Visibility.Visible;
            ContentRoot.Visibility = Visibility.Collapsed;
            return;
        }

        PlaceholderPanel.Visibility = Visibility.Collapsed;
        ContentRoot.Visibility = Visibility.Visible;

        // Guards the direct Text assignments, so OnNameChanged and OnMessageChanged don't write
        // the same values back and schedule a save.
        _syncing = true;
        try
        {
            HeaderName.Text = _vm.Name;
            NameBox.Text = _vm.Name;
            UrlText.Text = _vm.Url;
            MessageBox.Text = _vm.Message;
            MessageCount.Text = _vm.MessageCharacterCountLabel;
        }
        finally
        {
            _syncing = false;
        }

        // Each of these render methods sets its own guard where it writes to input controls.
        RenderFolderName();
        RenderPassword();
        RenderExpiration();
        RenderSendError();
        RenderTabs();
        RenderShareTab();
        RenderFiles();
    }

    private void RenderShareTab()
    {
        if (_vm is null) return;
        QrView.Bind(_vm.QrCode, "Scan to open the upload on another device");
        // The first argument is true when the QR tab is the selected share tab.
        ShareTabUi.Render(_vm.CurrentShareTab == UploadLinkDetailViewModel.ShareTab.Qr,
            ShareLinkTabButton, ShareQrTabButton, CopyContent, QrView);
    }

    private void OnShareLinkTabClicked(object sender, RoutedEventArgs e)
    {
        if (_vm is not null) _vm.CurrentShareTab = UploadLinkDetailViewModel.ShareTab.Link;
    }

    private void OnShareQrTabClicked(object sender, RoutedEventArgs e)
    {
        if (_vm is not null) _vm.CurrentShareTab = UploadLinkDetailViewModel.ShareTab.Qr;
    }

    private void RenderPassword()
    {
        if (_vm is null) return;
        _syncing = true;
        try
        {
            // Setting IsOn raises Toggled; the guard stops OnPasswordToggled from treating this as
            // a user action.
            PasswordToggle.IsOn = _vm.RequirePassword;
        }
        finally
        {
            _syncing = false;
        }

        PasswordArea.Visibility = _vm.RequirePassword ? Visibility.Visible : Visibility.Collapsed;
    }

    private void RenderFolderName()
    {
        if (_vm is null) return;
        // RequireFolderName is nullable: null hides the row, while true or false shows it with the
        // toggle on or off. For example, false gives a visible row with the toggle off.
        FolderNameRow.Visibility = _vm.RequireFolderName.HasValue
            ? Visibility.Visible
            : Visibility.Collapsed;

        _syncing = true;
        try
        {
            FolderNameToggle.IsOn = _vm.RequireFolderName == true;
            // The toggle is disabled while a save is in flight, so a second change can't start
            // before the first finishes.
            FolderNameToggle.IsEnabled = !_vm.IsSavingRequireFolderName;
        }
        finally
        {
            _syncing = false;
        }
    }

    private void RenderExpiration()
    {
        if (_vm is null) return;
        _syncing = true;
        try
        {
            ExpirationToggle.IsOn = _vm.HasExpiration;
            ExpirationPicker.Visibility = _vm.HasExpiration
                ? Visibility.Visible
                : Visibility.Collapsed;
            ExpirationPicker.Date = _vm.ExpiresAt;
        }
        finally
        {
            _syncing = false;
        }
    }

    private void RenderSendError()
    {
        if (_vm is null) return;
        // SendError wins over RecipientError. When both are null or empty, the text is cleared and
        // hidden.
        var error = _vm.SendError ?? _vm.RecipientError;
        SendErrorText.Text = error ?? string.Empty;
        SendErrorText.Visibility = string.IsNullOrEmpty(error)
            ? Visibility.Collapsed
            : Visibility.Visible;
    }

    private void RenderTabs()
    {
        if (_vm is null) return;
        // Exactly one tab button gets the highlight background and primary text, and only the
        // matching panel is visible.
        var details = _vm.ActiveTab == UploadLinkDetailViewModel.DetailTab.Details;
        DetailsTabButton.Background = details ? GetBrush("IxdalorBlueGray700Brush") : Transparent;
        FilesTabButton.Background = details ? Transparent : GetBrush("IxdalorBlueGray700Brush");
        DetailsTabButton.Foreground = details
            ? GetBrush("IxdalorTextPrimaryBrush")
            : GetBrush("IxdalorTextMutedBrush");
        FilesTabButton.Foreground = details
            ? GetBrush("IxdalorTextMutedBrush")
            : GetBrush("IxdalorTextPrimaryBrush");

        DetailsScroller.Visibility = details ? Visibility.Visible : Visibility.Collapsed;
        FilesTab.Visibility = details ? Visibility.Collapsed : Visibility.Visible;
    }

    private void RenderFiles()
    {
        if (_vm is null) return;
        var state = _vm.Files;
        var entries = state.Data;
        var hasEntries = entries is { Count: > 0 };
        // The spinner shows only when there is no data yet and the phase is Loading, so a reload
        // with existing entries keeps the list visible. Example: Data null and phase Failure hides
        // the spinner and the list and shows the failure text.
        var isLoading = entries is null && state.Phase == Ixdalor.Core.Models.LoadPhase.Loading;

        FilesLoading.IsActive = isLoading;
        FilesLoading.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
        FilesScroller.Visibility = hasEntries ? Visibility.Visible : Visibility.Collapsed;
        FilesEmpty.Visibility = !hasEntries && !isLoading ? Visibility.Visible : Visibility.Collapsed;
        FilesEmpty.Text = state.Phase == Ixdalor.Core.Models.LoadPhase.Failure
            ? "Couldn't load uploaded files."
            : "No files uploaded yet";

        // Rows are rebuilt from scratch on every Files change.
        FilesHost.Children.Clear();
        if (entries is null) return;
        foreach (var file in entries) FilesHost.Children.Add(BuildFileRow(file));
    }

    private FrameworkElement BuildFileRow(UploadLinkFileEntry file)
    {
        var grid = new Grid
        {
            Height = 36,
            Padding = new Thickness(8, 0, 8, 0),
            ColumnSpacing = 8,
        };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var name = new TextBlock
        {
            Text = file.DisplayName,
            Style = GetStyle("IxdalorLabelMd"),
            Foreground = GetBrush("IxdalorTextPrimaryBrush"),
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis,
        };
        Grid.SetColumn(name, 0);
        grid.Children.Add(name);

        var size = new TextBlock
        {
            Text = file.SizeBytes > 0 ? FormatBytes(file.SizeBytes) : "—",
            Style = GetStyle("IxdalorLabelSm"),
            Foreground = GetBrush("IxdalorTextSecondaryBrush"),
            VerticalAlignment = VerticalAlignment.Center,
        };
        Grid.SetColumn(size, 1);
        grid.Children.Add(size);

        return grid;
    }

    private void OnNameChanged(object sender, TextChangedEventArgs e)
    {
        // Each keystroke updates Name and schedules a save; losing focus calls
        // SaveNameIfNeededAsync right away.
        if (_syncing || _vm is null) return;
        _vm.Name = NameBox.Text;
        _vm.ScheduleNameSave();
    }

    private void OnNameLostFocus(object sender, RoutedEventArgs e)
    {
        _vm?.SaveNameIfNeededAsync();
    }

    private async void OnPasswordToggled(object sender, RoutedEventArgs e)
    {
        if (_syncing || _vm is null) return;
        // Switching on only sets the local flag and reveals the password area; nothing is sent
        // until Save is clicked. Switching off awaits the clear and then redraws from
        // RequirePassword, so the toggle shows whatever state the view model ends up in.
        if (PasswordToggle.IsOn)
        {
            _vm.RequirePassword = true;
            PasswordArea.Visibility = Visibility.Visible;
        }
        else
        {
            await _vm.ClearPasswordAsync();
            RenderPassword();
        }
    }

    private async void OnFolderNameToggled(object sender, RoutedEventArgs e)
    {
        if (_syncing || _vm is null) return;
        await _vm.SetRequireFolderNameAsync(FolderNameToggle.IsOn);
        // Redrawing after the await makes the toggle show the view model's final value, rather
        // than the value the user clicked.
        RenderFolderName();
    }

    private void OnSavePasswordClicked(object sender, RoutedEventArgs e)
    {
        if (_vm is null) return;
        _vm.Password = PasswordBox.Password;
        _ = _vm.SavePasswordAsync();
    }

    private async void OnExpirationToggled(object sender, RoutedEventArgs e)
    {
        if (_syncing || _vm is null) return;
        if (ExpirationToggle.IsOn)
        {
            // With no existing date this becomes now plus 7 days.
            var date = _vm.ExpiresAt ?? DateTimeOffset.Now.AddDays(DefaultExpirationDays);
            await _vm.UpdateExpirationAsync(date);
        }
        else
        {
            await _vm.ClearExpirationAsync();
        }
        RenderExpiration();
    }

    private void OnExpirationDateChanged(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
    {
        // A cleared picker (null NewDate) is ignored and does not clear the expiry.
        if (_syncing || _vm is null || args.NewDate is not { } date) return;
        _ = _vm.UpdateExpirationAsync(date);
    }

    private void OnMessageChanged(object sender, TextChangedEventArgs e)
    {
        if (_syncing || _vm is null) return;
        _vm.Message = MessageBox.Text;
        // When the view model's setter stores a different string than the one typed, the box is
        // rewritten to match and the caret is moved to the end.
        if (MessageBox.Text != _vm.Message)
        {
            SetText(MessageBox, _vm.Message);
            MessageBox.SelectionStart = _vm.Message.Length;
        }
    }

    private void OnSendClicked(object sender, RoutedEventArgs e) => _ = SendEmailAsync();

    private async Task SendEmailAsync()
    {
        if (_vm is null) return;
        var sent = await _vm.SendEmailAsync();
        // Errors are redrawn after every attempt, whether or not it succeeded; the toast appears
        // only on success.
        RenderSendError();
        if (sent) ToastRequested?.Invoke("Upload link email sent", IxdalorToastVariant.Success);
    }

    private void OnCopyClicked(object sender, RoutedEventArgs e)
    {
        // With no view model attached, this counts as a failed copy and gives the error toast.
        var copied = _vm?.CopyUrl() == true;
        ToastRequested?.Invoke(
            copied ? "Link copied to clipboard" : "Couldn't copy link",
            copied ? IxdalorToastVariant.Success : IxdalorToastVariant.Error);
    }

    private void OnOperationFailed(string message)
    {
        ToastRequested?.Invoke(message, IxdalorToastVariant.Error);
    }

    private void OnDetailsTabClicked(object sender, RoutedEventArgs e)
    {
        if (_vm is not null) _vm.ActiveTab = UploadLinkDetailViewModel.DetailTab.Details;
    }

    private void OnFilesTabClicked(object sender, RoutedEventArgs e)
    {
        if (_vm is null) return;
        _vm.ActiveTab = UploadLinkDetailViewModel.DetailTab.Files;
        _ = _vm.LoadFilesIfNeededAsync();
    }

    private void SetText(TextBox box, string value)
    {
        _syncing = true;
        try { box.Text = value; }
        finally { _syncing = false; }
    }

    private static string FormatBytes(long bytes)
    {
        // Divides by 1024 until the value is below 1024 or TB is reached. Examples: 500 gives "500
        // B", 1536 gives "1.5 KB", 1048576 gives "1 MB", since the "0.#" format drops a zero
        // decimal.
        string[] sizes = ["B", "KB", "MB", "GB", "TB"];
        double len = bytes;
        var order = 0;
        while (len >= 1024 && order < sizes.Length - 1)
        {
            order++;
            len /= 1024;
        }
        return order == 0 ? $"{bytes} B" : $"{len:0.#} {sizes[order]}";
    }

    /// <summary>
    /// Looks the key up in the application-wide resources on every call and casts the result.
    /// </summary>
    private static Brush GetBrush(string key) =>
        (Brush)Application.Current.Resources[key];

    private static Style GetStyle(string key) =>
        (Style)Application.Current.Resources[key];
}
