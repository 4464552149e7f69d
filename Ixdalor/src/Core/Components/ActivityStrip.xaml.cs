/*
 * A sidebar strip that turns clicks on its section, billing, support and shortcuts buttons into
 * events, and lets the host drive every highlight, badge and the avatar flyout through setter
 * methods. Clicking a section only raises SectionSelected and does not change ActiveSection; the
 * host must call SetActiveSection, which repaints through ApplyActiveVisuals. ApplyActiveVisuals
 * reads both ActiveSection and _billingEmphasized, so either setter repaints the whole strip
 * consistently. Support and shortcuts highlights are painted independently and are unaffected by
 * ActiveSection.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Ixdalor.Core.Components;

public sealed partial class ActivityStrip : UserControl
{
    // Each entry is a (Button, Icon) pair. The Transfers badge carries a count
    // and a "+" once it hits the cap, unlike a plain dot.
    private readonly Dictionary<AppSection, (Button Button, FontIcon Icon)> _sectionButtons;
    /// <summary>
    /// Only the capped text uses this value, so a capped badge reads "5+" whatever the count;
    /// uncapped, the raw count is shown, e.g. 3 gives "3".
    /// </summary>
    private const int BadgeCap = 5;
    /// <summary>
    /// Kept as state so later section repaints keep the billing icon's emphasis color rather than
    /// resetting it.
    /// </summary>
    private bool _billingEmphasized;

    public ActivityStrip()
    {
        InitializeComponent();
        // Built after InitializeComponent, since the named XAML elements exist only then; Billing
        // is left out and painted separately because its icon has a third emphasized color.
        _sectionButtons = new()
        {
            [AppSection.Files] = (FilesButton, FilesIcon),
            [AppSection.Transfers] = (TransfersButton, TransfersIcon),
            [AppSection.Links] = (LinksButton, LinksIcon),
            [AppSection.Settings] = (SettingsButton, SettingsIcon)
        };
        // Paints the default ActiveSection up front, because SetActiveSection returns early when
        // given the value already held and would never paint it.
        ApplyActiveVisuals();
        SetShortcutsActive(false);
    }

    public event Action<AppSection>? SectionSelected;
    public event Action? LogoutRequested;
    public event Action? SupportRequested;
    public event Action? ShortcutsRequested;

    public void SetUser(string? name, string? email, string? imageUrl)
    {
        StripAvatar.SetUser(name, imageUrl);
        FlyoutAvatar.SetUser(name, imageUrl);
        FlyoutName.Text = name ?? "";
        FlyoutName.Visibility = string.IsNullOrEmpty(name) ? Visibility.Collapsed : Visibility.Visible;
        FlyoutEmail.Text = email ?? "";
        FlyoutEmail.Visibility = string.IsNullOrEmpty(email) ? Visibility.Collapsed : Visibility.Visible;
    }

    public void SetTransfersBadge(int count, bool capped)
    {
        // Zero or negative hides the badge and leaves the old text in place, so it must be
        // rewritten before the badge is shown again.
        if (count <= 0)
        {
            TransfersBadge.Visibility = Visibility.Collapsed;
            return;
        }
        TransfersBadgeText.Text = capped ? $"{BadgeCap}+" : count.ToString();
        TransfersBadge.Visibility = Visibility.Visible;
    }

    public void SetLinksActivityDot(bool visible)
    {
        LinksActivityDot.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
        ToolTipService.SetToolTip(LinksButton, visible ? "Links — new activity" : "Links");
    }
    public AppSection ActiveSection { get; private set; }
    public void SetActiveSection(AppSection section)
    {
        // Skips repainting when nothing changed.
        if (ActiveSection == section) return;
        ActiveSection = section;
        ApplyActiveVisuals();
    }
    private void OnSectionButtonClicked(object sender, RoutedEventArgs e)
    {
        // Maps the clicked button back to its section by reference, so one handler serves all four
        // dictionary buttons.
        foreach (var (section, (button, _)) in _sectionButtons)
        {
            if (ReferenceEquals(button, sender))
            {
                SectionSelected?.Invoke(section);
                return;
            }
        }
    }
    private void OnSupportButtonClicked(object sender, RoutedEventArgs e)
    {
        SupportRequested?.Invoke();
    }
    private void OnShortcutsButtonClicked(object sender, RoutedEventArgs e)
    {
        ShortcutsRequested?.Invoke();
    }
    private void OnBillingButtonClicked(object sender, RoutedEventArgs e)
    {
        SectionSelected?.Invoke(AppSection.Billing);
    }

    public void SetBillingEmphasis(bool emphasized)
    {
        _billingEmphasized = emphasized;
        BillingBadge.Visibility = emphasized ? Visibility.Visible : Visibility.Collapsed;
        ApplyActiveVisuals();
    }

    public void SetSupportActive(bool active)
    {
        var activeBrush = (Brush)Application.Current.Resources["IxdalorBlueGray800Brush"];
        SupportButton.Background = active
            ? activeBrush
            : new SolidColorBrush(Colors.Transparent);
        SupportIcon.Foreground = active
            ? new SolidColorBrush(Colors.White)
            : (Brush)Application.Current.Resources["IxdalorTextMutedBrush"];
    }

    public void SetShortcutsActive(bool active)
    {
        var activeBrush = (Brush)Application.Current.Resources["IxdalorBlueGray800Brush"];
        ShortcutsButton.Background = active
            ? activeBrush
            : new SolidColorBrush(Colors.Transparent);
        ShortcutsIcon.Foreground = active
            ? new SolidColorBrush(Colors.White)
            : (Brush)Application.Current.Resources["IxdalorTextMutedBrush"];
    }

    private void OnLogoutClicked(object sender, RoutedEventArgs e)
    {
        // The flyout is closed before the event fires, so it is already hidden whatever the logout
        // handler then does.
        AvatarButton.Flyout.Hide();
        LogoutRequested?.Invoke();
    }

    private void ApplyActiveVisuals()
    {
        var activeBrush = (Brush)Application.Current.Resources["IxdalorBlueGray800Brush"];
        var activeIcon = new SolidColorBrush(Colors.White);
        var inactiveIcon = (Brush)Application.Current.Resources["IxdalorTextMutedBrush"];

        foreach (var (section, (button, icon)) in _sectionButtons)
        {
            var isActive = section == ActiveSection;
            button.Background = isActive ? activeBrush : new SolidColorBrush(Colors.Transparent);
            icon.Foreground = isActive ? activeIcon : inactiveIcon;
        }

        var billingActive = ActiveSection == AppSection.Billing;
        BillingButton.Background = billingActive ? activeBrush : new SolidColorBrush(Colors.Transparent);
        // Precedence is active white, then emphasized blue, then muted, so emphasis shows only
        // while Billing is not the active section.
        BillingIcon.Foreground = billingActive ? activeIcon : _billingEmphasized
            ? (Brush)Application.Current.Resources["IxdalorBlue300Brush"]
            : inactiveIcon;
    }
}
