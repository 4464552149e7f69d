using Ixdalor.Features.Shortcuts;
using Windows.System;

namespace Ixdalor.Tests.Shell;

public class ShortcutCatalogTests
{
    private const VirtualKeyModifiers Ctrl = VirtualKeyModifiers.Control;
    private const VirtualKeyModifiers Shift = VirtualKeyModifiers.Shift;

    [Fact]
    public void A_chord_matches_only_with_exactly_its_modifiers()
    {
        var window = ShortcutCatalog.Window;

        Assert.True(window.NewWindow.Matches(VirtualKey.N, Ctrl));
        Assert.False(window.NewWindow.Matches(VirtualKey.N, Ctrl | Shift));
        Assert.False(window.NewWindow.Matches(VirtualKey.N, VirtualKeyModifiers.None));
        Assert.True(window.NewWindowFromFolder.Matches(VirtualKey.N, Ctrl | Shift));
        // Every chord of a shortcut fires it.
        Assert.True(window.Refresh.Matches(VirtualKey.R, Ctrl));
        Assert.True(window.Refresh.Matches(VirtualKey.F5, VirtualKeyModifiers.None));
    }

    [Fact]
    public void No_chord_stands_twice_within_a_section()
    {
        // The views take the first shortcut of a section that matches, so a second one with the
        // same chord would never fire.
        foreach (var section in ShortcutCatalog.All.GroupBy(s => s.Section))
        {
            var chords = section.SelectMany(s => s.Chords).ToList();
            Assert.Equal(chords.Count, chords.Distinct().Count());
        }
    }

    [Fact]
    public void The_cheat_sheet_splits_each_display_string_into_key_caps()
    {
        Assert.Equal("Ctrl + Shift + N", ShortcutCatalog.Window.NewWindowFromFolder.DisplayString);
        // The overlay splits on '+', so no shortcut may show the plus key itself.
        Assert.Equal("Ctrl + =", ShortcutCatalog.FileBrowser.ZoomIn.DisplayString);
        Assert.All(ShortcutCatalog.All, s =>
            Assert.DoesNotContain(s.DisplayString.Split('+'), cap => cap.Trim().Length == 0));
    }
}
