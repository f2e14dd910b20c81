/*
 * Stand-in for the two Windows user32.dll calls with which the title bar
 * (007 TitleBarPluginsContainer.OnMouseMove) lets the system drag the borderless main window:
 * ReleaseCapture, then SendMessage(hWnd, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0).
 * Under Mono on X11 a window handle is an X window. The move follows the pointer until its
 * buttons are released, moving the window's top-level ancestor, and then returns, as the
 * system's move loop does. libX11 is opened at run time; other messages are ignored.
 * Program.IsPreviousAppRunning brings a running copy to the front with ShowWindowAsync and
 * SetForegroundWindow: both raise the window; a zero handle does nothing.
 * Built into the program folder as libuser32.so and libUser32.so (Fitness/Fitness.csproj).
 */
#include <dlfcn.h>
#include <unistd.h>

typedef unsigned long Window;
typedef void *(*OpenDisplay)(const char *);
typedef int (*CloseDisplay)(void *);
typedef Window (*DefaultRootWindow)(void *);
typedef int (*QueryTree)(void *, Window, Window *, Window *, Window **, unsigned int *);
typedef int (*QueryPointer)(void *, Window, Window *, Window *, int *, int *, int *, int *, unsigned int *);
typedef int (*TranslateCoordinates)(void *, Window, Window, int, int, int *, int *, Window *);
typedef int (*MoveWindow)(void *, Window, int, int);
typedef int (*Flush)(void *);
typedef int (*Free)(void *);
typedef int (*MapRaised)(void *, Window);

#define WM_SYSCOMMAND 0x0112
#define SC_MOVE 0xF010
#define BUTTONS_MASK (0x1F << 8)

int ReleaseCapture(void)
{
    return 1;
}

/* opens libX11 and the display, and finds the child of the root that holds the window */
static void *Open(void **x11, Window hWnd, Window *root, Window *top)
{
    void *display;
    Window parent, *children;
    unsigned int count;
    if (!hWnd || !(*x11 = dlopen("libX11.so.6", RTLD_NOW)) || !(display = ((OpenDisplay)dlsym(*x11, "XOpenDisplay"))(0)))
        return 0;
    *root = ((DefaultRootWindow)dlsym(*x11, "XDefaultRootWindow"))(display);
    *top = hWnd;
    while (((QueryTree)dlsym(*x11, "XQueryTree"))(display, *top, root, &parent, &children, &count)) {
        if (children)
            ((Free)dlsym(*x11, "XFree"))(children);
        if (parent == *root || !parent)
            break;
        *top = parent;
    }
    return display;
}

static int Raise(void *hWnd)
{
    void *x11, *display;
    Window root, top;
    if (!(display = Open(&x11, (Window)hWnd, &root, &top)))
        return 0;
    ((MapRaised)dlsym(x11, "XMapRaised"))(display, top);
    ((CloseDisplay)dlsym(x11, "XCloseDisplay"))(display);
    return 1;
}

int ShowWindowAsync(void *hWnd, int cmdShow)
{
    (void)cmdShow;
    return Raise(hWnd);
}

int SetForegroundWindow(void *hWnd)
{
    return Raise(hWnd);
}

int SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
    void *x11, *display;
    Window root, top, child;
    unsigned int mask;
    int startX, startY, pointerX, pointerY, winX, winY, x, y;
    (void)lParam;
    if (msg != WM_SYSCOMMAND || (wParam & 0xFFF0) != SC_MOVE || !(display = Open(&x11, (Window)hWnd, &root, &top)))
        return 0;
    ((TranslateCoordinates)dlsym(x11, "XTranslateCoordinates"))(display, top, root, 0, 0, &startX, &startY, &child);
    ((QueryPointer)dlsym(x11, "XQueryPointer"))(display, root, &root, &child, &pointerX, &pointerY, &winX, &winY, &mask);
    x = pointerX;
    y = pointerY;
    while (mask & BUTTONS_MASK) {
        ((MoveWindow)dlsym(x11, "XMoveWindow"))(display, top, startX + x - pointerX, startY + y - pointerY);
        ((Flush)dlsym(x11, "XFlush"))(display);
        usleep(10000);
        ((QueryPointer)dlsym(x11, "XQueryPointer"))(display, root, &root, &child, &x, &y, &winX, &winY, &mask);
    }
    ((CloseDisplay)dlsym(x11, "XCloseDisplay"))(display);
    return 0;
}

int SendMessageA(void *hWnd, int msg, int wParam, int lParam)
{
    return SendMessage(hWnd, msg, wParam, lParam);
}
