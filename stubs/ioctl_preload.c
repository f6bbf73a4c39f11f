/*
 * Stand-in for the modem lines of a real serial port, loaded with LD_PRELOAD.
 * The radio's stand-in sits on a pseudo-terminal pair, and a pty refuses the
 * modem-line requests that Mono's SerialPort makes when it opens a port (DTR and
 * RTS). This wraps ioctl: TIOCMBIS, TIOCMBIC and TIOCMSET that fail return 0,
 * TIOCMGET that fails reports no lines set; every other call passes through.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET))
        return 0;
    if (result == -1 && request == TIOCMGET && arg != NULL) {
        *(int *)arg = 0;
        return 0;
    }
    return result;
}
