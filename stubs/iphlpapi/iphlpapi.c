/*
 * Stand-in for the one call PelbeLix makes into Windows' IpHlpApi.dll: GetIpNetTable, which
 * Linux does not have. Built into libIpHlpApi.so, which Mono loads for "IpHlpApi.dll". It reads
 * this machine's IPv4 neighbour table from /proc/net/arp and fills the layout ARP.GetTable reads:
 * a 4-byte row count, then 24-byte rows of interface index, address length, 8 address bytes,
 * IPv4 address in network order and entry type.
 */
#include <arpa/inet.h>
#include <net/if.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

#define NO_ERROR 0
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_INVALID_PARAMETER 87
#define MAX_ROWS 1024

typedef struct {
    uint32_t index;
    uint32_t physAddrLen;
    uint8_t physAddr[8];
    uint32_t addr;
    uint32_t type;
} MIB_IPNETROW;

/* Entry types as Windows gives them: 2 invalid (unresolved), 3 dynamic, 4 static. */
static uint32_t entry_type(unsigned flags)
{
    if (flags & 0x4) /* ATF_PERM */
        return 4;
    if (flags & 0x2) /* ATF_COM */
        return 3;
    return 2;
}

static int read_table(MIB_IPNETROW *rows)
{
    char line[256], ip[64], hw[64], mask[64], dev[64];
    unsigned hwtype, flags;
    int count = 0;
    FILE *f = fopen("/proc/net/arp", "r");
    if (f == NULL)
        return 0;
    fgets(line, sizeof line, f); /* column headings */
    while (count < MAX_ROWS && fgets(line, sizeof line, f) != NULL) {
        if (sscanf(line, "%63s 0x%x 0x%x %63s %63s %63s", ip, &hwtype, &flags, hw, mask, dev) != 6)
            continue;
        MIB_IPNETROW *row = &rows[count];
        unsigned m[6];
        memset(row, 0, sizeof *row);
        if (inet_pton(AF_INET, ip, &row->addr) != 1)
            continue;
        if (sscanf(hw, "%x:%x:%x:%x:%x:%x", &m[0], &m[1], &m[2], &m[3], &m[4], &m[5]) == 6) {
            for (int i = 0; i < 6; i++)
                row->physAddr[i] = (uint8_t)m[i];
            row->physAddrLen = 6;
        }
        row->index = if_nametoindex(dev);
        row->type = entry_type(flags);
        count++;
    }
    fclose(f);
    return count;
}

/* bOrder (sort by address) is accepted and not applied: the table comes in the kernel's order. */
uint32_t GetIpNetTable(void *pIpNetTable, uint32_t *pdwSize, int32_t bOrder)
{
    static MIB_IPNETROW rows[MAX_ROWS];
    (void)bOrder;
    if (pdwSize == NULL)
        return ERROR_INVALID_PARAMETER;
    int count = read_table(rows);
    uint32_t needed = sizeof(uint32_t) + count * sizeof(MIB_IPNETROW);
    if (pIpNetTable == NULL || *pdwSize < needed) {
        *pdwSize = needed;
        return ERROR_INSUFFICIENT_BUFFER;
    }
    uint32_t n = (uint32_t)count;
    memcpy(pIpNetTable, &n, sizeof n);
    memcpy((char *)pIpNetTable + sizeof n, rows, count * sizeof(MIB_IPNETROW));
    *pdwSize = needed;
    return NO_ERROR;
}
