/*
 * STAND-IN for the vendor's LibFT260 library, the FT260 bridge and the motor-controller board
 * behind it. It is not the vendor's library: it exports only the LibFT260 functions that
 * src/InterfaceFT260/FT260_Hdlr.cs calls, and behind the "UART" sits a plain simulated board
 * that answers each packet of src/ProtocolGenesis/PG_Hdlr.cs with the response type and length
 * that PG_Hdlr defines, queued at once for reading. A packet with a wrong checksum gets no answer.
 *
 * Build: gcc -shared -fPIC -o libLibFT260.so LibFT260.c  (Mono finds it for "LibFT260.dll")
 */
#include <stdint.h>
#include <string.h>

enum { FT260_OK = 0, FT260_INVALID_HANDLE = 1, FT260_DEVICE_NOT_FOUND = 2, FT260_IO_ERROR = 9 };

#define NUM_REGS        70
#define CFG_START       30
#define NUM_CFG         40
#define PAGE_BYTES      64
#define NUM_PAGES       4096
#define ROW_BYTES       256
#define RX_QUEUE_LEN    4096

static int attached = 1;            /* bridge plugged in and board powered */
static int opened = 0;
static int handle_token;

static uint16_t regs[NUM_REGS];
static int regs_ready = 0;
static uint8_t flash[NUM_PAGES * PAGE_BYTES];
static int flash_ready = 0;
static uint8_t row_buf[ROW_BYTES];

static uint8_t rxq[RX_QUEUE_LEN];   /* bytes waiting for the host to read */
static uint32_t rxq_len = 0;

/* power-up values of config registers 30..69 */
static const uint16_t cfg_defaults[NUM_CFG] = {
    1,      /* 30 config version */
    300,    /* 31 target speed min */
    3000,   /* 32 target speed max */
    100,    /* 33 analog cmd min */
    900,    /* 34 analog cmd max */
    1000,   /* 35 pwm cmd min */
    2000,   /* 36 pwm cmd max */
    1100,   /* 37 enable threshold */
    50,     /* 38 enable hysteresis */
    500,    /* 39 ramp rate */
    20,     /* 40 operating hysteresis */
    0,      /* 41 input style: analog */
    230,    /* 42 power reduction dV primary */
    2000,   /* 43 power reduction speed primary */
    215,    /* 44 power reduction dV secondary */
    1000,   /* 45 power reduction speed secondary */
    250, 240, 230, 220, 210,    /* 46..50 battery thresholds */
    10,     /* 51 non-operation minutes before LED flash */
    2,      /* 52 LED brightness: high */
};

static void restore_config(void)
{
    memset(&regs[CFG_START], 0, sizeof(uint16_t) * NUM_CFG);
    memcpy(&regs[CFG_START], cfg_defaults, sizeof(cfg_defaults));
}

static void board_power_up(void)
{
    if (!regs_ready) {
        memset(regs, 0, sizeof(regs));
        regs[14] = 245;     /* VDC, deciVolts */
        regs[22] = 512;     /* analog speed input */
        restore_config();
        regs_ready = 1;
    }
    if (!flash_ready) {
        memset(flash, 0xFF, sizeof(flash));
        flash_ready = 1;
    }
}

static uint16_t get16(const uint8_t *p) { return (uint16_t)(p[0] | (p[1] << 8)); }
static void put16(uint8_t *p, uint16_t v) { p[0] = (uint8_t)v; p[1] = (uint8_t)(v >> 8); }

static uint16_t sum16(const uint8_t *p, uint32_t n)
{
    uint16_t s = 0;
    while (n--) s = (uint16_t)(s + *p++);
    return s;
}

static void write_reg(uint16_t idx, uint16_t val)
{
    if (idx >= NUM_REGS) return;
    regs[idx] = val;
    /* host command register: 132 and 133 restore the config defaults */
    if (idx == 1 && (val == 132 || val == 133)) restore_config();
}

