/* Stand-in for Windows' Shell32.dll, built as libShell32.so by stubs/build.sh: only SHGetKnownFolderPath,
   which answers FOLDERID_Downloads with $HOME/Downloads as a UTF-16 string allocated with malloc
   (Mono's Marshal.FreeCoTaskMem frees it). Any other folder, or a failure, returns non-zero. */
#include <iconv.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static const unsigned char FolderDownloads[16] = { 0x90, 0xE2, 0x4D, 0x37, 0x3F, 0x12, 0x65, 0x45,
                                                   0x91, 0x64, 0x39, 0xC4, 0x92, 0x5E, 0x46, 0x7B };

int SHGetKnownFolderPath(const void *id, int flags, void *token, uint16_t **path)
{
    const char *home = getenv("HOME");
    if (memcmp(id, FolderDownloads, 16) != 0 || home == NULL)
        return 1;
    char utf8[4096];
    if (snprintf(utf8, sizeof utf8, "%s/Downloads", home) >= (int)sizeof utf8)
        return 1;
    size_t inLeft = strlen(utf8), outLeft = (inLeft + 1) * 2;
    char *in = utf8, *out = malloc(outLeft), *start = out;
    iconv_t cd = iconv_open("UTF-16LE", "UTF-8");
    if (out == NULL || cd == (iconv_t)-1 || iconv(cd, &in, &inLeft, &out, &outLeft) == (size_t)-1 || outLeft < 2) {
        if (cd != (iconv_t)-1) iconv_close(cd);
        free(start);
        return 1;
    }
    iconv_close(cd);
    out[0] = out[1] = 0;
    *path = (uint16_t *)start;
    return 0;
}
