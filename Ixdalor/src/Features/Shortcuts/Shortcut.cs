using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Input;
using Windows.System;
using Windows.UI.Core;

namespace Ixdalor.Features.Shortcuts;

/// <summary>One key and the exact set of modifiers held with it.</summary>
internal readonly record struct KeyChord(VirtualKey Key, VirtualKeyModifiers Modifiers = VirtualKeyModifiers.None);

/// <summary>
/// One keyboard shortcut: what it does, where the cheat sheet lists it, and the chords that fire it.
/// The first chord is the one the cheat sheet shows.
/// </summary>
internal sealed class Shortcut
{
    public Shortcut(string action, ShortcutSection section, ShortcutScope scope, params KeyChord[] chords)
    {
        Action = action;
        Section = section;
        Scope = scope;
        Chords = chords;
    }

    public string Action { get; }

    public ShortcutSection Section { get; }

    public ShortcutScope Scope { get; }

    public IReadOnlyList<KeyChord> Chords { get; }

    /// <summary>Left out of the cheat sheet; the chord still works.</summary>
    public bool IsHidden { get; init; }

    /// <summary>Listed in the cheat sheet only while beta features are available.</summary>
    public bool RequiresBetaFeatures { get; init; }

    /// <summary>The first chord as "Ctrl + Shift + N": modifiers in a fixed order, then the key.</summary>
    public string DisplayString => Display(Chords[0]);

    /// <summary>True when the pressed key is one of the chords and exactly its modifiers are held.</summary>
    public bool Matches(KeyRoutedEventArgs e) => Matches(e.Key, HeldModifiers());

    public bool Matches(VirtualKey key, VirtualKeyModifiers held) =>
        Chords.Any(chord => chord.Key == key && chord.Modifiers == held);

    private static VirtualKeyModifiers HeldModifiers()
    {
        var held = VirtualKeyModifiers.None;
        if (IsDown(VirtualKey.Control)) held |= VirtualKeyModifiers.Control;
        if (IsDown(VirtualKey.Shift)) held |= VirtualKeyModifiers.Shift;
        if (IsDown(VirtualKey.Menu)) held |= VirtualKeyModifiers.Menu;
        if (IsDown(VirtualKey.LeftWindows) || IsDown(VirtualKey.RightWindows)) held |= VirtualKeyModifiers.Windows;
        return held;
    }

    private static bool IsDown(VirtualKey key) =>
        InputKeyboardSource.GetKeyStateForCurrentThread(key).HasFlag(CoreVirtualKeyStates.Down);

    private static string Display(KeyChord chord)
    {
        var parts = new List<string>();
        if (chord.Modifiers.HasFlag(VirtualKeyModifiers.Control)) parts.Add("Ctrl");
        if (chord.Modifiers.HasFlag(VirtualKeyModifiers.Shift)) parts.Add("Shift");
        if (chord.Modifiers.HasFlag(VirtualKeyModifiers.Menu)) parts.Add("Alt");
        if (chord.Modifiers.HasFlag(VirtualKeyModifiers.Windows)) parts.Add("Win");
        parts.Add(KeyName(chord.Key));
        return string.Join(" + ", parts);
    }

    // The cheat sheet splits on '+', so the plus key is shown as "=", the key it shares.
    private static string KeyName(VirtualKey key) => key switch
    {
        Keys.OemPlus or VirtualKey.Add => "=",
        Keys.OemMinus or VirtualKey.Subtract => "-",
        VirtualKey.Escape => "Esc",
        >= VirtualKey.Number0 and <= VirtualKey.Number9 => (key - VirtualKey.Number0).ToString(),
        _ => key.ToString(),
    };
}
