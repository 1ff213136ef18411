/* Part of the controller stand-in (see controlador.sh): the serial "NT Portátil" is a pty pair, and
 * Mono's SerialPort.Open sets DTR/RTS through the modem-line requests (TIOCMGET/TIOCMSET), which a
 * pseudo-terminal refuses (ENOTTY). Preloaded (run.sh sets LD_PRELOAD), this answers them as a
 * serial port with no modem lines wired would: all lines off, changes accepted. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...) {
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r == -1 && errno == ENOTTY && (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
        if (req == TIOCMGET) *(int *)arg = 0;
        return 0;
    }
    return r;
}
