namespace Ixdalor.Core.Components;

using QRCoder;
using SkiaSharp;

// Renders a QR code as a PNG byte array.
//
// Error correction is pinned at H (30% recovery) rather than left at a byte-length
// heuristic, so the code survives the Ixdalor logo being composited over its centre.
//
// The quiet zone QRCoder emits is cropped to the code's own outline, so the only margin
// is the one the caller asks for.
internal static class QrCode
{
    // Dot diameter as a fraction of the module size.
    private const float DotScale = 0.90f;

    // Side of the white logo tile as a fraction of the image side.
    private const float LogoAreaFraction = 0.30f;

    // How much of that tile the logo glyph fills.
    private const float LogoGlyphFraction = 0.72f;

    // The white tile's own rounding.
    private const float LogoCornerFraction = 0.28f;

    /// <summary>
    /// Export defaults to twice this, 1024 px.
    /// </summary>
    private const int DisplayPixels = 512;

    /// <summary>
    /// Shared by every render and guarded by LogoLock. Once _logoLoadFailed is set, the file is
    /// never read again for the life of the process.
    /// </summary>
    private static SKImage? _logo;
    private static bool _logoLoadFailed;
    private static readonly object LogoLock = new();

    // 512 px with a one-module quiet zone, for on-screen display.
    public static byte[]? RenderDisplayPng(string text)
        => RenderPng(text, DisplayPixels, 1);

    // 1024 px by default with the spec's four-module quiet zone, for export.
    public static byte[]? RenderExportPng(string text, int side = DisplayPixels * 2)
        => RenderPng(text, side, 4);

    private static byte[]? RenderPng(
        string text, int pixelSide, int quietZoneModules)
    {
        // A zero or negative side gives null rather than an empty surface.
        if (pixelSide <= 0)
        {
            return null;
        }

        var modules = Modules(text);
        if (modules is null)
        {
            return null;
        }

        var side = modules.GetLength(0);
        // The quiet zone is counted in modules on each side. For example, 25 modules with a quiet
        // zone of 4 at 1024 px gives 1024 / 33 ≈ 31.03 px per module.
        var module = pixelSide / (float)(side + quietZoneModules * 2);
        // Any leftover space is split evenly so the code stays centred. With a whole-number module
        // size the margin equals the quiet zone width.
        var margin = (pixelSide - module * side) / 2f;

        SKRect Cell(int row, int col, int span = 1)
        {
            var x = margin + (col * module);
            var y = margin + (row * module);
            var size = module * span;
            return new SKRect(x, y, x + size, y + size);
        }

        using var surface = SKSurface.Create(new SKImageInfo(pixelSide, pixelSide, SKColorType.Rgba8888));
        if (surface is null)
        {
            return null;
        }

        var canvas = surface.Canvas;
        canvas.Clear(SKColors.White);

        using var black = new SKPaint { Color = SKColors.Black, IsAntialias = true, Style = SKPaintStyle.Fill };
        using var white = new SKPaint { Color = SKColors.White, IsAntialias = true, Style = SKPaintStyle.Fill };

        // These are the three 7x7 finder patterns at the top-left, top-right and bottom-left of
        // the trimmed matrix. The trim keeps the finders at the matrix edges.
        var finders = new[] { (row: 0, col: 0), (row: 0, col: side - 7), (row: side - 7, col: 0) };

        // Centre of the module area (margin + half its extent), the same arithmetic Cell
        // uses, so the logo tracks the modules on any quiet zone.
        var cx = margin + (modules.GetLength(0) * module) / 2f;
        var cy = cx;

        // Data modules: each dark module outside the finders is drawn as a round dot.
        // The code itself (data, error correction, finders) is unchanged, only its rendering.
        for (var row = 0; row < side; row++)
        {
            for (var col = 0; col < side; col++)
            {
                // Finder cells are skipped here because they are drawn as whole shapes below.
                if (!modules[row, col] || IsInsideAnyFinder(row, col, finders))
                {
                    continue;
                }

                var dot = Cell(row, col);
                // Each side shrinks by half of 10% of the module, so the dot is 90% of the cell
                // and a small gap remains between neighbours.
                dot.Inflate(-(module * (1 - DotScale)) / 2f, -(module * (1 - DotScale)) / 2f);
                canvas.DrawOval(dot, black);
            }
        }

        // Finders: a rounded 7x7 ring with a round 3x3 core.
        foreach (var finder in finders)
        {
            DrawFinder(canvas, finder, module, black, white, Cell);
        }

        // The tile is 30% of the full image side, quiet zone included, and it hides the modules
        // beneath it. That hidden area is what ECC level H has to recover.
        var logoExtent = pixelSide * LogoAreaFraction;
        var logoClip = new SKRect(
            cx - logoExtent / 2, cy - logoExtent / 2,
            cx + logoExtent / 2, cy + logoExtent / 2);
        var cutRadius = logoExtent * LogoCornerFraction;
        // The tile is drawn even when no logo loads, so the covered centre is the same with or
        // without one.
        canvas.DrawRoundRect(logoClip, cutRadius, cutRadius, white);

        // The logo sits centred on the white tile.
        var logo = LogoImage();
        if (logo is not null)
        {
            var glyph = logoExtent * LogoGlyphFraction;
            var logoRect = new SKRect(cx - glyph / 2, cy - glyph / 2, cx + glyph / 2, cy + glyph / 2);

            // Smooth the logo as it is scaled to the tile.
            using var logoPaint = new SKPaint { FilterQuality = SKFilterQuality.High, IsAntialias = true };
            canvas.DrawImage(logo, logoRect, logoPaint);
        }

        canvas.Flush();
        using var image = surface.Snapshot();
        using var encoded = image.Encode(SKEncodedImageFormat.Png, 100);
        // Encode can return null, and in that case the method returns null.
        return encoded?.ToArray();
    }

