/*
 * Stand-in for the UHF RFID reader module (UhfReader.dll) and the EPC Gen2 tags in its field.
 * The reader is a device and is not rebuilt: this keeps the device's state (power, frequency
 * plan, version and UID in its register block) and the tags' memory, with no serial protocol.
 * The tags come from the file named by UHF_TAGS (default stubs/tags.txt), one EPC in hex a line,
 * read again at each connect. Built by src/RFID.csproj with gcc as libUhfReader.so.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef unsigned char u8;
typedef unsigned short u16;

#define MAX_TAGS 64
#define UII_WORDS 18 /* CRC, PC and up to 16 EPC words */
#define TID_WORDS 4
#define USER_WORDS 32
#define REG_SIZE 0x200

#define ERR_OVERRUN 0x03
#define ERR_LOCKED 0x04
#define ERR_NO_TAG 0xFF

typedef struct
{
    u16 rsv[4]; /* kill password, access password */
    u16 uii[UII_WORDS];
    u16 tid[TID_WORDS];
    u16 user[USER_WORDS];
    u8 lock[5]; /* kill pwd, access pwd, UII, TID, User: bit 1 pwd-lock, bit 0 perma-lock */
    int killed;
} Tag;

static struct
{
    int open;
    int inventory;
    int cursor;
    Tag tags[MAX_TAGS];
    int count;
    u8 reg[REG_SIZE];
    int sel_bank, sel_ptr, sel_len;
    u8 sel_mask[64];
} dev;

static int reg_ready;

/* Register block: 0x00 power, 0x01 mode, 0x02 base, 0x03-0x04 start MHz, 0x05-0x06 start kHz,
   0x07 channel count, 0x08 spacing multiplier, 0x09 hop, 0x10-0x11 version, 0x20-0x27 UID. */
static void reg_init(void)
{
    static const u8 plan[] = { 0x9E, 0, 1, 920 >> 8, 920 & 0xFF, 625 >> 8, 625 & 0xFF, 16, 2, 0 };
    static const u8 uid[] = { 0x52, 0x46, 0x49, 0x44, 0x00, 0x00, 0x20, 0x01 };
    memcpy(dev.reg, plan, sizeof plan);
    dev.reg[0x10] = 2;
    dev.reg[0x11] = 1;
    memcpy(dev.reg + 0x20, uid, sizeof uid);
    reg_ready = 1;
}

static int epc_words(const Tag *t) { return t->uii[1] >> 11; }
static int uii_len(const Tag *t) { return (epc_words(t) + 1) * 2; }

static void uii_bytes(const Tag *t, u8 *out)
{
    for (int i = 0; i < uii_len(t) / 2; i++)
    {
        out[i * 2] = t->uii[1 + i] >> 8;
        out[i * 2 + 1] = t->uii[1 + i] & 0xFF;
    }
}

/* StoredCRC: CRC-16 (0x1021, preset 0xFFFF, complemented) over PC and EPC. */
static void update_crc(Tag *t)
{
    u8 b[UII_WORDS * 2];
    u16 crc = 0xFFFF;
    uii_bytes(t, b);
    for (int i = 0; i < uii_len(t); i++)
    {
        crc ^= (u16)(b[i] << 8);
        for (int k = 0; k < 8; k++)
            crc = (crc & 0x8000) ? (u16)((crc << 1) ^ 0x1021) : (u16)(crc << 1);
    }
    t->uii[0] = (u16)~crc;
}

static int hexval(char c)
{
    if (c >= '0' && c <= '9') return c - '0';
    if (c >= 'a' && c <= 'f') return c - 'a' + 10;
    if (c >= 'A' && c <= 'F') return c - 'A' + 10;
    return -1;
}

static void load_tags(void)
{
    const char *path = getenv("UHF_TAGS");
    char line[256];
    FILE *f = fopen(path ? path : "stubs/tags.txt", "r");
    dev.count = 0;
    dev.cursor = -1;
    dev.sel_len = 0;
    if (!f) return;
    while (fgets(line, sizeof line, f) && dev.count < MAX_TAGS)
    {
        Tag *t = &dev.tags[dev.count];
        int n = 0;
        memset(t, 0, sizeof *t);
        for (char *p = line; *p && n < (UII_WORDS - 2) * 4; p++)
        {
            if (hexval(*p) < 0) continue;
            t->uii[2 + n / 4] |= (u16)(hexval(*p) << (12 - (n % 4) * 4));
            n++;
        }
        if (n == 0) continue;
        t->uii[1] = (u16)(((n + 3) / 4) << 11);
        update_crc(t);
        t->tid[0] = 0xE200;
        t->tid[1] = 0x3412;
        t->tid[3] = (u16)(dev.count + 1);
        dev.count++;
    }
    fclose(f);
}

