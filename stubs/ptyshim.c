/* ptyshim.c - LD_PRELOAD stand-in helper for trying the program without the hardware.
 *
 * Mono's SerialPort.Open sets RTS/DTR with the modem-line ioctls, which a Linux
 * pseudo-terminal (socat pty pair standing in for a USB serial adapter) rejects
 * with ENOTTY/EINVAL. This library wraps ioctl(): for TIOCMGET, TIOCMSET,
 * TIOCMBIS and TIOCMBIC a failing call is turned into success (TIOCMGET reports
 * no lines set). Every other request passes through unchanged.
 * On a real line a written command leaves at the baud rate; on a pty it waits
 * until socat reads it, so an output flush right after a write (as the
 * calibrator driver does before each command) would drop it: tcflush() on a
 * pty therefore flushes only the input.
 * A pty also drops the parity bits of its settings, so tcsetattr() fails on
 * E and O framings (glibc reads the settings back): on a pty that failure is
 * taken as success, and the parity asked for is kept here and shown again by
 * tcgetattr().
 *
 * Build: gcc -shared -fPIC -O2 -o stubs/libptyshim.so stubs/ptyshim.c -ldl
 * Use:   LD_PRELOAD=/abs/path/stubs/libptyshim.so mono UI01.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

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

static int is_pty(int fd)
{
    char path[64], target[64];
    ssize_t n;

    snprintf(path, sizeof path, "/proc/self/fd/%d", fd);
    n = readlink(path, target, sizeof target - 1);
    return n > 0 && strncmp(target, "/dev/pts/", 9) == 0;
}

int tcflush(int fd, int queue)
{
    static int (*real_tcflush)(int, int);

    if (!real_tcflush)
        real_tcflush = (int (*)(int, int))dlsym(RTLD_NEXT, "tcflush");
    if (is_pty(fd)) {
        if (queue == TCOFLUSH)
            return 0;
        if (queue == TCIOFLUSH)
            queue = TCIFLUSH;
    }
    return real_tcflush(fd, queue);
}

static tcflag_t parity[1024];

int tcsetattr(int fd, int action, const struct termios *t)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    int rc;

    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    rc = real_tcsetattr(fd, action, t);
    if ((rc == 0 || errno == EINVAL) && fd >= 0 && fd < 1024 && is_pty(fd)) {
        parity[fd] = t->c_cflag & (PARENB | PARODD);
        rc = 0;
    }
    return rc;
}

int tcgetattr(int fd, struct termios *t)
{
    static int (*real_tcgetattr)(int, struct termios *);
    int rc;

    if (!real_tcgetattr)
        real_tcgetattr = (int (*)(int, struct termios *))dlsym(RTLD_NEXT, "tcgetattr");
    rc = real_tcgetattr(fd, t);
    if (rc == 0 && fd >= 0 && fd < 1024 && is_pty(fd))
        t->c_cflag |= parity[fd];
    return rc;
}
