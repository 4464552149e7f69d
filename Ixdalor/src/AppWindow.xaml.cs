/*
 * Per-window record: shared services, window handle, and optional seed folder plus link flag.
 */
using Ixdalor.Features.Sidebar;

namespace Ixdalor;

public sealed record WindowContext(AppServices Services,
                                   nint Hwnd,
                                   SidebarItem? SeedFolder = null,
                                   bool SeedIsLink = false);
