/*
 * Stand-in for the Windows API functions (user32, kernel32, shell32) that RobotLab calls through
 * DllImport on its start-up path and in its jobs. Mono on Linux has none of these DLLs; the build
 * puts this library beside the program under the names Mono tries for them (libuser32.so,
 * libUser32.so, libkernel32.so, libshell32.so). Where Linux has nothing that corresponds, a function gives the plain answer a Windows
 * desktop without that window/state would give.
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define WINAPI_EXPORT __attribute__((visibility("default")))

/* kernel32 */

static void *top_level_filter;

/* Program.Main: installs the native crash filter; returns the one set before (NULL at first).
 * Under Mono a native crash is not routed to it, so the filter is only kept. */
WINAPI_EXPORT void *SetUnhandledExceptionFilter(void *filter)
{
    void *previous = top_level_filter;
    top_level_filter = filter;
    return previous;
}

/* shell32 */

/* SHFILEOPSTRUCT as FileHelper._SHFILEOPSTRUCT declares it (CharSet.Unicode: UTF-16 strings). */
typedef struct {
    void *hwnd;
    uint32_t wFunc;
    const uint16_t *pFrom;
    const uint16_t *pTo;
    uint16_t fFlags;
    int32_t fAnyOperationsAborted;
    void *hNameMappings;
    const uint16_t *lpszProgressTitle;
} SHFILEOPSTRUCTW;

#define FO_DELETE 3
#define FOF_ALLOWUNDO 0x0040

