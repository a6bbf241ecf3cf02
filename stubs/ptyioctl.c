/* ptyioctl.c - LD_PRELOAD shim for Linux test runs; stands in for the modem-control lines a real
 * serial port (USB/RS-232 adapter) has and a pseudo-terminal lacks. Mono 6.8's SerialPort.Open fails on a
 * pty ("Inappropriate ioctl for device", mono/mono#20218) because TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC
 * return ENOTTY there; this makes those calls succeed. Nothing in the project is replaced.
 * Build: gcc -shared -fPIC -o libptyioctl.so ptyioctl.c -ldl
 * Use:   LD_PRELOAD=/abs/path/libptyioctl.so mono Program.exe */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int saved = errno, r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, request, arg);
    if (r == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        errno = saved;
        return 0;
    }
    return r;
}
