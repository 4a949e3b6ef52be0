/*
 * Stand-in for user32.dll, of which the borderless windows' drag handlers call ReleaseCapture and
 * SendMessage (WM_NCLBUTTONDOWN). Mono has neither, so this plain stand-in lets those handlers run;
 * the window does not move. Built by the program's build into its output folder as user32.dll.
 */
#include <stdint.h>

int32_t ReleaseCapture(void)
{
    return 1;
}

int32_t SendMessage(void *hWnd, int32_t Msg, int32_t wParam, int32_t lParam)
{
    (void)hWnd; (void)Msg; (void)wParam; (void)lParam;
    return 0;
}
