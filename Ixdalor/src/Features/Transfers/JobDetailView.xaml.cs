/*
 * Shows the detail pane for one transfer job, taken from a JobCardViewModel that arrives as the
 * DataContext. On any change it rebuilds the whole content tree in Render rather than patching it.
 * A redraw follows a change to the VM's Summary or Entries, a change to this job's link in
 * JobLinkStore.Shared, or a device-connection change while the job is in flight. Attach and Detach
 * move the VM subscriptions, and Loaded and Unloaded gate both the store subscription and the VM's
 * OnAppear/OnDisappear pair, which runs only while a VM is attached and the view is in the live
 * tree. Render shows a placeholder when no job row exists; otherwise it stacks an optional
 * attention banner, a header card with endpoints and bandwidth, a meta row with creator or link
 * plus times, and the file table. The meta row also starts one link load per link id and records
 * the lookup it drew, so OnLoaded can skip redundant redraws.
 */
using System;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Core.Components;
using Ixdalor.Services;
using static Ixdalor.GraphQL.JobStatus;

namespace Ixdalor.Features.Transfers
{
    // Port of `JobDetailView.swift`: header card (endpoints, bandwidth), meta row
    // (Started by / From link / timestamps), and the overview file table.
    public sealed partial class JobDetailView : UserControl
    {
        // Material-symbol glyphs look up to Material Icons; these are the segoe built-ins.
        private const string GlyphFolder = "\uE8B7";   // Folder
        private const string GlyphDocument = "\uE8A5"; // Document
        private const string GlyphArrow = "\uE72A";    // Forward
        private const string GlyphChevron = "\uE76C";  // ChevronRight
        private const string GlyphDone = "\uE930";     // Completed
        private const string GlyphFailed = "\uEA39";   // ErrorBadge
        private const string GlyphCanceled = "\uE711"; // Cancel
        private const string GlyphQueued = "\uEA3A";   // CircleRing
        private const string GlyphWarning = "\uE7BA";  // Warning — the upstream's interference triangle

        /// <summary>
        /// The attached view-model. Null means nothing is selected, and Render then shows the
        /// "Select a job" placeholder.
        /// </summary>
        private JobCardViewModel _vm;
        private bool _loaded;               // the visual tree is live (Loaded..Unloaded) -- the timer gate
        private bool _appeared;             // VM lifecycle: OnAppear happened, OnDisappear owed before detach
        /// <summary>
        /// Link id for which BuildMetaRow last called JobLinkStore.Shared.LoadAsync, so repeated
        /// renders of the same job don't re-request it. Detach and OnUnloaded reset it, so a new
        /// attachment or visual tree requests again.
        /// </summary>
        private Guid? _requestedLinkId;
        /// <summary>
        /// The lookup value the last BuildMetaRow drew with. OnLoaded compares the store's current
        /// lookup against it to decide whether the meta row is stale.
        /// </summary>
        private JobLinkLookup _drawnLinkLookup;

        /// <summary>
        /// DataContext changes drive which VM is attached, while Loaded/Unloaded drive whether the
        /// attached VM is told it is visible; the two are tracked independently.
        /// </summary>
        public JobDetailView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        /// <summary>
        /// Any DataContext that isn't a JobCardViewModel, null included, becomes Attach(null),
        /// which detaches and shows the "Select a job" placeholder.
        /// </summary>
        private void OnDataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            Attach(args.NewValue as JobCardViewModel);
        }

        private void Attach(JobCardViewModel vm)
        {
            // Reassigning the same instance is a no-op, so handlers are not removed and re-added
            // and OnDisappear/OnAppear don't fire in a pointless pair.
            if (ReferenceEquals(_vm, vm)) return;
            // Detach must run before _vm is overwritten, because it unhooks handlers from, and
            // pays any owed OnDisappear to, the outgoing VM.
            Detach();
            _vm = vm;
            if (_vm != null)
            {
                _vm.PropertyChanged += OnViewModelChanged;
                // DeviceConnections may be absent, so the handler is hooked only when a monitor
                // exists; Detach unhooks with the same null check.
                if (_vm.DeviceConnections is { } monitor) monitor.Changed += OnDeviceConnectionsChanged;
                // Does nothing if the view isn't loaded yet; OnLoaded calls AppearIfReady again
                // once the tree is live.
                AppearIfReady();
            }
            // Runs for a null VM too, so the placeholder replaces the previous job's cards.
            Render();
        }

        // A device's connection-path flags landed: redraw only while this job waits, so the relay
        // tag hugs a device connecting the instant a relayed job starts, not when it next polls.
        private void OnDeviceConnectionsChanged()
        {
            // With no summary row the null-conditional comparison is false, so nothing is redrawn;
            // the relay tag only matters for a job still in flight.
            if (_vm?.Summary.Data?.DisplayState == JobDisplayState.InFlight) Render();
        }

