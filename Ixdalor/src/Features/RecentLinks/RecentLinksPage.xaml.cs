/*
 * Shows recent links as hand-built button rows drawn from a view model, and rebuilds every row
 * whenever the view model's store raises Changed. Attach subscribes Render to that store and draws
 * at once. Detach undoes the subscription and drops the per-row run subscriptions, so each Attach
 * needs a matching Detach. Rows with a download run get a progress bar and label, kept current
 * through the run's PropertyChanged and tracked in a dictionary that every render empties and
 * refills. Row clicks and Enter in the paste box raise OpenRequested, while the log-in and sign-up
 * buttons first confirm a download stop when the view model says one would happen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Ixdalor.Core.Components;
using static Ixdalor.Core.DeepLink;
using Ixdalor.Core.Logging;
using Ixdalor.Features.ReceivePage;
using static Ixdalor.Features.UploadLinks.LinkFunnel;
using Windows.System;
using Windows.UI;

namespace Ixdalor.Features.RecentLinks;

public sealed partial class RecentLinksPage : UserControl
{
    const string LogCategory = "RecentLinks";

    RecentLinksViewModel _viewModel;
    /// <summary>
    /// Holds the run, bar and label for each link id whose row currently shows progress. Trailing
    /// fills it during Render and UnwatchRuns empties it, so it only reaches controls that are
    /// still on screen.
    /// </summary>
    readonly Dictionary<Guid, (LinkDownloadRun Run, ProgressBar Bar, TextBlock Label)> _progressRows = new();

    public RecentLinksPage()
    {
        InitializeComponent();
    }

    public event Action LoginRequested;
    public event Action SignupRequested;

    // Every row, pill and paste submission crosses this one line — the page
    // itself imports nothing about where a saved link opens.
    public event Action<Destination> OpenRequested;

    public void Attach(RecentLinksViewModel viewModel)
    {
        // Detaching first means a second Attach, even with the same view model, never leaves
        // Render subscribed twice to a store.
        Detach();
        _viewModel = viewModel;
        viewModel.Store.Changed += Render;
        Render();
    }

    /// <summary>
    /// With no view model attached, this returns an already completed task rather than null, so
    /// callers can always await it.
    /// </summary>
    public Task RefreshAvailabilityAsync() => _viewModel?.RefreshAvailabilityAsync() ?? Task.CompletedTask;

    public void SetNotice(string notice)
    {
        NoticeText.Text = notice ?? "";
        // Only a null notice hides the text; an empty string keeps it visible with nothing in it.
        NoticeText.Visibility = notice == null ? Visibility.Collapsed : Visibility.Visible;
    }

    public void Detach()
    {
        if (_viewModel != null)
            _viewModel.Store.Changed -= Render;
        _viewModel = null;
        UnwatchRuns();
    }

    void Render()
    {
        // Subscriptions go first because the tracked bars and labels belong to the rows about to
        // be cleared. The null check comes after the clear, so a render with no view model leaves
        // an empty list.
        UnwatchRuns();
        LinkList.Children.Clear();

        if (_viewModel == null) return;

        // Only the first row is built with a zero top border, so the 1-pixel lines fall between
        // rows and never above the list.
        var first = true;
        foreach (var row in _viewModel.Rows)
        {
            LinkList.Children.Add(BuildRow(row, first));
            first = false;
        }
    }

    // A hand-built Button rather than a DataTemplate + ListView, because a ListView's default
    // Padding and item-container style are each worth more than this row is.
    Button BuildRow(RecentLinksViewModel.Row row, bool first)
    {
        var link = row.Link;

        // A dimmed link fades its whole row, thumbnail and text included, to 0.6 opacity.
        var inner = new Grid
        {
            Padding = new Thickness(10, 10, 14, 10),
            ColumnSpacing = 12,
            Opacity = link.IsDimmed ? 0.6 : 1,
        };
        // Columns in order are the thumbnail, the name and meta line taking all remaining width,
        // the trailing status, and the chevron.
        inner.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        inner.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        inner.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        inner.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        inner.Children.Add(Thumbnail(link));

        var metaStack = new StackPanel { Spacing = 2, VerticalAlignment = VerticalAlignment.Center };
        metaStack.Children.Add(new TextBlock
        {
            Text = link.Name,
            FontSize = 13,
            FontWeight = FontWeights.Medium,
            Foreground = Brush("IxdalorNeutral0Brush"),
            TextTrimming = TextTrimming.CharacterEllipsis,
        });
        metaStack.Children.Add(new TextBlock
        {
            Text = link.MetaLine,
            FontSize = 12,
            Opacity = 0.6,
            Foreground = Brush("IxdalorNeutral0Brush"),
            TextTrimming = TextTrimming.CharacterEllipsis,
        });
        Grid.SetColumn(metaStack, 1);
        inner.Children.Add(metaStack);

        var trailing = Trailing(row);
        Grid.SetColumn(trailing, 2);
        inner.Children.Add(trailing);

        var chevron = new FontIcon
        {
            Glyph = "\uE76C",
            FontSize = 11,
            Opacity = 0.4,
            Foreground = Brush("IxdalorNeutral0Brush"),
            VerticalAlignment = VerticalAlignment.Center,
        };
        Grid.SetColumn(chevron, 3);
        inner.Children.Add(chevron);

        var button = new Button
        {
            Content = inner,
            Padding = new Thickness(0),
            CornerRadius = new CornerRadius(0),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.Transparent),
            BorderBrush = new Microsoft.UI.Xaml.Media.SolidColorBrush(Color.FromArgb(0x12, 0xFF, 0xFF, 0xFF)),
            BorderThickness = new Thickness(0, first ? 0 : 1, 0, 0),
        };
        AutomationPropertiesName(button, link.Name + ", " + link.MetaLine);
        // The destination is worked out from this row's captured link at click time, not when the
        // row is built.
        button.Click += (_, _) => OpenRequested?.Invoke(RecentLinksViewModel.Destination(link));

        return button;
    }

    /// <summary>
    /// Picks one trailing element in priority order: a progress stack when the row has a run,
    /// otherwise a pill when Pill is non-null, otherwise the Opened text, which is empty when
    /// Opened is null.
    /// </summary>
    FrameworkElement Trailing(RecentLinksViewModel.Row row)
    {
        var run = row.Progress;
        if (run != null)
        {
            var bar = new ProgressBar
            {
                Minimum = 0,
                Maximum = 1,
                Height = 4,
                Foreground = Brush("IxdalorBlue300Brush"),
                Background = Brush("IxdalorBlueGray700Brush"),
            };
            var label = new TextBlock
            {
                FontSize = 12,
                FontWeight = FontWeights.Medium,
                Foreground = Brush("IxdalorBlueGray300Brush"),
            };
            var stack = new StackPanel { Width = 150, Spacing = 5, VerticalAlignment = VerticalAlignment.Center };
            stack.Children.Add(bar);
            stack.Children.Add(label);

            // Registering the run is what lets later property changes find this bar and label; the
            // next Render or Detach drops the subscription.
            _progressRows[row.Link.Id] = (run, bar, label);
            run.PropertyChanged += OnRunPropertyChanged;
            // Filled once here so the bar and label show the run's current state before its first
            // change arrives.
            UpdateProgress(run, bar, label);
            return stack;
        }

        var pill = row.Pill;
        if (pill != null)
        {
            return new Border
            {
                Padding = new Thickness(6, 2, 6, 2),
                CornerRadius = new CornerRadius(999),
                VerticalAlignment = VerticalAlignment.Center,
                Background = Brush("IxdalorBlueGray500Brush"),
                Child = new TextBlock
                {
                    Text = pill,
                    FontSize = 10,
                    FontWeight = FontWeights.Medium,
                    Foreground = Brush("IxdalorBlueGray100Brush"),
                },
            };
        }

        return new TextBlock
        {
            Text = row.Opened ?? "",
            FontSize = 12,
            Opacity = 0.6,
            Foreground = Brush("IxdalorNeutral0Brush"),
            VerticalAlignment = VerticalAlignment.Center,
        };
    }

    void OnRunPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (sender is not LinkDownloadRun run) return;

        // A run that ends while its row is on screen — completes, fails, cancels — leaves that row
        // on its done or failed render.
        if (e.PropertyName == "CurrentPhase" && !run.IsActive)
        {
            Render();
            return;
        }

        // Any other change updates only the controls registered for this exact run object, matched
        // by reference.
        foreach (var (_, (liveRun, bar, label)) in _progressRows)
            if (ReferenceEquals(liveRun, run))
                UpdateProgress(run, bar, label);
    }

    static void UpdateProgress(LinkDownloadRun run, ProgressBar bar, TextBlock label)
    {
        // Fraction is nullable. When present, for example 0.25, the 0-to-1 bar shows a quarter
        // filled.
        if (run.Progress.Fraction is { } fraction)
        {
            bar.IsIndeterminate = false;
            bar.Value = fraction;
        }
        else
        {
            // No total yet (or unknown) — an indeterminate sweep, not a frozen zero.
            bar.IsIndeterminate = true;
        }

        // The label is rebuilt in both branches from the byte counts, the fraction and the
        // transfer rate.
        label.Text = RecentLink.ProgressLabel(run.Progress.BytesReceived, run.Progress.BytesTotal, run.Progress.Fraction, run.BytesPerSecond);
    }

    // Render rebuilds every row, so every run's subscription needs dropping before it does.
    void UnwatchRuns()
    {
        foreach (var (_, (run, _, _)) in _progressRows)
            run.PropertyChanged -= OnRunPropertyChanged;
        _progressRows.Clear();
    }

    static FrameworkElement Thumbnail(RecentLink link)
    {
        // The kind's ink colours the glyph and tints the box background at alpha 0x24, 36 of 255,
        // roughly 14 percent.
        var ink = Ink(link.LinkKind);

        var box = new Border
        {
            Width = 56,
            Height = 36,
            CornerRadius = new CornerRadius(5),
            Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(Color.FromArgb(0x24, ink.R, ink.G, ink.B)),
            Child = new FontIcon
            {
                Glyph = Glyph(link.LinkKind),
                FontSize = 14,
                Foreground = new Microsoft.UI.Xaml.Media.SolidColorBrush(ink),
            },
        };

        // A sender account's picture, where there is one.
        if (link.PersonPictureUrl is { } pictureUrl)
        {
            // The picture replaces the glyph as the box's child. The load is not awaited, so the
            // thumbnail returns at once and the image fills in later.
            var picture = new Image { Stretch = Microsoft.UI.Xaml.Media.Stretch.UniformToFill };
            box.Child = picture;
            _ = LoadPictureAsync(picture, pictureUrl);
        }

        // The badge repeats the kind glyph at the bottom-right corner, and its negative margins
        // push it 4 pixels past the box edges.
        var badge = new Border
        {
            Width = 18,
            Height = 18,
            CornerRadius = new CornerRadius(9),
            BorderThickness = new Thickness(1.5),
            BorderBrush = Brush("IxdalorBlueGray700Brush"),
            Background = Brush("IxdalorBlueGray800Brush"),
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Bottom,
            Margin = new Thickness(0, 0, -4, -4),
            Child = new FontIcon
            {
                Glyph = Glyph(link.LinkKind),
                FontSize = 9,
                Foreground = new Microsoft.UI.Xaml.Media.SolidColorBrush(ink),
            },
        };

        // The grid matches the box size, so the badge's negative margins make it overhang the
        // corner rather than grow the layout.
        var grid = new Grid
        {
            Width = 56,
            Height = 36,
            VerticalAlignment = VerticalAlignment.Center,
            Children = { box, badge },
        };

        return grid;
    }

    // A failure leaves the kind glyph standing — a missing picture costs nothing.
    static async Task LoadPictureAsync(Image image, string url)
    {
        try
        {
            // Source is only assigned after a successful load; on failure the image stays empty.
            image.Source = await AuthenticatedImageLoader.LoadAsync(url);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, "load sender picture failed: " + ex.Message);
        }
    }

    /// <summary>
    /// Upload and Download each have their own glyph, and every other kind shares the third.
    /// </summary>
    static string Glyph(RecentLink.Kind kind) => kind switch
    {
        RecentLink.Kind.Upload => "\uE898",
        RecentLink.Kind.Download => "\uE896",
        _ => "\uE90A",
    };

    /// <summary>
    /// Upload reads its colour from the same app resource the progress bar uses, while the other
    /// kinds use fixed opaque colours.
    /// </summary>
    static Color Ink(RecentLink.Kind kind) => kind switch
    {
        // Link.Ink.Upload / Link.Ink.Download / Link.Ink.File from the mock.
        RecentLink.Kind.Upload => ((Microsoft.UI.Xaml.Media.SolidColorBrush)Brush("IxdalorBlue300Brush")).Color,
        RecentLink.Kind.Download => Color.FromArgb(0xFF, 0x00, 0xFF, 0xE0),
        _ => Color.FromArgb(0xFF, 0xFF, 0x3C, 0xBD),
    };

    /// <summary>
    /// Looks the key up in the application-wide resources and casts the result to a Brush.
    /// </summary>
    static Microsoft.UI.Xaml.Media.Brush Brush(string key) => (Microsoft.UI.Xaml.Media.Brush)Application.Current.Resources[key];

    static void AutomationPropertiesName(DependencyObject element, string name) =>
        AutomationProperties.SetName(element, name);

    async void OnLoginClick(object sender, RoutedEventArgs e)
    {
        // LoginRequested is raised only after the confirmation returns true.
        if (await ConfirmDownloadStopAsync())
            LoginRequested?.Invoke();
    }

    async void OnSignupClick(object sender, RoutedEventArgs e) =>
        await SignupAsync(AccountPlacement.Header);

    // The aside CTA — same request, a different impression bucket.
    async void OnAsideSignupClick(object sender, RoutedEventArgs e) =>
        await SignupAsync(AccountPlacement.Aside);

    async Task SignupAsync(AccountPlacement placement)
    {
        // A declined or failed confirmation returns before reporting, so only sign-ups that go
        // ahead are counted. With no view model the report is skipped, but SignupRequested is
        // still raised.
        if (!await ConfirmDownloadStopAsync()) return;
        _viewModel?.ReportCreateAccount(placement);
        SignupRequested?.Invoke();
    }

    // Log-in is the one action here that stops an in-flight download rather than promoting or
    // discarding it, so it asks first — returns whether to go ahead.
    async Task<bool> ConfirmDownloadStopAsync()
    {
        // The property pattern matches only a non-null view model whose flag is true. A null view
        // model or a false flag goes ahead without asking.
        if (_viewModel is not { LoginStopsADownload: true }) return true;

        // ContentDialog allocates from the XAML framework — a cast failure here
        // must not propagate out of an async void handler and take the process down.
        try
        {
            var dialog = new ContentDialog
            {
                XamlRoot = XamlRoot,
                Title = "Stop the download?",
                Content = "Logging in stops the files still copying. Downloading them again picks up where they left off.",
                PrimaryButtonText = "Continue",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Close,
            };

            // Only the Continue button gives true; Cancel, the default Close button and dismissing
            // the dialog all give false.
            return await dialog.ShowAsync() == ContentDialogResult.Primary;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"stop-download dialog failed: {ex.Message}");
            // A dialog failure is treated as Cancel, so the log-in or sign-up does not proceed.
            return false;
        }
    }

    void OnPasteKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != VirtualKey.Enter) return;
        // Marking Enter handled keeps it from also being processed elsewhere once the page has
        // acted on it.
        e.Handled = true;

        // There are three outcomes: an error is shown and the text is kept, a null destination
        // without an error does nothing, and a destination clears the box and is raised.
        var destination = RecentLinksViewModel.PastedDestination(PasteBox.Text, out var error);
        if (error != null)
        {
            PasteError.Text = error;
            PasteError.Visibility = Visibility.Visible;
            return;
        }

        if (destination == null) return;

        PasteBox.Text = "";
        OpenRequested?.Invoke(destination);
    }

    /// <summary>
    /// Any edit hides the last paste error until the next Enter checks the text again.
    /// </summary>
    void OnPasteTextChanged(object sender, TextChangedEventArgs e) =>
        PasteError.Visibility = Visibility.Collapsed;
}
