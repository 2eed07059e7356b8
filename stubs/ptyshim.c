/* ptyshim.c - LD_PRELOAD stand-in helper for trying the program without the hardware.
 *
 * Mono's SerialPort.Open sets RTS/DTR with the modem-line ioctls, which a Linux
 * pseudo-terminal (socat pty pair standing in for a USB serial adapter) rejects
 * with ENOTTY/EINVAL. This library wraps ioctl(): for TIOCMGET, TIOCMSET,
 * TIOCMBIS and TIOCMBIC a failing call is turned into success (TIOCMGET reports
 * no lines set). Every other request passes through unchanged.
 *
 * Build: gcc -shared -fPIC -O2 -o stubs/libptyshim.so stubs/ptyshim.c -ldl
 * Use:   LD_PRELOAD=/abs/path/stubs/libptyshim.so mono UI01.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl;
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");

    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET ||
         request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return rc;
}
