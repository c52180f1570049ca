/* Stand-in for a serial port's modem lines, loaded with LD_PRELOAD.
 * A pseudo-terminal (socat pty) has no modem lines, so Mono's SerialPort fails to open it
 * with "Inappropriate ioctl for device"; here TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC
 * succeed where the device has none (TIOCMGET reports no line set). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real(fd, request, arg);
    if (r < 0 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}
