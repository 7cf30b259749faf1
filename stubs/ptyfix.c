/*
 * ptyfix.c: stand-in for a serial driver with modem lines (LD_PRELOAD library).
 *
 * There is no logger and no serial cable on these machines; a socat
 * pseudo-terminal pair stands in for the cable. Mono 6.8's SerialPort.Open
 * asks the port for its modem lines with ioctl TIOCMGET/TIOCMSET, which a
 * pseudo-terminal lacks ("Inappropriate ioctl for device", then "Invalid
 * argument"). This ioctl answers those four requests (TIOCMGET, TIOCMSET,
 * TIOCMBIS, TIOCMBIC) with success and no lines set when the real call fails
 * with ENOTTY or EINVAL; every other call goes to the real ioctl unchanged.
 *
 * Build: gcc -shared -fPIC -o stubs/ptyfix.so stubs/ptyfix.c -ldl
 * Use:   LD_PRELOAD=$PWD/stubs/ptyfix.so mono ...
 */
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
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...)) dlsym(RTLD_NEXT, "ioctl");

    rc = real_ioctl(fd, request, arg);
    if (rc < 0 && (errno == ENOTTY || errno == EINVAL)) {
        switch (request) {
        case TIOCMGET:
            *(int *) arg = 0;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    return rc;
}
