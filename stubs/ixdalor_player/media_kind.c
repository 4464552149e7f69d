/* Stands in for the file-kind classifiers of the native ixdalor_player library, which is not built
 * off Windows: ixdalor_player_media_kind_for_extension and ixdalor_player_is_bundle_extension
 * (NativePlayer.cs), which name the kind of a local file and whether a folder is an RDC bundle
 * (FolderEntry.cs, FileBrowserViewModel.LocalEntry). An extension comes with or without its dot,
 * in any case; the kinds are FfiMediaKind's Unknown 0, Video 1, Audio 2 and Image 3. */
#include <ctype.h>
#include <stddef.h>
#include <stdint.h>

static const char *const Video[] = {"mp4", "mov", "m4v", "mkv", "avi", "webm", "mxf", "mts", "m2ts", "mpg",
                                    "mpeg", "wmv", "r3d", "braw", NULL};
static const char *const Audio[] = {"wav", "mp3", "aac", "m4a", "flac", "ogg", "opus", "aif", "aiff", "wma", NULL};
static const char *const Image[] = {"jpg", "jpeg", "png", "gif", "bmp", "tif", "tiff", "webp", "heic", "dng",
                                    "exr", "dpx", NULL};
static const char *const Bundle[] = {"rdc", NULL};

static int listed(const char *const names[], const char *extension)
{
    if (!extension) return 0;
    extension += extension[0] == '.';
    for (; *names; names++) {
        size_t i = 0;
        while (extension[i] && tolower((unsigned char)extension[i]) == (*names)[i]) i++;
        if (!extension[i] && !(*names)[i]) return 1;
    }
    return 0;
}

int32_t ixdalor_player_media_kind_for_extension(const char *extension)
{
    return listed(Video, extension) ? 1 : listed(Audio, extension) ? 2 : listed(Image, extension) ? 3 : 0;
}

uint8_t ixdalor_player_is_bundle_extension(const char *extension)
{
    return (uint8_t)listed(Bundle, extension);
}