static int is_open(void *h) { return dev.open && h == &dev; }

static u16 *bank_mem(Tag *t, int bank, int *size)
{
    switch (bank)
    {
    case 0: *size = 4; return t->rsv;
    case 1: *size = UII_WORDS; return t->uii;
    case 2: *size = TID_WORDS; return t->tid;
    case 3: *size = USER_WORDS; return t->user;
    }
    *size = 0;
    return NULL;
}

static int selected(Tag *t)
{
    int size;
    u16 *m = bank_mem(t, dev.sel_bank, &size);
    for (int i = 0; i < dev.sel_len; i++)
    {
        int p = dev.sel_ptr + i;
        if (!m || p / 16 >= size) return 0;
        if (((m[p / 16] >> (15 - p % 16)) & 1) != ((dev.sel_mask[i / 8] >> (7 - i % 8)) & 1)) return 0;
    }
    return 1;
}

/* The next tag in the field that answers, in turn. */
static Tag *next_tag(void)
{
    usleep(5000);
    for (int k = 1; k <= dev.count; k++)
    {
        int i = (dev.cursor + k) % dev.count;
        if (!dev.tags[i].killed && selected(&dev.tags[i]))
        {
            dev.cursor = i;
            return &dev.tags[i];
        }
    }
    return NULL;
}

/* With a UII length of 0 the first tag that answers is taken, and its UII is handed back. */
static Tag *find_tag(u8 *lenUii, u8 *uii)
{
    Tag *t;
    u8 b[UII_WORDS * 2];
    if (lenUii[0] == 0)
    {
        t = next_tag();
        if (t)
        {
            lenUii[0] = (u8)uii_len(t);
            uii_bytes(t, uii);
        }
        return t;
    }
    for (int i = 0; i < dev.count; i++)
    {
        t = &dev.tags[i];
        uii_bytes(t, b);
        if (!t->killed && uii_len(t) == lenUii[0] && memcmp(b, uii, lenUii[0]) == 0) return t;
    }
    return NULL;
}

static unsigned pwd_of(const u8 *p) { return (unsigned)p[0] << 24 | p[1] << 16 | p[2] << 8 | p[3]; }
static unsigned tag_pwd(const Tag *t, int w) { return (unsigned)t->rsv[w] << 16 | t->rsv[w + 1]; }
static int secured(const Tag *t, const u8 *pwd) { return tag_pwd(t, 2) == 0 || tag_pwd(t, 2) == pwd_of(pwd); }

/* Action 00 or 01 open, 10 only in the secured state, 11 never. */
static int allowed(const Tag *t, int area, int sec)
{
    return t->lock[area] < 2 || (t->lock[area] == 2 && sec);
}

static int area_of(int bank, int word) { return bank == 0 ? word / 2 : bank + 1; }

static int ebv(const u8 *ptr) { return (ptr[0] & 0x80) ? ((ptr[0] & 0x7F) << 7) | (ptr[1] & 0x7F) : ptr[0]; }

static int fail(u8 *err, u8 code)
{
    err[0] = code;
    return 0;
}

/* Reads words into out, or writes them from data (zeros when data is NULL: erase). */
static int access_words(u8 *pwd, int bank, u8 *ptr, int cnt, u8 *lenUii, u8 *uii,
                        const u8 *data, u8 *out, u8 *err, int write)
{
    int size, sec, addr = ebv(ptr);
    Tag *t = find_tag(lenUii, uii);
    u16 *m;
    if (!t) return fail(err, ERR_NO_TAG);
    m = bank_mem(t, bank, &size);
    if (!m || addr + cnt > size) return fail(err, ERR_OVERRUN);
    sec = secured(t, pwd);
    for (int i = addr; i < addr + cnt; i++)
        if ((write || bank == 0) && !allowed(t, area_of(bank, i), sec)) return fail(err, ERR_LOCKED);
    for (int i = 0; i < cnt; i++)
    {
        if (write)
            m[addr + i] = data ? (u16)(data[i * 2] << 8 | data[i * 2 + 1]) : 0;
        else
        {
            out[i * 2] = m[addr + i] >> 8;
            out[i * 2 + 1] = m[addr + i] & 0xFF;
        }
    }
    if (write && bank == 1 && addr + cnt > 1) update_crc(t);
    return 1;
}

