/*
 * Stands in for Kick.dll, the native helper that the OPOS cash-drawer service object (001_ValneRel) calls to open
 * the drawer: it opens the receipt printer's port as a path, sets the line from the caller's values (baud rate,
 * Windows DCB parity and stop-bit codes, byte size) and writes the drawer pulse ESC p 0 25 250 (pin 2, 50 ms on,
 * 500 ms off). A port that cannot be opened or set gets no pulse, as SetCommState failing would give on Windows.
 * Built as libKick.so beside the assembly, where Mono finds it for [DllImport("Kick.dll")].
 */
#include <fcntl.h>
#include <termios.h>
#include <unistd.h>

static speed_t speed_of(int baud)
{
    switch (baud) {
    case 1200: return B1200;
    case 2400: return B2400;
    case 4800: return B4800;
    case 9600: return B9600;
    case 19200: return B19200;
    case 38400: return B38400;
    case 57600: return B57600;
    case 115200: return B115200;
    }
    return B0;
}

void Kick(const char *port, int baud, int parity, int byteSize, int stopBits)
{
    static const unsigned char pulse[] = { 0x1B, 'p', 0, 25, 250 };
    static const tcflag_t sizes[] = { CS5, CS6, CS7, CS8 };
    static const tcflag_t parities[] = { 0, PARENB | PARODD, PARENB, PARENB | CMSPAR | PARODD, PARENB | CMSPAR };
    struct termios t;
    speed_t speed = speed_of(baud);
    int fd;

    if (speed == B0 || parity < 0 || parity > 4 || byteSize < 5 || byteSize > 8 || stopBits < 0 || stopBits > 2)
        return;
    fd = open(port, O_RDWR | O_NOCTTY);
    if (fd < 0)
        return;
    if (tcgetattr(fd, &t) == 0) {
        cfmakeraw(&t);
        cfsetispeed(&t, speed);
        cfsetospeed(&t, speed);
        t.c_cflag &= ~(CSIZE | PARENB | PARODD | CMSPAR | CSTOPB);
        /* One and a half stop bits (code 1) is CSTOPB here, as there is no such setting on a POSIX line. */
        t.c_cflag |= CLOCAL | CREAD | sizes[byteSize - 5] | parities[parity] | (stopBits ? CSTOPB : 0);
        if (tcsetattr(fd, TCSANOW, &t) == 0 && write(fd, pulse, sizeof pulse) == (ssize_t)sizeof pulse)
            tcdrain(fd);
    }
    close(fd);
}
