/* Stand-in for the Windows HID stack (kernel32, hid, setupapi) and the USB HID device that
 * Config talks to. It is a shared library that mono loads in place of those DLLs (see the
 * dllmap in 005_Config/App.config) and it plays one device, VID 0x0925 / PID 0xA821:
 * - a request is an output report (report ID 0, then a TlvRecord: cmd, flag, seq, version,
 *   length, data), written with WriteFile; the reply is an input report read with ReadFile,
 *   a 530-byte frame: tag (the request's seq), cmd, length (high, low), data, SW1 SW2,
 *   CRC-16 of bytes 0..525 at 526 (low) and 527 (high), all DES-CBC enciphered up to byte 528,
 *   then a plain result byte and a zero byte;
 * - it stores 64 sectors, a header block, a segment block, a 16-byte label and a name;
 * - it grants authentication to the MD5 digest of its lock settings (all zero: start 0,
 *   count 0, force 0, lock mode 0) and takes a security mode only after that;
 * - it enciphers and deciphers with DES-CBC keyed by the 16-byte IV (key = bytes 0..7,
 *   IV = bytes 8..15), the chain running on from block to block until the next IV. */
#include <string.h>
#include <stdint.h>
#include <unistd.h>
#include <openssl/des.h>
#include <openssl/md5.h>

#define FRAME 530
#define REPORT (FRAME + 1)
#define SECTORS 64
#define DEVICE ((void *)0x1001)
#define EVENT ((void *)0x2001)
#define INFOSET ((void *)0x3001)

static const char path[] = "\\\\?\\hid#vid_0925&pid_a821#7&1a2b3c4d&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}";
static const unsigned char frame_key[8] = { 0x3A, 0x51, 0x7C, 0x12, 0xE4, 0x9B, 0x26, 0xD8 };
static unsigned char sectors[SECTORS][512], header[512], segment[512];
static unsigned char label[16] = "HD0925A821";
static unsigned char name[40] = "Stand-in HID Disk";
static int authenticated, mode, pending, overlapped_reads;
static unsigned char reply[FRAME];
static DES_key_schedule cipher_key;
static DES_cblock cipher_iv;

static void respond(unsigned char tag, unsigned char cmd, const unsigned char *data, int len, unsigned sw)
{
    DES_key_schedule ks;
    DES_cblock iv = { 0 };
    unsigned crc = 0xFFFF;
    memset(reply, 0, FRAME);
    reply[0] = tag;
    reply[1] = cmd;
    reply[2] = (len + 2) >> 8;
    reply[3] = (len + 2) & 0xFF;
    if (len > 0)
        memcpy(reply + 4, data, len);
    reply[4 + len] = sw >> 8;
    reply[5 + len] = sw & 0xFF;
    for (int i = 0; i < 526; i++) {
        crc ^= reply[i] << 8;
        for (int bit = 0; bit < 8; bit++)
            crc = (crc & 0x8000) ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
    }
    reply[526] = crc & 0xFF;
    reply[527] = crc >> 8;
    DES_set_key_unchecked((const_DES_cblock *)frame_key, &ks);
    DES_ncbc_encrypt(reply, reply, 528, &ks, &iv, DES_ENCRYPT);
    reply[528] = sw != 0x9000;
    pending = 1;
}

/* Runs one task-file command: block = features, sector count, LBA (4 bytes), 0, command. */
static void task_file(unsigned char tag, const unsigned char *block, const unsigned char *data, int len)
{
    unsigned lba = block[2] | block[3] << 8 | block[4] << 16 | (unsigned)block[5] << 24;
    unsigned char *target = NULL;
    switch (block[7]) {
    case 0x20: /* read sector */
        if (lba < SECTORS) { respond(tag, 0x10, sectors[lba], 512, 0x9000); return; }
        break;
    case 0xEC: respond(tag, 0x10, header, 512, 0x9000); return;  /* identify: the header */
    case 0xE4: respond(tag, 0x10, segment, 512, 0x9000); return; /* fetch: the segment */
    case 0x30: target = lba < SECTORS ? sectors[lba] : NULL; break;
    case 0xE8: target = segment; break;
    case 0xFA: target = header; break;
    default: respond(tag, 0x10, NULL, 0, 0x6D00); return;
    }
    if (target && len == 512) {
        memcpy(target, data, 512);
        respond(tag, 0x10, NULL, 0, 0x9000);
    } else {
        respond(tag, 0x10, NULL, 0, 0x6A82);
    }
}