        // The Shared changed: redraw only when it's THIS job's link (a link edit lands the
        // same way the Mac's @Observable reactivity does).
        private void OnJobLinkChanged(Guid linkId)
        {
            // A missing row gives a null LinkId, and a null Guid? never equals a real link id, so
            // views without a job or without a link ignore every store change.
            if (LinkId(_vm?.Summary.Data) == linkId) Render();
        }

        private static Guid? LinkId(JobRow row) => row?.LinkId;

        // The Mac disarms the 1 s sampling loop while no job's shown (every list's onDisappear):
        // OnAppear/OnDisappear balance on the VM, so the shell parks a detached view (null
        // DataContext) without -- or without double -- firing OnDisappear.
        private void AppearIfReady()
        {
            // All three gates must pass. Example: if DataContext is set before Loaded, Attach
            // calls this with _loaded false and it returns; OnLoaded then sets _loaded and calls
            // it again, firing OnAppear once. _appeared stops a second OnAppear if both paths
            // reach here.
            if (_vm == null || _appeared || !_loaded) return;
            _vm.OnAppear();
            _appeared = true;
            // Not awaited. When loading updates Entries, the PropertyChanged handler in
            // OnViewModelChanged triggers the redraw.
            _vm.EnsureEntriesLoadedAsync();
        }

        /// <summary>
        /// Undoes Attach for the current VM. It returns at once when nothing is attached, so
        /// repeated calls do nothing.
        /// </summary>
        private void Detach()
        {
            if (_vm == null) return;
            _vm.PropertyChanged -= OnViewModelChanged;
            if (_vm.DeviceConnections is { } monitor) monitor.Changed -= OnDeviceConnectionsChanged;
            // Reset so that a later VM whose job points at the same link still issues its own load
            // request from BuildMetaRow.
            _requestedLinkId = null;
            // OnDisappear is owed only if OnAppear ran. If OnUnloaded already paid it, _appeared
            // is false and this is skipped.
            if (_appeared)
            {
                _vm.OnDisappear();
                _appeared = false;
            }
            _vm = null;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            _loaded = true;
            // Removing before adding keeps exactly one registration even if Loaded fires again
            // without an Unloaded in between.
            JobLinkStore.Shared.Changed -= OnJobLinkChanged;
            JobLinkStore.Shared.Changed += OnJobLinkChanged;
            AppearIfReady();
            var lookup = JobLinkStore.Shared.DetailLookup(LinkId(_vm?.Summary.Data));
            // Redraws when the last lookup failed or when the store's lookup differs from the one
            // last drawn. Because OnUnloaded cleared _requestedLinkId, that redraw also reaches
            // BuildMetaRow's LoadAsync call again.
            if (lookup is JobLinkLookup.Failed || !Equals(lookup, _drawnLinkLookup)) Render();
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // While false, AppearIfReady refuses to call OnAppear, even if a new DataContext
            // arrives.
            _loaded = false;
            JobLinkStore.Shared.Changed -= OnJobLinkChanged;
            // New visual tree = blank cache = must re-request the loaded link.
            _requestedLinkId = null;
            // The VM stays attached with its PropertyChanged and device handlers in place; only
            // the appear state is paid back, so reloading the same VM calls OnAppear again.
            if (_vm != null && _appeared)
            {
                _vm.OnDisappear();
                _appeared = false;
            }
        }

