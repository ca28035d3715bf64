/* Stand-in for serial hardware: a pty from socat takes the place of the LED module's serial
 * line, and this LD_PRELOAD library lets Mono's SerialPort open it unchanged. A pty has no
 * modem lines, so TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC (DTR, RTS) succeed as if it had them;
 * a pty cannot keep parity, so tcsetattr stores the rest and tcgetattr gives back the c_cflag
 * that was asked for. Nothing else is changed. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

#define MAX_FD 1024
static tcflag_t asked_cflag[MAX_FD];
static char has_cflag[MAX_FD];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int ret = real_ioctl(fd, request, arg);
    if (ret < 0 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS;
        return 0;
    }
    return ret;
}

int tcsetattr(int fd, int actions, const struct termios *t)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    int ret = real_tcsetattr(fd, actions, t);
    if (ret < 0 && errno == EINVAL && fd >= 0 && fd < MAX_FD && (t->c_cflag & PARENB)) {
        struct termios plain = *t;
        plain.c_cflag &= ~(PARENB | PARODD);
        ret = real_tcsetattr(fd, actions, &plain);
        if (ret == 0) {
            asked_cflag[fd] = t->c_cflag;
            has_cflag[fd] = 1;
        }
    } else if (ret == 0 && fd >= 0 && fd < MAX_FD) {
        has_cflag[fd] = 0;
    }
    return ret;
}

int tcgetattr(int fd, struct termios *t)
{
    static int (*real_tcgetattr)(int, struct termios *);
    if (!real_tcgetattr)
        real_tcgetattr = (int (*)(int, struct termios *))dlsym(RTLD_NEXT, "tcgetattr");
    int ret = real_tcgetattr(fd, t);
    if (ret == 0 && fd >= 0 && fd < MAX_FD && has_cflag[fd])
        t->c_cflag = asked_cflag[fd];
    return ret;
}