static void request(const unsigned char *r)
{
    unsigned char cmd = r[0], tag = r[2], out[512], expected[16], settings[64] = { 0 };
    int len = r[4], at = 5;
    if (len == 0) {
        len = r[5] << 8 | r[6];
        at = 7;
    }
    const unsigned char *data = r + at;
    switch (cmd) {
    case 0x01: respond(tag, cmd, name, sizeof name, 0x9000); break;
    case 0x04: respond(tag, cmd, label, sizeof label, 0x9000); break;
    case 0x02:
        MD5(settings, sizeof settings, expected);
        authenticated = len == 16 && memcmp(data, expected, 16) == 0;
        respond(tag, cmd, NULL, 0, authenticated ? 0x9000 : 0x6300);
        break;
    case 0x03:
        if (authenticated && len == 1)
            mode = data[0];
        respond(tag, cmd, NULL, 0, authenticated && len == 1 ? 0x9000 : 0x6982);
        break;
    case 0x10:
        if (len >= 8)
            task_file(tag, data, data + 8, len - 8);
        else
            respond(tag, cmd, NULL, 0, 0x6700);
        break;
    case 0x20:
        if (len == 16) {
            DES_set_key_unchecked((const_DES_cblock *)data, &cipher_key);
            memcpy(cipher_iv, data + 8, 8);
        }
        respond(tag, cmd, NULL, 0, len == 16 ? 0x9000 : 0x6700);
        break;
    case 0x21:
    case 0x22:
        if (len % 8 == 0 && len <= 512) {
            DES_ncbc_encrypt(data, out, len, &cipher_key, &cipher_iv, cmd == 0x21 ? DES_ENCRYPT : DES_DECRYPT);
            respond(tag, cmd, out, len, 0x9000);
        } else {
            respond(tag, cmd, NULL, 0, 0x6700);
        }
        break;
    default: respond(tag, cmd, NULL, 0, 0x6D00);
    }
}

/* kernel32 */
void *CreateFile(const char *file, unsigned access, int share, void *security, int disposition, int flags, void *templ)
{
    if (strcmp(file, path) != 0)
        return (void *)-1;
    overlapped_reads = (flags & 0x40000000) != 0; /* FILE_FLAG_OVERLAPPED */
    return DEVICE;
}
int CloseHandle(void *handle) { return 1; }
void *CreateEvent(void *attributes, int manual, int initial, const char *name) { return EVENT; }
int CancelIo(void *handle) { return 1; }
int WaitForSingleObject(void *handle, int milliseconds) { return 258; /* nothing pending to wait for */ }
int GetOverlappedResult(void *handle, void *overlapped, int *transferred, int wait) { return 0; }

int WriteFile(void *handle, const unsigned char *buffer, int length, int *written, void *overlapped)
{
    if (handle != DEVICE || length != REPORT)
        return 0;
    request(buffer + 1);
    *written = length;
    return 1;
}

int ReadFile(void *handle, unsigned char *buffer, int length, int *read, void *overlapped)
{
    if (handle != DEVICE || length < REPORT)
        return 0;
    while (!pending && !overlapped_reads)
        usleep(1000); /* a synchronous read waits for an input report */
    if (!pending)
        return 0; /* an overlapped read stays pending */
    buffer[0] = 0;
    memcpy(buffer + 1, reply, FRAME);
    pending = 0;
    *read = REPORT;
    return 1;
}

/* hid */
void HidD_GetHidGuid(unsigned char *guid)
{
    static const unsigned char hid[16] = { 0xb2, 0x55, 0x1e, 0x4d, 0x6f, 0xf1, 0xcf, 0x11, 0x88, 0xcb, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30 };
    memcpy(guid, hid, 16);
}
int HidD_GetPreparsedData(void *handle, void **data) { *data = handle; return handle == DEVICE; }
int HidD_FreePreparsedData(void **data) { return 1; }

int HidP_GetCaps(void *data, uint16_t *caps)
{
    memset(caps, 0, 64);
    caps[2] = REPORT; /* input report */
    caps[3] = REPORT; /* output report */
    caps[4] = 65;     /* feature report */
    return 0x00110000; /* HIDP_STATUS_SUCCESS */
}

/* setupapi: the one device is the one interface of the HID class. */
void *SetupDiGetClassDevs(void *guid, const char *enumerator, void *parent, unsigned flags) { return INFOSET; }
int SetupDiDestroyDeviceInfoList(void *set) { return 1; }

int SetupDiEnumDeviceInterfaces(void *set, int info, void *guid, unsigned index, unsigned char *data)
{
    if (index > 0)
        return 0;
    memcpy(data + 4, guid, 16);
    return 1;
}

int SetupDiGetDeviceInterfaceDetail(void *set, void *data, unsigned char *detail, unsigned size, unsigned *required, void *info)
{
    *required = 4 + sizeof path;
    if (detail == NULL)
        return 0; /* as on Windows: the caller asks again with a buffer */
    memcpy(detail + 4, path, sizeof path);
    return 1;
}
