/* Stand-in for the RF002 reader (a card reader on a serial port) and its driver
 * RF002Reader.dll: not the device, a plain replacement that lets RD002 run.
 * A tag lies on the reader while RF002_TAG holds its RFID number as 8 hex digits;
 * its hand-number and type blocks are kept in memory while the program runs. */
#include <stdlib.h>
#include <string.h>

static int port;
static unsigned char rtc[6];
static unsigned char tag[4], handle[4], type[4];

static int bcd(unsigned char b)
{
    return (b & 15) > 9 ? -1 : (b >> 4) * 10 + (b & 15);
}

/* 0 with the tag on the reader in tag[], 1 while the reader is closed, 2 with no tag */
static int find_tag(void)
{
    const char *s = getenv("RF002_TAG");
    unsigned char id[4];
    int i;
    if (port == 0)
        return 1;
    if (s == NULL || strlen(s) != 8 || strspn(s, "0123456789abcdefABCDEF") != 8)
        return 2;
    for (i = 0; i < 4; i++) {
        char hex[3] = { s[2 * i], s[2 * i + 1], 0 };
        id[i] = (unsigned char)strtoul(hex, NULL, 16);
    }
    if (memcmp(id, tag, 4) != 0) {
        memcpy(tag, id, 4);
        memset(handle, 0, 4);
        memset(type, 0, 4);
    }
    return 0;
}

static int copy(void *to, const void *from, int size)
{
    int status = find_tag();
    if (status == 0)
        memcpy(to, from, size);
    return status;
}

int OpenReader(int ipt) { port = ipt; return port; }
int CloseReader(void) { port = 0; return 0; }

int ReadRFID(unsigned char *rfid) { return copy(rfid, tag, 4); }
int ClearCard(unsigned char *rfid) { return copy(rfid, tag, 4); }
int GetHandId(unsigned char *id) { return copy(id, handle, 4); }
int SetHandId(unsigned char *id) { return copy(handle, id, 4); }
int GetHandType(unsigned char *id) { return copy(id, type, 4); }
int SetHandType(unsigned char *id) { return copy(type, id, 4); }

int SetCard(unsigned char *rfid)
{
    int status = find_tag();
    if (status != 0)
        return status;
    if (bcd(rtc[1]) < 1 || bcd(rtc[1]) > 12 || bcd(rtc[2]) < 1 || bcd(rtc[2]) > 31)
        return 7;
    return memcmp(rfid, tag, 4) == 0 ? 0 : 3;
}

int GetRTC(unsigned char *time)
{
    if (port == 0)
        return 1;
    memcpy(time, rtc, 6);
    return 0;
}

int SetRTC(unsigned char *time)
{
    if (port == 0)
        return 1;
    memcpy(rtc, time, 6);
    return 0;
}
