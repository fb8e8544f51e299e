/*
 * Stand-in for the Windows API functions (user32, kernel32) that RobotLab calls through
 * DllImport on its start-up path and in its jobs. Mono on Linux has no user32/kernel32; the
 * IDE's config file (RobotLab.exe.config, from App.config) maps those DLL names to this library
 * with <dllmap>. Where Linux has nothing that corresponds, a function gives the plain answer a
 * Windows desktop without that window/state would give.
 */
#include <stdint.h>
#include <string.h>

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
