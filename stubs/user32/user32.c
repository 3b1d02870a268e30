/* Stand-in for the Windows user32 library, loaded by Mono for "user32.dll" from the program's
   folder. SystemParametersInfo takes a wallpaper whose file exists; the calls of the list and
   tree controls report no native scroll bar and scroll nothing. */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

#define SPI_SETDESKWALLPAPER 20

static char wallpaper[4096];

int SystemParametersInfo(int uAction, int uParam, const char *lpvParam, int fuWinIni)
{
    if (uAction != SPI_SETDESKWALLPAPER || lpvParam == NULL || access(lpvParam, R_OK) != 0)
        return 0;
    snprintf(wallpaper, sizeof wallpaper, "%s", lpvParam);
    return 1;
}

unsigned int GetWindowLong(void *hWnd, int nIndex) { return 0; }
int GetScrollInfo(void *hWnd, int nBar, void *lpsi) { return 0; }
int SetScrollInfo(void *hWnd, int nBar, void *lpsi, int bRedraw) { return 0; }
int SetScrollPos(void *hWnd, int nBar, int nPos, int bRedraw) { return 0; }
int PostMessageA(void *hWnd, int msg, int wParam, int lParam) { return 0; }
int SendMessage(void *hWnd, int msg, int wParam, int lParam) { return 0; }