        /// <summary>
        /// Only Summary and Entries changes cause a redraw; every other property name is ignored.
        /// </summary>
        private void OnViewModelChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(JobCardViewModel.Summary) ||
                e.PropertyName == nameof(JobCardViewModel.Entries))
            {
                Render();
            }
        }

        // ---- rendering ----

        private void Render()
        {
            // Each call discards and rebuilds all cards, so nothing from a previous render
            // survives in ContentHost.
            var state = _vm?.Summary;
            var row = state?.Data;

            if (row == null)
            {
                // Three placeholder texts: no VM gives the selection prompt, a VM whose summary
                // phase is Failure gives the load error, and anything else gives the loading text.
                PlaceholderText.Text = _vm == null
                    ? "Select a job to view details"
                    : (state.Phase == Core.Models.LoadPhase.Failure ? "This job couldn't be loaded." : "Loading…");
                PlaceholderPanel.Visibility = Visibility.Visible;
                ContentScroller.Visibility = Visibility.Collapsed;
                // Cleared here too, so the previous job's cards don't linger inside the collapsed
                // scroller.
                ContentHost.Children.Clear();
                return;
            }

            PlaceholderPanel.Visibility = Visibility.Collapsed;
            ContentScroller.Visibility = Visibility.Visible;
            ContentHost.Children.Clear();

            var attention = row.Attention;
            // Order of the cards is banner (only when the row carries an attention), header, meta
            // row, then file table.
            if (attention != null) ContentHost.Children.Add(BuildAttentionBanner(attention));
            ContentHost.Children.Add(BuildHeaderCard(row));
            ContentHost.Children.Add(BuildMetaRow(row));
            ContentHost.Children.Add(BuildFileTableCard(row));
        }

        // ---- attention banner (the job doctor's diagnosis, in the detail) ----

        private FrameworkElement BuildAttentionBanner(JobAttention attention)
        {
            // Auto column for the icon and star column for the text, so long messages wrap beside
            // a fixed-width icon.
            var grid = new Grid { ColumnSpacing = 10 };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // Top-aligned with a 2-pixel nudge so the icon sits beside the first line of a wrapped
            // message instead of floating to its middle.
            var icon = new FontIcon { Glyph = GlyphWarning, FontSize = 14, Foreground = GetBrush("IxdalorYellow400Brush"), VerticalAlignment = VerticalAlignment.Top, Margin = new Thickness(0, 2, 0, 0) };
            Grid.SetColumn(icon, 0);
            grid.Children.Add(icon);

            var copy = new StackPanel { Spacing = 4 };
            copy.Children.Add(new TextBlock
            {
                Text = attention.Message, Style = GetStyle("IxdalorBodyMd"),
                Foreground = GetBrush("IxdalorTextPrimaryBrush"), TextWrapping = TextWrapping.Wrap,
            });
            // Finds the entry named by the attention among loaded entries. A null JobEntryId,
            // unloaded entries or no matching id all give null, and the file row is skipped.
            var file = _vm?.Entries.Data?.FirstOrDefault(e => attention.JobEntryId is { } id && e.Id == id);
            if (file != null) copy.Children.Add(BuildAttentionFile(file));
            // Produces text such as "Since 3:05 PM", with " · " and NextTry's text appended only
            // when NextTry returns non-null for the next attempt time.
            var since = "Since " + SinceText(attention.FirstSeenAt);
            if (TransferFormat.NextTry(attention.NextAttemptAt, DateTimeOffset.Now) is { } next) since += $" · {next}";
            copy.Children.Add(new TextBlock
            {
                Text = since, Style = GetStyle("IxdalorLabelSm"), Foreground = GetBrush("IxdalorTextSecondaryBrush"),
            });
            Grid.SetColumn(copy, 1);
            grid.Children.Add(copy);

            return new Border
            {
                CornerRadius = new CornerRadius(10), Padding = new Thickness(12),
                Background = GetBrush("IxdalorStatusWarningBackgroundBrush"),
                BorderBrush = GetBrush("IxdalorYellow400Brush", 0.22), BorderThickness = new Thickness(1),
                Child = grid,
            };
        }

        // Which file had the trouble — one small tagged row mirroring the files table.
        private FrameworkElement BuildAttentionFile(JobEntry entry)
        {
            // Auto icon column plus star name column; the name trims with an ellipsis rather than
            // widening the banner.
            var grid = new Grid { ColumnSpacing = 6 };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            var icon = new FontIcon
            {
                Glyph = entry.IsFolder ? GlyphFolder : GlyphDocument, FontSize = 11,
                Foreground = GetBrush("IxdalorTextSecondaryBrush"), VerticalAlignment = VerticalAlignment.Center,
            };
            Grid.SetColumn(icon, 0);
            grid.Children.Add(icon);
            var name = new TextBlock
            {
                Text = entry.DisplayName, Style = GetStyle("IxdalorCaptionMd"),
                Foreground = GetBrush("IxdalorTextPrimaryBrush"), TextTrimming = TextTrimming.CharacterEllipsis,
                VerticalAlignment = VerticalAlignment.Center,
            };
            Grid.SetColumn(name, 1);
            grid.Children.Add(name);
            return grid;
        }

        // ---- header card ----

        private FrameworkElement BuildHeaderCard(JobRow row)
        {
            // Endpoints and bandwidth rows each get 12 pixels of padding, with a 1-pixel divider
            // between them inside one card.
            var stack = new StackPanel { Spacing = 0 };

            var endpoints = BuildEndpointsRow(row);
            endpoints.Margin = new Thickness(12);
            stack.Children.Add(endpoints);

            stack.Children.Add(new Border { Height = 1, Background = GetBrush("IxdalorDividerBrush") });

            var bandwidth = BuildBandwidthRow(row);
            bandwidth.Margin = new Thickness(12);
            stack.Children.Add(bandwidth);

            return CardBorder(stack);
        }

        private FrameworkElement BuildEndpointsRow(JobRow row)
        {
            var grid = new Grid { ColumnSpacing = 8, VerticalAlignment = VerticalAlignment.Center };
            // Star, Auto, Star: source and destination split the leftover width equally, which
            // keeps the arrow group centred whatever the name lengths.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // The source never passes a name, so its block shows only the agent's name in bold; a
            // missing agent shows an em dash.
            var source = BuildEndpointBlock(
                name: null,
                agentName: row.SourceAgent?.DisplayName ?? "—",
                alignment: HorizontalAlignment.Left);
            Grid.SetColumn(source, 0);
            grid.Children.Add(source);

            // arrow + optional relay tag, centred
            var centre = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, VerticalAlignment = VerticalAlignment.Center };
            centre.Children.Add(BuildArrow());
            // When RelayedConnection returns non-null, the centre reads arrow, "relay" tag, arrow;
            // otherwise only a single arrow.
            if (_vm?.RelayedConnection(row) != null)
            {
                var tag = new Border
                {
                    Background = GetBrush("IxdalorStatusWarningBackgroundBrush"),
                    CornerRadius = new CornerRadius(4),
                    Padding = new Thickness(6, 2, 6, 2),
                    VerticalAlignment = VerticalAlignment.Center,
                    Child = new TextBlock
                    {
                        Text = "relay",
                        Style = GetStyle("IxdalorLabelXsBold"),
                        Foreground = GetBrush("IxdalorStatusWarningTextBrush"),
                    },
                };
                // The closure re-queries _vm each time RelayTag invokes it, so the note reflects
                // the current connection, and it yields null once the view is detached.
                RelayTag.AttachNote(tag, () => _vm?.RelayedConnection(row)?.Explanation);
                centre.Children.Add(tag);
                centre.Children.Add(BuildArrow());
            }
            Grid.SetColumn(centre, 1);
            grid.Children.Add(centre);

            var destination = BuildEndpointBlock(
                name: row.DestinationName,
                agentName: row.DestinationAgent?.DisplayName ?? "—",
                alignment: HorizontalAlignment.Right);
            Grid.SetColumn(destination, 2);
            grid.Children.Add(destination);

            return grid;
        }

        private FontIcon BuildArrow()
        {
            return new FontIcon
            {
                Glyph = GlyphArrow, FontSize = 14,
                Foreground = GetBrush("IxdalorTextMutedBrush"),
                VerticalAlignment = VerticalAlignment.Center,
            };
        }

        /// <summary>
        /// With a name, two lines: the name in curly quotes in bold, then the agent name in small
        /// secondary text. With a null name, one bold line holding the agent name. Example:
        /// destination "Photos" on agent "Studio" shows “Photos” above Studio.
        /// </summary>
        private FrameworkElement BuildEndpointBlock(string name, string agentName, HorizontalAlignment alignment)
        {
            var stack = new StackPanel { HorizontalAlignment = alignment };
            stack.Children.Add(new TextBlock
            {
                // Mac: the destination name reads as a quoted proper noun above the agent
                Text = name != null ? "“" + name + "”" : agentName,
                Style = GetStyle("IxdalorBodyMdBold"),
                TextTrimming = TextTrimming.CharacterEllipsis,
                HorizontalAlignment = alignment,
            });
            if (name != null)
            {
                stack.Children.Add(new TextBlock
                {
                    Text = agentName,
                    Style = GetStyle("IxdalorLabelSm"),
                    Foreground = GetBrush("IxdalorTextSecondaryBrush"),
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    HorizontalAlignment = alignment,
                });
            }
            return stack;
        }

        /// <summary>
        /// Auto, Star, Auto: upload is pinned left and download right, with the empty star column
        /// taking the gap.
        /// </summary>
        private FrameworkElement BuildBandwidthRow(JobRow row)
        {
            var grid = new Grid { ColumnSpacing = 16 };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var source = row.SourceAgent?.BandwidthReport;
            // Upload comes from the source agent and download from the destination. A missing
            // report passes a null limit and a speed-test value of 0 to EffectiveMbps.
            var upload = BuildBandwidthChip("Upload", TransferFormat.EffectiveMbps(source?.UploadLimit, source?.SpeedTestUploadMbps ?? 0));
            Grid.SetColumn(upload, 0);
            grid.Children.Add(upload);

            var destination = row.DestinationAgent?.BandwidthReport;
            var download = BuildBandwidthChip("Download", TransferFormat.EffectiveMbps(destination?.DownloadLimit, destination?.SpeedTestDownloadMbps ?? 0));
            Grid.SetColumn(download, 2);
            grid.Children.Add(download);

            return grid;
        }

        /// <summary>
        /// Text reads "&lt;rate&gt; Upload" or "&lt;rate&gt; Download" followed by a chevron. A
        /// null rate is handed to TransferFormat.Mbps to format.
        /// </summary>
        private FrameworkElement BuildBandwidthChip(string title, double? mbps)
        {
            var stack = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 6,
                VerticalAlignment = VerticalAlignment.Center,
            };
            stack.Children.Add(new TextBlock
            {
                Text = TransferFormat.Mbps(mbps) + " " + title,
                Style = GetStyle("IxdalorLabelSm"),
                Foreground = GetBrush("IxdalorBlue300Brush"),
            });
            stack.Children.Add(new FontIcon
            {
                Glyph = GlyphChevron, FontSize = 10,
                Foreground = GetBrush("IxdalorTextMutedBrush"),
                VerticalAlignment = VerticalAlignment.Center,
            });
            return stack;
        }

        // ---- meta row (Started by / From link / timestamps) ----

        private FrameworkElement BuildMetaRow(JobRow row)
        {
            // Issues at most one LoadAsync per link id per attachment. The first render for link L
            // records L and starts the load, and later renders for L skip it. The store's Changed
            // event then reaches OnJobLinkChanged, which redraws with the loaded lookup.
            if (LinkId(row) is { } linkId && _requestedLinkId != linkId)
            {
                _requestedLinkId = linkId;
                JobLinkStore.Shared.LoadAsync(linkId);
            }
            // Stored for OnLoaded's staleness check. A null lookup selects the Started-by card;
            // any other value selects the From-link card.
            var lookup = _drawnLinkLookup = JobLinkStore.Shared.DetailLookup(LinkId(row));

            var grid = new Grid { ColumnSpacing = 12 };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            // For the Started-by layout both columns are star, so creator and times cards split
            // the width in half. For a link, the times card sizes to content and the link card
            // takes the rest.
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = lookup == null ? new GridLength(1, GridUnitType.Star) : GridLength.Auto,
            });

            var left = lookup == null ? BuildStartedByCard(row) : BuildFromLinkCard(lookup);
            Grid.SetColumn(left, 0);
            grid.Children.Add(left);

            var times = BuildTimesCard(row);
            Grid.SetColumn(times, 1);
            grid.Children.Add(times);

            return grid;
        }

        private FrameworkElement BuildStartedByCard(JobRow row)
        {
            var stack = new StackPanel { Spacing = 6, Padding = new Thickness(12) };
            stack.Children.Add(new TextBlock
            {
                Text = "Started by", Style = GetStyle("IxdalorLabelSm"),
                Foreground = GetBrush("IxdalorTextSecondaryBrush"),
            });

            var person = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
            var avatar = new AvatarView { AvatarSize = 20, VerticalAlignment = VerticalAlignment.Center };
            // The avatar and the text both come from row.Creator, so name and picture always
            // describe the same person.
            avatar.SetUser(row.Creator.DisplayName, row.Creator.ProfilePictureUrl);
            person.Children.Add(avatar);
            person.Children.Add(new TextBlock
            {
                Text = row.Creator.DisplayName,
                Style = GetStyle("IxdalorLabelMd"), Foreground = GetBrush("IxdalorTextPrimaryBrush"),
                VerticalAlignment = VerticalAlignment.Center,
                TextTrimming = TextTrimming.CharacterEllipsis,
            });
            stack.Children.Add(person);

            return CardBorder(stack);
        }

        private FrameworkElement BuildFromLinkCard(JobLinkLookup lookup)
        {
            // Index 1 is the child added after the "From link" label: the name group, the status
            // text or the progress ring.
            var stack = new TrimmingRow { Spacing = 10, TrimmedIndices = [1] };
            stack.Children.Add(new TextBlock
            {
                Text = "From link", Style = GetStyle("IxdalorLabelSm"),
                Foreground = GetBrush("IxdalorTextSecondaryBrush"),
            });

            switch (lookup)
            {
                // Shows the link's name in the accent colour, followed by a secondary "· " and
                // SharedBy text only when SharedBy is non-null.
                case JobLinkLookup.Found found:
                    // Mac labelBlock: "name · by you"
                    var labelGroup = new TrimmingRow { Spacing = 4 };
                    labelGroup.Children.Add(new TextBlock
                    {
                        Text = found.Link.Name, Style = GetStyle("IxdalorLabelMd"),
                        Foreground = GetBrush("IxdalorBlue300Brush"), TextTrimming = TextTrimming.CharacterEllipsis,
                    });
                    if (found.Link.SharedBy is { } sharedBy)
                    {
                        labelGroup.Children.Add(new TextBlock
                        {
                            Text = "· " + sharedBy, Style = GetStyle("IxdalorLabelMd"),
                            Foreground = GetBrush("IxdalorTextSecondaryBrush"),
                        });
                    }
                    stack.Children.Add(labelGroup);
                    break;
                // Gone and Failed share the layout and differ only in wording; OnLoaded redraws a
                // Failed lookup on every load.
                case JobLinkLookup.Gone:
                case JobLinkLookup.Failed:
                    stack.Children.Add(new TextBlock
                    {
                        Text = lookup is JobLinkLookup.Gone ? "A link that's no longer available" : "Link details unavailable",
                        Style = GetStyle("IxdalorLabelMd"), Foreground = GetBrush("IxdalorTextMutedBrush"),
                        TextTrimming = TextTrimming.CharacterEllipsis,
                    });
                    break;
                default: // Loading / not yet fetched
                    stack.Children.Add(new ProgressRing { IsActive = true, Width = 16, Height = 16 });
                    break;
            }

            var card = CardBorder(stack);
            // Padding is put on the border here, whereas the other cards pad their own content,
            // because CardBorder itself sets none.
            card.Padding = new Thickness(16, 12, 16, 12);
            return card;
        }

        private FrameworkElement BuildTimesCard(JobRow row)
        {
            // The middle Auto column holds only the 1-pixel divider, inset 8 pixels top and
            // bottom, so start and end halves stay equal.
            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // A null InsertedAt makes FormatTime return null, shown as an em dash.
            var start = BuildTimeBlock("Start time", FormatTime(row.InsertedAt) ?? "—");
            Grid.SetColumn(start, 0);
            grid.Children.Add(start);

            var divider = new Border
            {
                Width = 1, Margin = new Thickness(0, 8, 0, 8),
                Background = GetBrush("IxdalorDividerBrush"),
            };
            Grid.SetColumn(divider, 1);
            grid.Children.Add(divider);

            var end = BuildTimeBlock("End time", EndTimeText(row));
            Grid.SetColumn(end, 2);
            grid.Children.Add(end);

            return CardBorder(grid);
        }

        /// <summary>
        /// A secondary label above a primary value; the value trims with an ellipsis in narrow
        /// layouts.
        /// </summary>
        private FrameworkElement BuildTimeBlock(string label, string value)
        {
            return new StackPanel
            {
                Spacing = 6, Padding = new Thickness(12),
                Children =
                {
                    new TextBlock
                    {
                        Text = label, Style = GetStyle("IxdalorLabelSm"),
                        Foreground = GetBrush("IxdalorTextSecondaryBrush"),
                    },
                    new TextBlock
                    {
                        Text = value, Style = GetStyle("IxdalorLabelMd"),
                        Foreground = GetBrush("IxdalorTextPrimaryBrush"),
                        TextTrimming = TextTrimming.CharacterEllipsis,
                    },
                },
            };
        }

        // ---- file table card ----

        private FrameworkElement BuildFileTableCard(JobRow row)
        {
            // When Entries or its Data is null, a single-message card stands in for the table; the
            // banner's file lookup also finds nothing in this state.
            var entries = _vm?.Entries?.Data;
            if (entries == null)
            {
                // The fetch failed before a single file loaded -- "Loading…"
                // forever would be a lie; show it like the list load failures already do
                bool failed = _vm?.Entries?.Phase == Core.Models.LoadPhase.Failure;
                var loading = new StackPanel { Spacing = 0 };
                loading.Children.Add(new TextBlock
                {
                    Text = failed ? "Couldn't load files." : "Loading files…",
                    Style = GetStyle("IxdalorLabelMd"), Foreground = GetBrush("IxdalorTextMutedBrush"),
                    Margin = new Thickness(12, 12, 12, 12),
                });
                return CardBorder(loading);
            }
            var count = entries.Count;
            // Sums every entry's SizeBytes, including the non-positive ones that rows show as an
            // em dash. Example: sizes 1000, 0 and 500 give "3 Files · " plus Bytes(1500).
            var total = entries.Sum(e => e.SizeBytes);

            var stack = new StackPanel { Spacing = 0 };

            var summary = new TextBlock
            {
                Text = $"{count} {(count == 1 ? "File" : "Files")} · {TransferFormat.Bytes(total)}",
                Style = GetStyle("IxdalorLabelMdBold"),
                Margin = new Thickness(12, 10, 12, 10),
            };
            stack.Children.Add(summary);

            stack.Children.Add(new Border { Height = 1, Background = GetBrush("IxdalorDividerBrush") });

            // Heading widths (star, 80, 96) must match BuildFileRow's columns, or headings drift
            // from their values.
            var columns = BuildTableColumns("Name", "Size", "Progress");
            columns.Padding = new Thickness(12, 8, 12, 8);
            // The divider is overlaid at the bottom of the same grid cell as the headings, so no
            // extra row is needed.
            var header = new Grid();
            header.Children.Add(columns);
            header.Children.Add(new Border
            {
                Height = 1, VerticalAlignment = VerticalAlignment.Bottom,
                Background = GetBrush("IxdalorDividerBrush"),
            });
            stack.Children.Add(header);

            var fileRows = new StackPanel { Padding = new Thickness(8, 4, 8, 4) };
            foreach (var entry in entries)
            {
                // Exactly the entry whose Id equals the attention's JobEntryId is flagged. A null
                // attention or null id flags none.
                fileRows.Children.Add(BuildFileRow(entry, hasProblem: row.Attention?.JobEntryId is { } id && entry.Id == id));
            }
            stack.Children.Add(fileRows);

            return CardBorder(stack);
        }

        /// <summary>
        /// Column widths here are paired with those in BuildFileRow; change both together.
        /// </summary>
        private Grid BuildTableColumns(string name, string size, string progress)
        {
            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(96) });

            var nameText = new TextBlock
            {
                Text = name, Style = GetStyle("IxdalorLabelSm"),
                Foreground = GetBrush("IxdalorTextSecondaryBrush"),
            };
            Grid.SetColumn(nameText, 0);
            grid.Children.Add(nameText);
            var sizeText = new TextBlock
            {
                Text = size, Style = GetStyle("IxdalorLabelSm"),
                Foreground = GetBrush("IxdalorTextSecondaryBrush"),
            };
            Grid.SetColumn(sizeText, 1);
            grid.Children.Add(sizeText);
            var progressText = new TextBlock
            {
                Text = progress, Style = GetStyle("IxdalorLabelSm"),
                Foreground = GetBrush("IxdalorTextSecondaryBrush"),
            };
            Grid.SetColumn(progressText, 2);
            grid.Children.Add(progressText);

            return grid;
        }

        private FrameworkElement BuildFileRow(JobEntry entry, bool hasProblem)
        {
            // Fixed 32-pixel rows. A problem row gets a 7% yellow tint with rounded corners so it
            // matches the banner above.
            var grid = new Grid { Height = 32, Padding = new Thickness(4, 0, 4, 0) };
            if (hasProblem)
            {
                grid.Background = GetBrush("IxdalorYellow400Brush", 0.07);
                grid.CornerRadius = new CornerRadius(6);
            }
            // Same star/80/96 split as BuildTableColumns.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(96) });

            var name = new StackPanel
            {
                Orientation = Orientation.Horizontal, Spacing = 8,
                VerticalAlignment = VerticalAlignment.Center,
                Children =
                {
                    new FontIcon
                    {
                        Glyph = entry.IsFolder ? GlyphFolder : GlyphDocument, FontSize = 13, Width = 16,
                        Foreground = entry.IsFolder ? GetBrush("IxdalorBlue300Brush") : GetBrush("IxdalorBlueGray300Brush"),
                    },
                    new TextBlock
                    {
                        Text = entry.DisplayName, Style = GetStyle("IxdalorLabelMd"),
                        Foreground = GetBrush("IxdalorTextPrimaryBrush"),
                        TextTrimming = TextTrimming.CharacterEllipsis,
                        VerticalAlignment = VerticalAlignment.Center,
                    },
                },
            };
            Grid.SetColumn(name, 0);
            grid.Children.Add(name);

            var size = new TextBlock
            {
                // Mac: files with no recorded size (queued/folders) show an em dash
                Text = entry.SizeBytes > 0 ? TransferFormat.Bytes(entry.SizeBytes) : "—",
                Style = GetStyle("IxdalorLabelMd"),
                Foreground = GetBrush("IxdalorTextSecondaryBrush"),
                VerticalAlignment = VerticalAlignment.Center,
            };
            Grid.SetColumn(size, 1);
            grid.Children.Add(size);

            // A flagged entry shows "Problem" instead of its own status, whatever that status is.
            FrameworkElement status = hasProblem
                ? BuildProblemStatus()
                : BuildFileStatus(entry.Status);
            Grid.SetColumn(status, 2);
            grid.Children.Add(status);

            return grid;
        }

        private FrameworkElement BuildProblemStatus()
        {
            var stack = new StackPanel
            {
                Orientation = Orientation.Horizontal, Spacing = 6,
                VerticalAlignment = VerticalAlignment.Center,
            };
            stack.Children.Add(new FontIcon
            {
                Glyph = GlyphWarning, FontSize = 13,
                Foreground = GetBrush("IxdalorYellow400Brush"),
            });
            stack.Children.Add(StatusLabel("Problem", "IxdalorYellowMutedBrush"));
            return stack;
        }

        private FrameworkElement BuildFileStatus(Ixdalor.GraphQL.JobStatus status)
        {
            var stack = new StackPanel
            {
                Orientation = Orientation.Horizontal, Spacing = 6,
                VerticalAlignment = VerticalAlignment.Center,
            };
            // Completed and Verified both show Done. Any status not matched by a case leaves the
            // stack empty, so the progress cell is blank.
            switch (status)
            {
                case Completed:
                case Verified:
                    stack.Children.Add(new FontIcon
                    {
                        Glyph = GlyphDone, FontSize = 14,
                        Foreground = GetBrush("IxdalorBlue300Brush"),
                    });
                    stack.Children.Add(StatusLabel("Done", "IxdalorTextPrimaryBrush"));
                    break;
                case Running:
                    stack.Children.Add(new ProgressRing { IsActive = true, Width = 14, Height = 14 });
                    stack.Children.Add(StatusLabel("Working", "IxdalorTextPrimaryBrush"));
                    break;
                case Pending:
                    stack.Children.Add(new FontIcon
                    {
                        Glyph = GlyphQueued, FontSize = 14,
                        Foreground = GetBrush("IxdalorTextMutedBrush"),
                    });
                    stack.Children.Add(StatusLabel("Queued", "IxdalorTextSecondaryBrush"));
                    break;
                case Failed:
                    stack.Children.Add(new FontIcon
                    {
                        Glyph = GlyphFailed, FontSize = 14,
                        Foreground = GetBrush("IxdalorRed400Brush"),
                    });
                    stack.Children.Add(StatusLabel("Failed", "IxdalorTextPrimaryBrush"));
                    break;
                case Canceled:
                    stack.Children.Add(new FontIcon
                    {
                        Glyph = GlyphCanceled, FontSize = 14,
                        Foreground = GetBrush("IxdalorTextMutedBrush"),
                    });
                    stack.Children.Add(StatusLabel("Canceled", "IxdalorTextSecondaryBrush"));
                    break;
            }
            return stack;
        }

        /// <summary>
        /// Shared by all status cells so they keep one text style and only the colour varies.
        /// </summary>
        private TextBlock StatusLabel(string text, string brushKey)
        {
            return new TextBlock
            {
                Text = text, Style = GetStyle("IxdalorLabelMd"),
                Foreground = GetBrush(brushKey),
                VerticalAlignment = VerticalAlignment.Center,
            };
        }

        // ---- formatting ----

        private static string FormatTime(DateTimeOffset? date)
        {
            // Null passes through so each caller chooses its own fallback, usually an em dash.
            // Otherwise it gives local 12-hour time such as "3:05 PM", with no date.
            if (date == null) return null;
            return date.Value.ToLocalTime().ToString("h:mm tt");
        }

        // A start time without its date is wrong once a job goes stale (24h cap) -- and the
        // Never-downloaded failure copy references the same stamp as an absolute wall time
        private static string SinceText(DateTimeOffset date)
        {
            // Three tiers. A date of today gives "3:05 PM". Dates from the previous six days, plus
            // any future date, give the weekday with time, such as "Tue 3:05 PM". Anything older
            // gives month abbreviation, day and time. Example: six days back still shows a
            // weekday, while seven days back shows the month form.
            var local = date.ToLocalTime();
            var today = DateTime.Today;
            if (local.Date == today) return local.ToString("h:mm tt");
            if (local.Date >= today.AddDays(-6)) return local.ToString("ddd h:mm tt");
            return local.ToString("MMM d, h:mm tt");
        }

        private static string EndTimeText(JobRow row)
        {
            // A recorded finish time wins. Otherwise an in-flight job reads "Pending…", and every
            // other job gets an em dash.
            if (row.FinishedAt is { } date) return FormatTime(date) ?? "—";
            return row.DisplayState == JobDisplayState.InFlight ? "Pending…" : "—";
        }

        /// <summary>
        /// Shared card chrome: rounded corners, dark fill and 1-pixel divider border. It sets no
        /// padding, so callers pad the content or the returned border.
        /// </summary>
        private Border CardBorder(UIElement content)
        {
            return new Border
            {
                CornerRadius = new CornerRadius(10),
                Background = GetBrush("IxdalorBlueGray900Brush"),
                BorderBrush = GetBrush("IxdalorDividerBrush"),
                BorderThickness = new Thickness(1),
                Child = content,
            };
        }

        /// <summary>
        /// Resolves from application-wide resources, not from this control's own resource
        /// dictionary.
        /// </summary>
        private static Brush GetBrush(string key) => (Brush)Application.Current.Resources[key];

        /// <summary>
        /// Copies the colour into a new brush so setting Opacity never alters the shared resource.
        /// The cast requires the key to name a SolidColorBrush.
        /// </summary>
        private static Brush GetBrush(string key, double opacity) => new SolidColorBrush(((SolidColorBrush)GetBrush(key)).Color) { Opacity = opacity };

        /// <summary>
        /// Style lookups also come from application-wide resources.
        /// </summary>
        private static Style GetStyle(string key) => (Style)Application.Current.Resources[key];
    }
}
