/* Stand-in for a serial port's driver, loaded into Mono with LD_PRELOAD so that the socat
 * pseudo-terminals that carry the PLC and printer stand-ins act as the program's COM ports:
 * - Mono's SerialPort sets DTR/RTS through TIOCMGET/TIOCMSET, which a pty refuses with ENOTTY;
 *   those four requests then report success.
 * - A Windows serial write completes once its bytes have gone out, so DiscardOutBuffer finds
 *   nothing left to throw away; on a pty the bytes wait until socat reads them, and the output
 *   flush would drop them (the "abrir" written just before one). That flush is skipped. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}

int tcflush(int fd, int queue)
{
    static int (*real_tcflush)(int, int);
    if (!real_tcflush)
        real_tcflush = (int (*)(int, int))dlsym(RTLD_NEXT, "tcflush");
    return queue == TCOFLUSH ? 0 : real_tcflush(fd, queue);
}