int UhfReaderConnect(void **hCom, const char *cPort, int baud, u8 flagCrc)
{
    if (!cPort || baud <= 0 || access(cPort, F_OK) != 0) return 0;
    if (!reg_ready) reg_init();
    load_tags();
    dev.open = 1;
    dev.inventory = 0;
    *hCom = &dev;
    return 1;
}

int UhfReaderDisconnect(void **hCom, u8 flagCrc)
{
    if (!is_open(*hCom)) return 0;
    dev.open = 0;
    dev.inventory = 0;
    *hCom = NULL;
    return 1;
}

int UhfGetPower(void *hCom, u8 *uPower, u8 flagCrc)
{
    if (!is_open(hCom)) return 0;
    uPower[0] = dev.reg[0];
    return 1;
}

int UhfSetPower(void *hCom, u8 uPower, u8 flagCrc)
{
    if (!is_open(hCom)) return 0;
    dev.reg[0] = uPower;
    return 1;
}

int UhfGetFrequency(void *hCom, u8 *uFreMode, u8 *uFreBase, u8 *uBaseFre, u8 *uChannNum,
                    u8 *uChannSpc, u8 *uFreHop, u8 flagCrc)
{
    if (!is_open(hCom)) return 0;
    uFreMode[0] = dev.reg[1];
    uFreBase[0] = dev.reg[2];
    memcpy(uBaseFre, dev.reg + 3, 4);
    uChannNum[0] = dev.reg[7];
    uChannSpc[0] = dev.reg[8];
    uFreHop[0] = dev.reg[9];
    return 1;
}

int UhfSetFrequency(void *hCom, u8 uFreMode, u8 uFreBase, u8 *uBaseFre, u8 uChannNum,
                    u8 uChannSpc, u8 uFreHop, u8 flagCrc)
{
    if (!is_open(hCom) || uChannNum == 0 || uChannSpc == 0) return 0;
    dev.reg[1] = uFreMode;
    dev.reg[2] = uFreBase;
    memcpy(dev.reg + 3, uBaseFre, 4);
    dev.reg[7] = uChannNum;
    dev.reg[8] = uChannSpc;
    dev.reg[9] = uFreHop;
    return 1;
}

int UhfGetVersion(void *hCom, u8 *uVersion, u8 flagCrc)
{
    if (!is_open(hCom)) return 0;
    memcpy(uVersion, dev.reg + 0x10, 2);
    return 1;
}

int UhfGetReaderUID(void *hCom, u8 *uUid, u8 flagCrc)
{
    if (!is_open(hCom)) return 0;
    memcpy(uUid, dev.reg + 0x20, 8);
    return 1;
}

int UhfReadRegister(void *hCom, int address, int length, u8 *uData, u8 flagCrc)
{
    if (!is_open(hCom) || address < 0 || length < 0 || address + length > REG_SIZE) return 0;
    memcpy(uData, dev.reg + address, length);
    return 1;
}

int UhfInventorySingleTag(void *hCom, u8 *uLenUii, u8 *uUii, u8 flagCrc)
{
    uLenUii[0] = 0;
    return is_open(hCom) && find_tag(uLenUii, uUii) != NULL;
}

int UhfStartInventory(void *hCom, u8 flagAnti, u8 initQ, u8 flagCrc)
{
    if (!is_open(hCom) || (flagAnti && initQ > 15)) return 0;
    dev.inventory = 1;
    return 1;
}

int UhfReadInventory(void *hCom, u8 *uLenUii, u8 *uUii)
{
    uLenUii[0] = 0;
    if (!is_open(hCom) || !dev.inventory) return 0;
    if (find_tag(uLenUii, uUii)) return 1;
    usleep(20000);
    return 0;
}

int UhfStopOperation(void *hCom, u8 flagCrc)
{
    if (!is_open(hCom)) return 0;
    dev.inventory = 0;
    return 1;
}

int UhfReadData(void *hCom, u8 *uAccessPwd, u8 uBank, u8 *uPtr, u8 uCnt, u8 *uLenUii, u8 *uUii,
                u8 *uReadData, u8 *uErrorCode, u8 flagCrc)
{
    if (!is_open(hCom)) return fail(uErrorCode, ERR_NO_TAG);
    return access_words(uAccessPwd, uBank, uPtr, uCnt, uLenUii, uUii, NULL, uReadData, uErrorCode, 0);
}

