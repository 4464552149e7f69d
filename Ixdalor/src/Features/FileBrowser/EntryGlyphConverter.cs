using System;
using Microsoft.UI.Xaml.Data;
using Ixdalor.Core.Models;

namespace Ixdalor.Features.FileBrowser
{
    /// <summary>
    /// A row's icon: folder or by-type file glyph; anything else gets the
    /// document glyph.
    /// </summary>
    public sealed class EntryGlyphConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object? parameter, string language)
        {
            // Glyphs come from the same Segoe MDL2 Assets font as the menu icons. Non-entries and
            // any unlisted EntryType fall back to the document glyph, so a newly added type shows
            // as a document until a case is added.
            return value is FolderEntry entry
                ? entry.Type switch
                {
                    EntryType.Directory => "\uE8B7",  // Folder
                    EntryType.Image => "\uEB9F",      // Picture
                    EntryType.Video => "\uE714",      // Video
                    EntryType.Audio => "\uE8D6",      // Audio
                    _ => "\uE8A5",                    // Document
                }
                : "\uE8A5";
        }

        public object ConvertBack(object value, Type targetType, object? parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
