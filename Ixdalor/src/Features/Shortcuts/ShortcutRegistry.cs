/*
 * Virtual-key constants that VirtualKey does not name, plus the scopes and sections that shortcuts
 * are grouped under.
 */
using Windows.System;
using CommunityToolkit.Mvvm.Input;
using Ixdalor.Core.Components;
using Ixdalor.Features.ReceivePage;

using Ixdalor.Features.UploadLinks;
using Ixdalor.Features.Billing.Core;
using Ixdalor.Features.UploadPage;
namespace Ixdalor.Features.Shortcuts;

internal static class Keys
{
    // VK_OEM_PLUS and VK_OEM_MINUS, which VirtualKey has no named members for.
    public const VirtualKey OemPlus = (VirtualKey)187;
    public const VirtualKey OemMinus = (VirtualKey)189;
}

/// <summary>
/// There are three scopes and five sections, and neither enum records which scope a section belongs
/// to.
/// </summary>
internal enum ShortcutScope { App, Files, Player }

internal enum ShortcutSection { Window, FileBrowser, ImageViewer, Comments, Player }
