/* Stand-in for the Windows desktop's user32: the system menu is a plain item count, and setting the
   wallpaper copies the image to wallpaper.bmp in the working folder. */
#include <stdio.h>

#define SPI_SETDESKWALLPAPER 20
#define SYSTEM_MENU_ITEMS 7

static int menuItems = SYSTEM_MENU_ITEMS;

void *GetSystemMenu(void *hWnd, int bRevert)
{
  if (bRevert)
  {
    menuItems = SYSTEM_MENU_ITEMS;
    return NULL;
  }
  return &menuItems;
}

int GetMenuItemCount(void *hMenu)
{
  return hMenu ? *(int *)hMenu : -1;
}

int RemoveMenu(void *hMenu, int nPosition, int wFlags)
{
  if (!hMenu || nPosition < 0 || nPosition >= *(int *)hMenu)
    return 0;
  (*(int *)hMenu)--;
  return 1;
}

/* Form1 deletes its file right after the call, so the wallpaper is a copy of it. */
int SystemParametersInfo(int uAction, int uParam, const char *lpvParam, int fuWinIni)
{
  if (uAction != SPI_SETDESKWALLPAPER || !lpvParam)
    return 0;
  FILE *in = fopen(lpvParam, "rb");
  if (!in)
    return 0;
  FILE *out = fopen("wallpaper.bmp", "wb");
  if (!out)
  {
    fclose(in);
    return 0;
  }
  char buffer[65536];
  size_t n;
  while ((n = fread(buffer, 1, sizeof buffer, in)) > 0)
    fwrite(buffer, 1, n, out);
  fclose(in);
  fclose(out);
  return 1;
}
