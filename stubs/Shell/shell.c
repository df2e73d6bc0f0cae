/*
 * Stand-in for the Windows shell calls of the sidebar's appbar code (SHELL32!SHAppBarMessage,
 * User32.dll!RegisterWindowMessage, User32.dll!MoveWindow), which Linux does not have.
 * Built by gcc during the build as libSHELL32.so and libUser32.dll.so, the names Mono probes.
 * There is no shell here to reserve screen space: the bar is registered and its rectangle is
 * answered as given; windows are moved by the form itself.
 */
#include <string.h>

typedef struct { int left, top, right, bottom; } RECT;
typedef struct { int cbSize; void *hWnd; int uCallbackMessage; int uEdge; RECT rc; void *lParam; } APPBARDATA;

enum { ABM_NEW = 0, ABM_REMOVE = 1, ABM_QUERYPOS = 2, ABM_SETPOS = 3 };

#define MAX_BARS 16
static void *bars[MAX_BARS];

static int find_bar(void *hWnd)
{
    for (int i = 0; i < MAX_BARS; i++)
        if (bars[i] == hWnd) return i;
    return -1;
}

unsigned int SHAppBarMessage(int dwMessage, APPBARDATA *pData)
{
    int i = find_bar(pData->hWnd);
    switch (dwMessage)
    {
    case ABM_NEW:
        if (i >= 0) return 0;               /* already registered */
        i = find_bar(0);
        if (i < 0) return 0;
        bars[i] = pData->hWnd;
        return 1;
    case ABM_REMOVE:
        if (i >= 0) bars[i] = 0;
        return 1;
    case ABM_QUERYPOS:
    case ABM_SETPOS:
        return i >= 0;                      /* the rectangle in pData stays as given */
    default:
        return 0;
    }
}

#define MAX_MESSAGES 64
static char names[MAX_MESSAGES][128];
static int name_count;

/* Registered window messages live in 0xC000..0xFFFF; the same name gives the same id. */
int RegisterWindowMessage(const char *msg)
{
    for (int i = 0; i < name_count; i++)
        if (strcmp(names[i], msg) == 0) return 0xC000 + i;
    if (name_count == MAX_MESSAGES || strlen(msg) >= sizeof names[0]) return 0;
    strcpy(names[name_count], msg);
    return 0xC000 + name_count++;
}

int MoveWindow(void *hWnd, int x, int y, int cx, int cy, int repaint)
{
    return hWnd != 0;
}
