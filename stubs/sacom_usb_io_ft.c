/*
 * Stand-in for the USB I/O board's driver (sacom_usb_io_ft.dll), which needs the board itself and
 * can't be had here. It keeps, per board id, whether the board is open and its output latch.
 * SACOM_USB_IO_BOARDS lists the connected board ids, e.g. "0,3" (unset: board 0 only); it is read
 * at each open, so a board can be plugged in while the program runs.
 * Build: gcc -shared -fPIC -o stubs/libsacom_usb_io_ft.so stubs/sacom_usb_io_ft.c
 */
#include <stdio.h>
#include <stdlib.h>

static int opened[256];
static int latch[256];

static int connected(int id)
{
    const char *list = getenv("SACOM_USB_IO_BOARDS");
    char *end;

    if (list == NULL) return id == 0;
    while (*list) {
        long n = strtol(list, &end, 10);
        if (end == list) { list++; continue; }
        if (n == id) return 1;
        list = end;
    }
    return 0;
}

int sacomUsbIoOpen(int id)
{
    if (!connected(id)) return 0;
    opened[id] = 1;
    return 1;
}

int sacomUsbIoClose(int id)
{
    opened[id] = 0;
    return 1;
}

int sacomUsbIoBit(int id, int bit, int dat)
{
    if (!opened[id]) return 0;
    if (dat) latch[id] |= 1 << bit;
    else latch[id] &= ~(1 << bit);
    fprintf(stderr, "board %d: bit %d = %d\n", id, bit, dat ? 1 : 0);
    return 1;
}

int sacomUsbIoReadback(int id, int *dat)
{
    if (!opened[id]) return 0;
    *dat = latch[id];
    return 1;
}