int UhfWriteData(void *hCom, u8 *uAccessPwd, u8 uBank, u8 *uPtr, u8 uCnt, u8 *uLenUii, u8 *uUii,
                 u8 *uWriteData, u8 *uErrorCode, u8 flagCrc)
{
    if (!is_open(hCom)) return fail(uErrorCode, ERR_NO_TAG);
    return access_words(uAccessPwd, uBank, uPtr, uCnt, uLenUii, uUii, uWriteData, NULL, uErrorCode, 1);
}

int UhfEraseData(void *hCom, u8 *uAccessPwd, u8 uBank, u8 *uPtr, u8 uCnt, u8 *uLenUii, u8 *uUii,
                 u8 *uErrorCode, u8 flagCrc)
{
    if (!is_open(hCom)) return fail(uErrorCode, ERR_NO_TAG);
    return access_words(uAccessPwd, uBank, uPtr, uCnt, uLenUii, uUii, NULL, NULL, uErrorCode, 1);
}

/* uLockData: the 20-bit Gen2 payload, right-aligned in 3 bytes: a mask and an action pair per area. */
int UhfLockMem(void *hCom, u8 *uAccessPwd, u8 *uLockData, u8 *uLenUii, u8 *uUii, u8 *uErrorCode, u8 flagCrc)
{
    unsigned payload = (unsigned)(uLockData[0] & 0x0F) << 16 | uLockData[1] << 8 | uLockData[2];
    Tag *t;
    if (!is_open(hCom) || !(t = find_tag(uLenUii, uUii))) return fail(uErrorCode, ERR_NO_TAG);
    if (!secured(t, uAccessPwd)) return fail(uErrorCode, ERR_LOCKED);
    u8 state[5];
    for (int a = 0; a < 5; a++)
    {
        int mask = (payload >> (18 - a * 2)) & 3, action = (payload >> (8 - a * 2)) & 3;
        state[a] = (u8)((t->lock[a] & ~mask) | (action & mask));
        if ((t->lock[a] & 1) && state[a] != t->lock[a]) return fail(uErrorCode, ERR_LOCKED);
    }
    memcpy(t->lock, state, sizeof state);
    return 1;
}

int UhfKillTag(void *hCom, u8 *uKillPwd, u8 *uLenUii, u8 *uUii, u8 *uErrorCode, u8 flagCrc)
{
    Tag *t;
    if (!is_open(hCom) || !(t = find_tag(uLenUii, uUii))) return fail(uErrorCode, ERR_NO_TAG);
    if (tag_pwd(t, 0) == 0 || tag_pwd(t, 0) != pwd_of(uKillPwd)) return fail(uErrorCode, ERR_LOCKED);
    t->killed = 1;
    return 1;
}

/* Writes a new EPC of uEPCLen words and its PC; uUiiOut receives the new UII. */
int UhfWriteEPC(void *hCom, u8 *uAccessPwd, u8 uEPCLen, u8 *uEPCData, u8 *uLenUii, u8 *uUii,
                u8 *uUiiOut, u8 *uErrorCode, u8 flagCrc)
{
    Tag *t;
    if (!is_open(hCom) || !(t = find_tag(uLenUii, uUii))) return fail(uErrorCode, ERR_NO_TAG);
    if (uEPCLen > UII_WORDS - 2 || uEPCLen > 31) return fail(uErrorCode, ERR_OVERRUN);
    if (!allowed(t, 2, secured(t, uAccessPwd))) return fail(uErrorCode, ERR_LOCKED);
    t->uii[1] = (u16)((uEPCLen << 11) | (t->uii[1] & 0x07FF));
    for (int i = 0; i < UII_WORDS - 2; i++)
        t->uii[2 + i] = i < uEPCLen ? (u16)(uEPCData[i * 2] << 8 | uEPCData[i * 2 + 1]) : 0;
    update_crc(t);
    uii_bytes(t, uUiiOut);
    return 1;
}

/* Gen2 Select: only tags whose bank bits from uPtr match the mask answer; a 0-bit mask selects all. */
int UhfSelect(void *hCom, u8 uBank, int uPtr, u8 uBitLen, u8 *uMask, u8 flagCrc)
{
    if (!is_open(hCom)) return 0;
    dev.sel_bank = uBank;
    dev.sel_ptr = uPtr;
    dev.sel_len = uBitLen;
    memcpy(dev.sel_mask, uMask, (uBitLen + 7) / 8);
    return 1;
}