    private static void DrawFinder(
        SKCanvas canvas, (int row, int col) origin, float module, SKPaint black, SKPaint white,
        Func<int, int, int, SKRect> cell)
    {
        var outer = cell(origin.row, origin.col, 7);
        // The ring's corner radius is 2 modules. The inner cutout radius is one module less, so
        // the ring keeps an even one-module thickness around its curve.
        var rOuter = module * 2f;
        canvas.DrawRoundRect(outer, rOuter, rOuter, black);

        var inner = outer;
        inner.Inflate(-module, -module);
        var rInner = rOuter - module;
        canvas.DrawRoundRect(inner, rInner, rInner, white);

        // The core is the 3x3 block at an offset of 2 modules, which leaves a one-module white gap
        // inside the ring.
        var core = cell(origin.row + 2, origin.col + 2, 3);
        canvas.DrawOval(core, black);
    }

    private static bool IsInsideAnyFinder(int row, int col, (int row, int col)[] finders)
    {
        foreach (var (fr, fc) in finders)
        {
            if (row >= fr && row < fr + 7 && col >= fc && col < fc + 7)
            {
                return true;
            }
        }
        return false;
    }

    // The logo is decoded once from the Assets folder beside the executable. A missing or
    // unreadable file is remembered, so later renders go on without a logo.
    private static SKImage? LogoImage()
    {
        lock (LogoLock)
        {
            if (_logo is not null || _logoLoadFailed)
            {
                return _logo;
            }

            try
            {
                var path = System.IO.Path.Combine(AppContext.BaseDirectory, "Assets", "IxdalorLogoBlue.png");
                if (System.IO.File.Exists(path))
                {
                    using var data = SKData.Create(path);
                    // A file that exists but does not decode leaves _logo null, which counts as a
                    // failure below.
                    _logo = data is null ? null : SKImage.FromEncodedData(data);
                }

            }
            catch
            {
                _logo = null;
            }

            // A missing file, a decode failure and an exception all set the failure flag.
            _logoLoadFailed = _logo is null;
            return _logo;
        }
    }

    private static bool[,]? Modules(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return null;
        }

        try
        {
            using var generator = new QRCodeGenerator();
            // H, not the heuristic — see the class comment.
            var data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.H);
            // Any exception from the generator, for example text too long for a code, becomes
            // null.
            return TrimQuietZone(data.ModuleMatrix);
        }
        catch
        {
            return null;
        }
    }

    // QRCoder's module matrix carries its own quiet zone. It is cropped to the dark
    // modules here, so the caller's quiet zone is the only margin.
    private static bool[,]? TrimQuietZone(List<System.Collections.BitArray> rows)
    {
        var height = rows.Count;
        if (height == 0)
        {
            return null;
        }

        var width = rows[0].Count;

        bool RowEmpty(int r)
        {
            for (var c = 0; c < width; c++)
            {
                if (rows[r][c])
                {
                    return false;
                }
            }
            return true;
        }

        bool ColEmpty(int c)
        {
            for (var r = 0; r < height; r++)
            {
                if (rows[r][c])
                {
                    return false;
                }
            }
            return true;
        }

        var top = 0;
        // The scan moves inward from each edge until it reaches a row or column with a dark
        // module. An all-light matrix ends with top > bottom and returns null.
        while (top <= height - 1 && RowEmpty(top))
        {
            top++;
        }

        var bottom = height - 1;
        while (bottom >= top && RowEmpty(bottom))
        {
            bottom--;
        }

        var left = 0;
        while (left <= width - 1 && ColEmpty(left))
        {
            left++;
        }

        var right = width - 1;
        while (right >= left && ColEmpty(right))
        {
            right--;
        }

        if (top > bottom || left > right)
        {
            return null;
        }

        var cropped = new bool[bottom - top + 1, right - left + 1];
        for (var r = 0; r < cropped.GetLength(0); r++)
        {
            for (var c = 0; c < cropped.GetLength(1); c++)
            {
                // Only the bounding box of the dark modules is kept. The result is square only
                // because the finders sit at three corners.
                cropped[r, c] = rows[top + r][left + c];
            }
        }

        return cropped;
    }
}