/* queue a response packet: sync, length, type, data, 16-bit sum */
static void respond(uint8_t type, const uint8_t *data, uint16_t dataLen)
{
    uint16_t len = (uint16_t)(4 + dataLen + 2);
    uint8_t *p = &rxq[rxq_len];

    if (rxq_len + len > RX_QUEUE_LEN) return;
    p[0] = 0xAA;
    put16(&p[1], len);
    p[3] = type;
    if (dataLen) memcpy(&p[4], data, dataLen);
    put16(&p[len - 2], sum16(p, len - 2));
    rxq_len += len;
}

static void board_handle_packet(const uint8_t *pac, uint32_t n)
{
    uint8_t out[400];
    const uint8_t *d = &pac[4];
    uint16_t len, i;

    if (n < 6 || pac[0] != 0xAA) return;
    len = get16(&pac[1]);
    if (len < 6 || len > n) return;
    if (get16(&pac[len - 2]) != sum16(pac, len - 2)) return;

    regs[9]++;      /* tick counter */

    switch (pac[3]) {
    case 0x01:      /* read reg */
        put16(&out[0], get16(d));
        put16(&out[2], get16(d) < NUM_REGS ? regs[get16(d)] : 0);
        respond(0x02, out, 4);
        break;
    case 0x03:      /* write reg */
        write_reg(get16(d), get16(d + 2));
        respond(0x04, 0, 0);
        break;
    case 0x05:      /* read 4 regs */
        for (i = 0; i < 4; i++) {
            uint16_t idx = get16(d + 2 * i);
            put16(&out[4 * i], idx);
            put16(&out[4 * i + 2], idx < NUM_REGS ? regs[idx] : 0);
        }
        respond(0x06, out, 16);
        break;
    case 0x07:      /* write 4 regs */
        for (i = 0; i < 4; i++) write_reg(get16(d + 4 * i), get16(d + 4 * i + 2));
        respond(0x08, 0, 0);
        break;
    case 0x09: {    /* read reg set: id 0 gives regs 0..39, id 1 gives 30..69 */
        uint16_t first = (d[0] == 1) ? CFG_START : 0;
        out[0] = d[0];
        out[1] = 0;
        for (i = 0; i < NUM_CFG; i++) put16(&out[2 + 2 * i], regs[first + i]);
        respond(0x0A, out, 2 + 2 * NUM_CFG);
        break;
    }
    case 0x0B:      /* write config regs 30..69 */
        for (i = 0; i < NUM_CFG; i++) regs[CFG_START + i] = get16(d + 2 * i);
        respond(0xFF, 0, 0);
        break;
    case 0x20: {    /* flash page read */
        uint16_t page = get16(d) % NUM_PAGES;
        put16(&out[0], page);
        memcpy(&out[2], &flash[page * PAGE_BYTES], PAGE_BYTES);
        respond(0x21, out, 2 + PAGE_BYTES);
        break;
    }
    case 0x22:      /* flash page write */
        memcpy(&flash[(get16(d) % NUM_PAGES) * PAGE_BYTES], d + 2, PAGE_BYTES);
        respond(0x23, 0, 0);
        break;
    case 0x24:      /* flash page erase */
        memset(&flash[(get16(d) % NUM_PAGES) * PAGE_BYTES], 0xFF, PAGE_BYTES);
        respond(0x25, 0, 0);
        break;
    case 0x30:      /* row buffer load, page 0..3 of the buffer */
        memcpy(&row_buf[(get16(d) & 3) * PAGE_BYTES], d + 2, PAGE_BYTES);
        respond(0x31, 0, 0);
        break;
    case 0x32:      /* row buffer write to row */
        memcpy(&flash[(get16(d) % (NUM_PAGES / 4)) * ROW_BYTES], row_buf, ROW_BYTES);
        respond(0x33, 0, 0);
        break;
    case 0x34: {    /* row checksum: start row, row count */
        uint32_t row = get16(d), rows = get16(d + 2);
        if (row > NUM_PAGES / 4) row = NUM_PAGES / 4;
        if (row + rows > NUM_PAGES / 4) rows = NUM_PAGES / 4 - row;
        put16(&out[0], sum16(&flash[row * ROW_BYTES], rows * ROW_BYTES));
        respond(0x35, out, 2);
        break;
    }
    case 0x40:      /* IMC parameter command */
        respond(0x41, 0, 0);
        break;
    case 0x42:      /* IMC parameter row buffer write */
        respond(0x43, 0, 0);
        break;
    case 0xFE:      /* BIG: answered by a BIG packet whose first data byte is ACK */
        out[0] = 0xFF;
        memcpy(&out[1], d + 1, len - 7);
        respond(0xFE, out, (uint16_t)(len - 6));
        break;
    default:
        break;
    }
}