/* One UTF-16 path of a list as UTF-8, with '\\' as '/' (as MONO_IOMAP treats the program's paths). */
static size_t utf16_path_to_utf8(const uint16_t *in, char *out, size_t size)
{
    size_t n = 0;
    for (; *in; in++) {
        uint32_t c = *in;
        if (c >= 0xD800 && c < 0xDC00 && in[1] >= 0xDC00 && in[1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (in[1] - 0xDC00);
            in++;
        }
        if (c == '\\')
            c = '/';
        char buf[4];
        size_t len;
        if (c < 0x80) { buf[0] = (char)c; len = 1; }
        else if (c < 0x800) { buf[0] = (char)(0xC0 | (c >> 6)); buf[1] = (char)(0x80 | (c & 0x3F)); len = 2; }
        else if (c < 0x10000) { buf[0] = (char)(0xE0 | (c >> 12)); buf[1] = (char)(0x80 | ((c >> 6) & 0x3F)); buf[2] = (char)(0x80 | (c & 0x3F)); len = 3; }
        else { buf[0] = (char)(0xF0 | (c >> 18)); buf[1] = (char)(0x80 | ((c >> 12) & 0x3F)); buf[2] = (char)(0x80 | ((c >> 6) & 0x3F)); buf[3] = (char)(0x80 | (c & 0x3F)); len = 4; }
        if (n + len >= size)
            return 0;
        memcpy(out + n, buf, len);
        n += len;
    }
    out[n] = 0;
    return n;
}

static int make_dirs(const char *path)
{
    char tmp[4096];
    snprintf(tmp, sizeof tmp, "%s", path);
    for (char *p = tmp + 1; *p; p++) {
        if (*p == '/') {
            *p = 0;
            if (mkdir(tmp, 0700) != 0 && errno != EEXIST)
                return -1;
            *p = '/';
        }
    }
    return mkdir(tmp, 0700) != 0 && errno != EEXIST ? -1 : 0;
}

/* Moves a file to the desktop trash (freedesktop.org layout: Trash/files + Trash/info), Linux's
 * recycle bin. Returns 0 on success. */
static int move_to_trash(const char *path)
{
    char trash[4096], files[4200], info[4200], target[8448], info_file[8448], full[4096];
    const char *data = getenv("XDG_DATA_HOME");
    const char *home = getenv("HOME");
    if (data && *data)
        snprintf(trash, sizeof trash, "%s/Trash", data);
    else if (home && *home)
        snprintf(trash, sizeof trash, "%s/.local/share/Trash", home);
    else
        return -1;
    snprintf(files, sizeof files, "%s/files", trash);
    snprintf(info, sizeof info, "%s/info", trash);
    if (make_dirs(files) != 0 || make_dirs(info) != 0)
        return -1;
    if (realpath(path, full) == NULL)
        return -1;
    const char *base = strrchr(full, '/');
    base = base ? base + 1 : full;

    /* A free name in the trash: "name", "name.2", "name.3", ... */
    FILE *f = NULL;
    for (int i = 1; i < 10000 && f == NULL; i++) {
        if (i == 1) {
            snprintf(target, sizeof target, "%s/%s", files, base);
            snprintf(info_file, sizeof info_file, "%s/%s.trashinfo", info, base);
        } else {
            snprintf(target, sizeof target, "%s/%s.%d", files, base, i);
            snprintf(info_file, sizeof info_file, "%s/%s.%d.trashinfo", info, base, i);
        }
        struct stat st;
        if (lstat(target, &st) == 0)
            continue;
        f = fopen(info_file, "wx");
    }
    if (f == NULL)
        return -1;
    char date[32];
    time_t now = time(NULL);
    strftime(date, sizeof date, "%Y-%m-%dT%H:%M:%S", localtime(&now));
    fprintf(f, "[Trash Info]\nPath=");
    for (const unsigned char *p = (const unsigned char *)full; *p; p++) {
        if ((*p >= 'a' && *p <= 'z') || (*p >= 'A' && *p <= 'Z') || (*p >= '0' && *p <= '9') || strchr("/-_.~", *p))
            fputc(*p, f);
        else
            fprintf(f, "%%%02X", *p);
    }
    fprintf(f, "\nDeletionDate=%s\n", date);
    fclose(f);
    if (rename(full, target) != 0) {
        int moved_error = errno;
        remove(info_file);
        /* The trash is on another file system: the file is deleted outright, as Windows does
         * when the recycle bin cannot take it. */
        return moved_error == EXDEV ? remove(full) : -1;
    }
    return 0;
}

/* FileHelper.DeleteFileToRecyclebin: FO_DELETE of a double-null-terminated list of paths; with
 * FOF_ALLOWUNDO the files go to the trash, otherwise they are removed. Other operations are not
 * called by the program and fail. Returns 0 on success. */
WINAPI_EXPORT int32_t SHFileOperation(SHFILEOPSTRUCTW *op)
{
    if (op == NULL || op->pFrom == NULL || op->wFunc != FO_DELETE)
        return 0x7C; /* ERROR_INVALID_LEVEL */
    op->fAnyOperationsAborted = 0;
    int32_t result = 0;
    for (const uint16_t *p = op->pFrom; *p; ) {
        char path[4096];
        const uint16_t *end = p;
        while (*end)
            end++;
        if (utf16_path_to_utf8(p, path, sizeof path) == 0)
            result = 0x7B; /* ERROR_INVALID_NAME */
        else if ((op->fFlags & FOF_ALLOWUNDO) ? move_to_trash(path) != 0 : remove(path) != 0)
            result = 0x2; /* ERROR_FILE_NOT_FOUND */
        p = end + 1;
    }
    return result;
}

/* SystemIconsHelper.GetIconByFileName (the file dialogs' list): a desktop without shell icons has
 * no icon for the file; returns 0 (nothing found) and leaves the record as it is. */
WINAPI_EXPORT intptr_t SHGetFileInfo(const void *path, uint32_t attributes, void *info, uint32_t size, uint32_t flags)
{
    (void)path; (void)attributes; (void)info; (void)size; (void)flags;
    return 0;
}

/* user32 */

/* KeyboardState (CapsLock/Insert/NumLock): one state byte per virtual key. No key is reported
 * held or toggled: X11 lock state is not reachable from here. Returns TRUE (non-zero). */
WINAPI_EXPORT int32_t GetKeyboardState(uint8_t *key_state)
{
    if (key_state == NULL)
        return 0;
    memset(key_state, 0, 256);
    return 1;
}

/* FrameMain.SetViewFocus, WinApi.mouse_event / keybd_event: synthetic input. Mono's X11
 * driver takes no injected input, so nothing is sent. */
WINAPI_EXPORT int32_t mouse_event(int32_t flags, int32_t dx, int32_t dy, int32_t data, intptr_t extra)
{
    (void)flags; (void)dx; (void)dy; (void)data; (void)extra;
    return 0;
}

WINAPI_EXPORT void keybd_event(uint8_t vk, uint8_t scan, uint32_t flags, uintptr_t extra)
{
    (void)vk; (void)scan; (void)flags; (void)extra;
}

/* SCROLLINFO as WinApi.ScrollInfo declares it (28 bytes). */
typedef struct {
    uint32_t cbSize, fMask;
    int32_t nMin, nMax;
    uint32_t nPage;
    int32_t nPos, nTrackPos;
} SCROLLINFO;

/* RecentSolutionsView: a Mono control has no native scroll bar, so there is no scroll info:
 * the fields are left as they are and FALSE is returned, as Windows does for a window without
 * one. */
WINAPI_EXPORT int32_t GetScrollInfo(void *hwnd, int32_t bar, SCROLLINFO *info)
{
    (void)hwnd; (void)bar; (void)info;
    return 0;
}

/* Returns the position the window's scroll bar now has: with none, 0. */
WINAPI_EXPORT int32_t SetScrollInfo(void *hwnd, int32_t bar, const SCROLLINFO *info, int32_t redraw)
{
    (void)hwnd; (void)bar; (void)info; (void)redraw;
    return 0;
}

/* Messages to native windows (WM_VSCROLL, WM_CLOSE): there are no native windows to take
 * them; 0 is the result of an unhandled message. */
WINAPI_EXPORT intptr_t SendMessageA(void *hwnd, int32_t msg, uintptr_t wparam, uintptr_t lparam)
{
    (void)hwnd; (void)msg; (void)wparam; (void)lparam;
    return 0;
}

/* WinApi.HasWindow/CloseWindow: no native top-level window can be found by title: 0. */
WINAPI_EXPORT int32_t FindWindow(const char *class_name, const char *window_name)
{
    (void)class_name; (void)window_name;
    return 0;
}

/* Second instance / manual windows: activating another process's window is not possible
 * here; FALSE (not brought forward / was not visible). */
WINAPI_EXPORT int32_t SetForegroundWindow(void *hwnd)
{
    (void)hwnd;
    return 0;
}

WINAPI_EXPORT int32_t ShowWindowAsync(void *hwnd, int32_t cmd_show)
{
    (void)hwnd; (void)cmd_show;
    return 0;
}

/* MemoryHelper.GetHandleCount (operation log): GDI/USER object counts do not exist under
 * X11; the process holds none of them. */
WINAPI_EXPORT int32_t GetGuiResources(void *process, int32_t flags)
{
    (void)process; (void)flags;
    return 0;
}
