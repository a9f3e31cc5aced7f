/* Stand-in for the USB serial driver. Mono's SerialPort.Open sets DTR and RTS with modem-line
   ioctls that a pseudo-terminal refuses (ENOTTY). Loaded with LD_PRELOAD, this answers them as a
   USB serial driver would and passes every other ioctl through. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *argp;
    int result;

    va_start(args, request);
    argp = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, argp);
    if (result == -1 && errno == ENOTTY) {
        switch (request) {
        case TIOCMBIS:
        case TIOCMBIC:
        case TIOCMSET:
            return 0;
        case TIOCMGET:
            *(int *)argp = TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
            return 0;
        }
    }
    return result;
}
