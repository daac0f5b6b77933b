/*
 * Stand-in for the Windows calls that src/HD_SerialNumber/Hdds.cs imports from Kernel32.dll and
 * user32.dll, for Mono on Linux (App.config maps both DLL names to this library).
 *
 * The disk is a device that is not here: CreateFile opens only \\.\PhysicalDrive0, and
 * DeviceIoControl answers the two SMART requests a Windows driver would, with an ATA IDENTIFY
 * block whose serial number is the first 20 characters of /etc/machine-id, so each machine has
 * its own. SetWindowText reports success and changes nothing.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

#define DFP_GET_VERSION 0x00074080u
#define DFP_RECEIVE_DRIVE_DATA 0x0007C088u
#define IDE_ATA_IDENTIFY 0xEC
#define IDENTIFY_BUFFER_SIZE 512
#define SENDCMDOUT_HEADER_SIZE 16
#define DRIVE_HANDLE 0x44

/* Copies text into an ATA string field of len bytes: padded with spaces, each pair swapped. */
static void ata_string(uint8_t *field, const char *text, int len)
{
    int i;
    memset(field, ' ', len);
    memcpy(field, text, strlen(text) < (size_t)len ? strlen(text) : (size_t)len);
    for (i = 0; i + 1 < len; i += 2) {
        uint8_t c = field[i];
        field[i] = field[i + 1];
        field[i + 1] = c;
    }
}

int CreateFile(const char *name, uint32_t access, uint32_t mode, void *security,
               uint32_t disposition, uint32_t flags, void *template_file)
{
    if (name != NULL && strcasecmp(name, "\\\\.\\PhysicalDrive0") == 0)
        return DRIVE_HANDLE;
    return -1;
}

int DeviceIoControl(int device, uint32_t code, void *in, int in_size, void *out, int out_size,
                    int *returned, void *overlapped)
{
    uint8_t *reply = out;
    const uint8_t *request = in;
    char machine_id[21] = "";
    FILE *file;

    if (device != DRIVE_HANDLE || out == NULL)
        return 0;

    if (code == DFP_GET_VERSION && out_size >= 24) {
        memset(reply, 0, 24);
        reply[0] = 1;    /* bVersion */
        reply[1] = 1;    /* bRevision */
        reply[3] = 1;    /* bIDEDeviceMap: drive 0 present */
        reply[4] = 1 | 4; /* fCapabilities: ATA IDENTIFY and SMART commands */
        if (returned != NULL)
            *returned = 24;
        return 1;
    }

    /* SENDCMDINPARAMS: the command register is at byte 10 and the drive number at byte 12. */
    if (code == DFP_RECEIVE_DRIVE_DATA && in != NULL && in_size >= 13
        && request[10] == IDE_ATA_IDENTIFY && request[12] == 0
        && out_size >= SENDCMDOUT_HEADER_SIZE + IDENTIFY_BUFFER_SIZE) {
        file = fopen("/etc/machine-id", "r");
        if (file == NULL)
            return 0;
        if (fscanf(file, "%20s", machine_id) != 1) {
            fclose(file);
            return 0;
        }
        fclose(file);

        memset(reply, 0, SENDCMDOUT_HEADER_SIZE + IDENTIFY_BUFFER_SIZE);
        reply[0] = IDENTIFY_BUFFER_SIZE & 0xFF;         /* cBufferSize */
        reply[1] = IDENTIFY_BUFFER_SIZE >> 8;
        ata_string(reply + SENDCMDOUT_HEADER_SIZE + 20, machine_id, 20);
        ata_string(reply + SENDCMDOUT_HEADER_SIZE + 54, "Stand-in disk", 40);
        if (returned != NULL)
            *returned = SENDCMDOUT_HEADER_SIZE + IDENTIFY_BUFFER_SIZE;
        return 1;
    }
    return 0;
}

int CloseHandle(int handle)
{
    return 1;
}

int SetWindowText(void *window, const char *text)
{
    return 1;
}
