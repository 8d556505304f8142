/*
 * Printer stand-in, part of the virtual serial line: a pseudo-terminal has no modem lines, so
 * it refuses the ioctls that set and read DTR/RTS with ENOTTY, and System.IO.Ports fails to open
 * it. Preloaded (LD_PRELOAD) into the process that opens the port, this object passes every
 * ioctl on and, only when one of those four fails with ENOTTY, keeps the modem bits itself.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int linhas_modem;

int ioctl(int fd, unsigned long pedido, ...)
{
	static int (*ioctl_real)(int, unsigned long, void *);
	va_list argumentos;
	va_start(argumentos, pedido);
	int *bits = va_arg(argumentos, int *);
	va_end(argumentos);

	if (!ioctl_real)
		ioctl_real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	int resultado = ioctl_real(fd, pedido, bits);
	if (resultado != -1 || errno != ENOTTY)
		return resultado;

	switch (pedido)
	{
	case TIOCMGET: *bits = linhas_modem; return 0;
	case TIOCMSET: linhas_modem = *bits; return 0;
	case TIOCMBIS: linhas_modem |= *bits; return 0;
	case TIOCMBIC: linhas_modem &= ~*bits; return 0;
	default: return resultado;
	}
}