/* ---- LibFT260 functions called by FT260_Hdlr ---- */

int FT260_CreateDeviceList(uint32_t *numDevs)
{
    *numDevs = attached ? 1 : 0;
    return FT260_OK;
}

int FT260_Open(int deviceIndex, void **handle)
{
    if (!attached || deviceIndex != 0) return FT260_DEVICE_NOT_FOUND;
    board_power_up();
    opened = 1;
    *handle = &handle_token;
    return FT260_OK;
}

int FT260_Close(void *handle)
{
    if (handle != &handle_token) return FT260_INVALID_HANDLE;
    opened = 0;
    rxq_len = 0;
    return FT260_OK;
}

int FT260_UART_Init(void *handle)
{
    return (handle == &handle_token && opened) ? FT260_OK : FT260_INVALID_HANDLE;
}

int FT260_UART_SetBaudRate(void *handle, uint32_t baudRate) { (void)baudRate; return FT260_UART_Init(handle); }
int FT260_UART_SetFlowControl(void *handle, uint32_t mode) { (void)mode; return FT260_UART_Init(handle); }
int FT260_UART_SetDataCharacteristics(void *handle, uint32_t dataBits, uint32_t stopBits, uint32_t parity)
{
    (void)dataBits; (void)stopBits; (void)parity;
    return FT260_UART_Init(handle);
}

int FT260_UART_Reset(void *handle)
{
    if (FT260_UART_Init(handle) != FT260_OK) return FT260_INVALID_HANDLE;
    rxq_len = 0;
    return FT260_OK;
}

int FT260_UART_GetQueueStatus(void *handle, uint32_t *amount)
{
    if (FT260_UART_Init(handle) != FT260_OK) return FT260_INVALID_HANDLE;
    *amount = rxq_len;
    return FT260_OK;
}

int FT260_UART_Read(void *handle, uint8_t *buf, uint32_t bufLen, uint32_t toRead, uint32_t *bytesRead)
{
    uint32_t n = toRead;

    *bytesRead = 0;
    if (FT260_UART_Init(handle) != FT260_OK) return FT260_INVALID_HANDLE;
    if (n > bufLen) n = bufLen;
    if (n > rxq_len) n = rxq_len;
    memcpy(buf, rxq, n);
    memmove(rxq, &rxq[n], rxq_len - n);
    rxq_len -= n;
    *bytesRead = n;
    return FT260_OK;
}

int FT260_UART_Write(void *handle, const uint8_t *buf, uint32_t bufLen, uint32_t toWrite, uint32_t *written)
{
    *written = 0;
    if (FT260_UART_Init(handle) != FT260_OK) return FT260_INVALID_HANDLE;
    if (toWrite > bufLen) toWrite = bufLen;
    if (!attached) return FT260_IO_ERROR;
    *written = toWrite;
    board_handle_packet(buf, toWrite);
    return FT260_OK;
}

/* ---- not in LibFT260: lets a test unplug the bridge (no device to open, nothing answered) ---- */

void Stub_SetAttached(int isAttached)
{
    attached = isAttached;
}
