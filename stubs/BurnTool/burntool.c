/*
 * Stand-in for BurnTool.Native.dll, the vendor's native SD-card burning module that the update
 * wizard's USB page (UsbPagePresenter, through BurnCardHelper) loads. The module writes a system
 * image to a removable card through Windows drive letters; here there is no such card writer, so
 * the module reports that it could not initialise and refuses every burn. The build puts this
 * library beside the program as libBurnTool.Native.so, the name Mono tries for the DLL.
 */
#include <stdint.h>

#define BURN_EXPORT __attribute__((visibility("default")))

/* Initialises the burning module: no card writer here (FALSE). */
BURN_EXPORT int OnInit(void *hWnd, void *messageCallback)
{
    (void)hWnd;
    (void)messageCallback;
    return 0;
}

/* Sets the image file to burn: refused, the module is not initialised (-1). */
BURN_EXPORT int SetImagePath(const char *imageFileName)
{
    (void)imageFileName;
    return -1;
}

/* Starts burning the image to a card drive: refused (FALSE). */
BURN_EXPORT int BurnCard(char disk, uint32_t mode)
{
    (void)disk;
    (void)mode;
    return 0;
}

/* Passes a window message to the module: nothing to handle (0). */
BURN_EXPORT int MessageCallBack(void *hWnd, uint32_t wParam, int64_t lParam)
{
    (void)hWnd;
    (void)wParam;
    (void)lParam;
    return 0;
}
