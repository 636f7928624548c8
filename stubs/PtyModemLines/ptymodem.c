/*
 * Stand-in for the modem lines (DTR, RTS, CTS, DSR, CD) of a serial port, for a pseudo-terminal.
 * Mono's System.IO.Ports sets DTR/RTS when it opens a port; a pty has no modem lines, so the ioctl
 * fails ("Inappropriate ioctl for device") and the port never opens. Preloaded, this answers the
 * modem-line ioctls that a pty refuses as a port with all lines up would; everything else is untouched.
 *
 *   gcc -shared -fPIC -o /tmp/ptymodem.so stubs/PtyModemLines/ptymodem.c -ldl
 *   LD_PRELOAD=/tmp/ptymodem.so mono ...
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, request, arg);
    if (r == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        errno = 0;
        return 0;
    }
    return r;
}
