/*
 * Stand-in for a real serial port's modem lines, loaded with LD_PRELOAD so that Mono's SerialPort
 * can open a pseudo-terminal (the serial scale stand-in, serial_scale.py). Mono sets RTS and DTR
 * with the ioctls TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC, which a pseudo-terminal refuses; where
 * the real call fails, these four answer success, TIOCMGET with no line set. Every other call
 * goes through unchanged.
 * Build: gcc -shared -fPIC -o libpty_ioctl.so pty_ioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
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
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
