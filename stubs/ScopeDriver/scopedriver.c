/*
 * Stand-in for the oscilloscope and its USB driver (ScopeDriver.dll), for machines that have
 * neither. Built as libScopeDriver.so beside the program; it exports the functions that
 * MyDLLimport declares and behaves as the device does:
 *  - it keeps the registers that USBCtrlTrans writes and answers the 0x90 calibration reads;
 *  - AiReadBulkData fills one frame (one byte a sample, channel A in the first half of the read
 *    count, channel B in the second) from two input signals sampled at the rate SetInfo gives,
 *    scaled by the programmed gain and zero, with AC coupling and the trigger applied;
 *  - EventCheck hands out the events of the read, paced in real time;
 *  - GetData returns the measurements of the shown part of the frame.
 * The inputs are the environment variables SCOPE_INPUT_A and SCOPE_INPUT_B:
 *   sine|square|triangle,<Hz>,<amplitude V>,<offset V>
 *   bits,<bits per s>,<high V>,<low V>,<string of 0 and 1, repeated>
 * Defaults: A a 1 kHz sine of 1 V amplitude, B a 1 kHz square of 1 V amplitude.
 */
#include <ctype.h>
#include <math.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))
#define BUFFER_SIZE 4194304
#define SLOTS 22
#define MAX_BITS 4096
#define SCALE_BYTE 128

enum { SINE, SQUARE, TRIANGLE, BITS };

typedef struct
{
    int kind;
    double rate;   /* Hz, or bits per second */
    double amp;    /* amplitude, or high level */
    double offset; /* offset, or low level */
    char bits[MAX_BITS];
    int nbits;
} Signal;

static unsigned char g_buffer[BUFFER_SIZE];
static unsigned char g_regs[256];
static double g_slots[SLOTS];
static double g_setSlots[SLOTS];
static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;

static double g_dataNumPerPixar = 1;
static int g_freqKHz;
static unsigned char g_mask = 0x01;
static unsigned int g_readCount;
static unsigned int g_trigSource;
static unsigned int g_trigMode;
static int g_readEnable = 1;
static double g_openTime;

/* The read in progress. */
static int g_pending;
static int g_reset;
static unsigned int g_eventCount;
static unsigned int g_nextEvent;
static double g_frameDue;     /* wall time the frame starts */
static double g_frameSeconds;

/* Zero codes per gain step 1..6 (1 V, 500 mV, 200 mV, 100 mV, 50 mV, 20 mV per division). */
static const int g_zeroA[7] = { 128, 128, 127, 129, 126, 130, 125 };
static const int g_zeroB[7] = { 127, 127, 128, 128, 129, 126, 131 };
static const double g_voltsPerDiv[7] = { 1, 1, 0.5, 0.2, 0.1, 0.05, 0.02 };

static double now(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

static void sleep_seconds(double s)
{
    if (s > 0)
    {
        usleep((useconds_t)(s * 1e6));
    }
}

static void parse_signal(const char *name, Signal *sig, int defaultKind)
{
    const char *text = getenv(name);
    char kind[16] = "";
    memset(sig, 0, sizeof(*sig));
    sig->kind = defaultKind;
    sig->rate = 1000;
    sig->amp = 1;
    if (text == NULL || sscanf(text, "%15[^,]", kind) != 1)
    {
        return;
    }
    if (strcmp(kind, "bits") == 0)
    {
        sig->kind = BITS;
        sig->amp = 0;
        if (sscanf(text, "bits,%lf,%lf,%lf,%4095s", &sig->rate, &sig->amp, &sig->offset, sig->bits) == 4)
        {
            sig->nbits = (int)strlen(sig->bits);
        }
        return;
    }
    sig->kind = strcmp(kind, "square") == 0 ? SQUARE : strcmp(kind, "triangle") == 0 ? TRIANGLE : SINE;
    sscanf(text, "%*[^,],%lf,%lf,%lf", &sig->rate, &sig->amp, &sig->offset);
}

static double signal_value(const Signal *sig, double t)
{
    double phase = sig->rate * t - floor(sig->rate * t);
    switch (sig->kind)
    {
    case BITS:
        if (sig->nbits == 0)
        {
            return sig->offset;
        }
        return sig->bits[(long long)floor(sig->rate * t) % sig->nbits] == '1' ? sig->amp : sig->offset;
    case SQUARE:
        return sig->offset + (phase < 0.5 ? sig->amp : -sig->amp);
    case TRIANGLE:
        return sig->offset + sig->amp * (phase < 0.5 ? 4 * phase - 1 : 3 - 4 * phase);
    default:
        return sig->offset + sig->amp * sin(2 * M_PI * phase);
    }
}

static double signal_mean(const Signal *sig)
{
    int i, ones = 0;
    if (sig->kind != BITS || sig->nbits == 0)
    {
        return sig->offset;
    }
    for (i = 0; i < sig->nbits; i++)
    {
        ones += sig->bits[i] == '1';
    }
    return (ones * sig->amp + (sig->nbits - ones) * sig->offset) / sig->nbits;
}

/* Gain step 1-3 (highRange) or 4-6 of a gain code. */
static int gain_step(int highRange, int code)
{
    if (highRange)
    {
        return code >= 2 ? 3 : code + 1;
    }
    return code <= 1 ? 4 : code + 3;
}

/* Gain step of channel A: register 0x24 bit 3 selects steps 1-3, register 0x22 the step. */
static int step_a(void)
{
    return gain_step(g_regs[0x24] & 0x08, g_regs[0x22] / 2);
}

/* Gain step of channel B: register 0x23 selects steps 4-6, register 0x24 bits 1-2 the step. */
static int step_b(void)
{
    return gain_step(g_regs[0x23] == 0, (g_regs[0x24] >> 1) & 0x03);
}

/* The channel's code for volts v: zero + v * 255 / full scale, full scale being 10 divisions
 * corrected by the calibration scale byte. */
static unsigned char to_code(double v, int zero, int step)
{
    double fullScale = 10 * g_voltsPerDiv[step] * (SCALE_BYTE * 2.0 / 255.0);
    double code = floor(zero + v * 255.0 / fullScale + 0.5);
    return (unsigned char)(code < 0 ? 0 : code > 255 ? 255 : code);
}

static double sample_rate(void)
{
    return (g_freqKHz > 0 ? g_freqKHz : 1000) * 1000.0;
}

/* Measurements of n codes sampled at fs, into out[]: max, min, pk-pk, average, frequency (kHz),
 * period, positive width, negative width (ms), duty (%), rise time (ms), pulse count. */
static void measure(const unsigned char *c, int n, double fs, double *out)
{
    int k, j, max = 0, min = 255, high, rises = 0, pos = 0, neg = 0, rised = 0;
    int firstRise = -1, lastRise = -1, lastEdge = -1, lastWasRise = 0;
    double sum = 0, posSum = 0, negSum = 0, riseSum = 0, mid, hys, period = 0;
    memset(out, 0, 11 * sizeof(double));
    if (n <= 0)
    {
        return;
    }
    for (k = 0; k < n; k++)
    {
        max = c[k] > max ? c[k] : max;
        min = c[k] < min ? c[k] : min;
        sum += c[k];
    }
    out[0] = max;
    out[1] = min;
    out[2] = max - min;
    out[3] = sum / n;
    if (max - min < 3)
    {
        return;
    }
    mid = (max + min) / 2.0;
    hys = (max - min) / 10.0;
    high = c[0] >= mid;
    for (k = 1; k < n; k++)
    {
        int rise = !high && c[k] >= mid + hys;
        int fall = high && c[k] <= mid - hys;
        if (!rise && !fall)
        {
            continue;
        }
        high = rise;
        /* The edge is where the run crossed the middle. */
        for (j = k; j > 0 && (rise ? c[j - 1] >= mid : c[j - 1] <= mid); j--)
        {
        }
        if (lastEdge >= 0 && lastWasRise != rise)
        {
            if (rise)
            {
                negSum += j - lastEdge;
                neg++;
            }
            else
            {
                posSum += j - lastEdge;
                pos++;
            }
        }
        if (rise)
        {
            int j10 = j, j90 = j;
            while (j10 > 0 && c[j10] >= min + 0.1 * (max - min))
            {
                j10--;
            }
            while (j90 < n - 1 && c[j90] < min + 0.9 * (max - min))
            {
                j90++;
            }
            riseSum += j90 - j10;
            rised++;
            if (firstRise < 0)
            {
                firstRise = j;
            }
            lastRise = j;
            rises++;
        }
        lastEdge = j;
        lastWasRise = rise;
    }
    if (rises >= 2)
    {
        period = (double)(lastRise - firstRise) / (rises - 1);
        out[4] = fs / period / 1000.0;
        out[5] = period / fs * 1000.0;
    }
    out[6] = pos ? posSum / pos / fs * 1000.0 : 0;
    out[7] = neg ? negSum / neg / fs * 1000.0 : 0;
    out[8] = (period > 0 && pos) ? posSum / pos / period * 100.0 : 0;
    out[9] = rised ? riseSum / rised / fs * 1000.0 : 0;
    out[10] = rises;
}

/* Fills the GetData slots from the shown part of each channel's half of the frame. */
static void compute_slots(const unsigned char *buf, unsigned int count)
{
    double a[11], b[11];
    int half = (int)(count / 2);
    int shown = (int)ceil(500 * g_dataNumPerPixar);
    double fs = sample_rate();
    if (shown < 2)
    {
        shown = 2;
    }
    if (shown > half)
    {
        shown = half;
    }
    measure(buf, shown, fs, a);
    measure(buf + half, shown, fs, b);
    pthread_mutex_lock(&g_lock);
    /* Channel B in slots 0-4 and 10-14, channel A in 5-9 and 15-19, the pulse counts in 20-21. */
    g_slots[0] = b[4];  g_slots[5] = a[4];
    g_slots[1] = b[0];  g_slots[6] = a[0];
    g_slots[2] = b[1];  g_slots[7] = a[1];
    g_slots[3] = b[2];  g_slots[8] = a[2];
    g_slots[4] = b[3];  g_slots[9] = a[3];
    g_slots[10] = b[9]; g_slots[15] = a[9];
    g_slots[11] = b[5]; g_slots[16] = a[5];
    g_slots[12] = b[6]; g_slots[17] = a[6];
    g_slots[13] = b[7]; g_slots[18] = a[7];
    g_slots[14] = b[8]; g_slots[19] = a[8];
    g_slots[20] = a[10];
    g_slots[21] = b[10];
    pthread_mutex_unlock(&g_lock);
}

/* Finds, from time t on, the first crossing of the trigger level (register 0x16) by channel A on
 * the edge of register 0xC5 (0 rising, 1 falling). Returns -1 when there is none within a second
 * of signal. */
static double find_trigger(const Signal *a, double t, double fs, int zero, int step, double mean)
{
    long long k, limit = (long long)fs;
    int level = g_regs[0x16];
    int falling = g_regs[0xC5] == 1;
    int prev = to_code(signal_value(a, t) - mean, zero, step);
    if (limit > 8000000)
    {
        limit = 8000000;
    }
    for (k = 1; k < limit; k++)
    {
        int cur = to_code(signal_value(a, t + k / fs) - mean, zero, step);
        if (falling ? (prev > level && cur <= level) : (prev < level && cur >= level))
        {
            return t + k / fs;
        }
        prev = cur;
    }
    return -1;
}

EXPORT int USBCtrlTrans(unsigned char request, unsigned int value, unsigned int length)
{
    (void)length;
    if (request != 0x90)
    {
        g_regs[request] = (unsigned char)value;
        return 0;
    }
    /* Calibration bytes: zero codes of each step, 128 for the scales and the zero offset. */
    switch (value)
    {
    case 1: return g_zeroA[1];
    case 2: return g_zeroB[1];
    case 14: return g_zeroA[2];
    case 15: return g_zeroB[2];
    case 20: return g_zeroA[3];
    case 21: return g_zeroB[3] - 90; /* the B 200 mV zero is stored less 90 */
    case 18: return g_zeroA[4];
    case 19: return g_zeroB[4];
    case 16: return g_zeroA[5];
    case 17: return g_zeroB[5];
    case 160: return g_zeroA[6];
    case 161: return g_zeroB[6];
    default: return SCALE_BYTE;
    }
}

EXPORT int USBCtrlTransSimple(unsigned char request)
{
    return request == 0x50 ? 0x21 : 0;
}

EXPORT double GetData(int index)
{
    double v;
    if (index < 0 || index >= SLOTS)
    {
        return 0;
    }
    pthread_mutex_lock(&g_lock);
    v = g_slots[index];
    pthread_mutex_unlock(&g_lock);
    return v;
}

EXPORT void SetData(int index, double value)
{
    if (index >= 0 && index < SLOTS)
    {
        g_setSlots[index] = value;
    }
}

EXPORT void SetInfo(double dataNumPerPixar, int freqKHz, unsigned char mask, int zeroUni, int bufferIndex, unsigned int readCount)
{
    (void)zeroUni;
    (void)bufferIndex;
    g_dataNumPerPixar = dataNumPerPixar;
    g_freqKHz = freqKHz;
    g_mask = mask;
    g_readCount = readCount;
}

EXPORT void SetTrigInfo(unsigned int source, unsigned int mode, unsigned char edge)
{
    (void)edge;
    g_trigSource = source;
    g_trigMode = mode;
}

EXPORT void SetStableEnableOrNot(int enable)
{
    (void)enable;
}

EXPORT void SetReadEnableOrNot(int enable)
{
    g_readEnable = enable;
}

EXPORT void ResetPipe(void)
{
    pthread_mutex_lock(&g_lock);
    g_reset = g_pending;
    g_pending = 0;
    pthread_mutex_unlock(&g_lock);
}

EXPORT void CLearBuffer(int zero0, int zero1, unsigned int count)
{
    if (count > BUFFER_SIZE)
    {
        count = BUFFER_SIZE;
    }
    memset(g_buffer, zero0, count / 2);
    memset(g_buffer + count / 2, zero1, count / 2);
}

EXPORT void CLearBufferzero(int zero0, int zero1, unsigned int count)
{
    CLearBuffer(zero0, zero1, count);
}

EXPORT unsigned char *GetBuffer4Wr(int index)
{
    (void)index;
    return g_buffer;
}

EXPORT void AiReadBulkData(int count, unsigned int eventNum, int timeout, unsigned char *buf)
{
    Signal a, b;
    int k, half, stepA = step_a(), stepB = step_b();
    int zeroA = g_zeroA[stepA], zeroB = g_zeroB[stepB];
    double fs = sample_rate(), start = now(), t = start - g_openTime;
    double meanA, meanB;
    (void)timeout;
    if (count > BUFFER_SIZE)
    {
        count = BUFFER_SIZE;
    }
    half = count / 2;
    parse_signal("SCOPE_INPUT_A", &a, SINE);
    parse_signal("SCOPE_INPUT_B", &b, SQUARE);
    meanA = (g_regs[0x94] & 0x10) ? 0 : signal_mean(&a);
    meanB = (g_regs[0x24] & 0x10) ? 0 : signal_mean(&b);
    if (g_regs[0xE7] == 1 && g_trigSource == 2)
    {
        t = find_trigger(&a, t, fs, zeroA, stepA, meanA);
        /* Auto trigger (mode 0) shows an untriggered frame when no edge comes. */
        if (t < 0 && g_trigMode == 0)
        {
            t = start - g_openTime;
        }
    }
    pthread_mutex_lock(&g_lock);
    g_reset = 0;
    g_pending = t >= 0;
    g_eventCount = eventNum ? eventNum : 1;
    g_nextEvent = 0;
    g_frameSeconds = half / fs;
    g_frameDue = g_openTime + t;
    pthread_mutex_unlock(&g_lock);
    if (t < 0)
    {
        return;
    }
    for (k = 0; k < half; k++)
    {
        double tk = t + k / fs;
        buf[k] = (g_mask & 0x01) ? to_code(signal_value(&a, tk) - meanA, zeroA, stepA) : (unsigned char)zeroA;
        buf[half + k] = (g_mask & 0x10) ? to_code(signal_value(&b, tk) - meanB, zeroB, stepB) : (unsigned char)zeroB;
    }
    compute_slots(buf, (unsigned int)count);
}

EXPORT int EventCheck(int timeout)
{
    double due, wait;
    int id;
    pthread_mutex_lock(&g_lock);
    if (g_reset)
    {
        g_reset = 0;
        pthread_mutex_unlock(&g_lock);
        return 0x555;
    }
    if (!g_pending || !g_readEnable)
    {
        pthread_mutex_unlock(&g_lock);
        sleep_seconds(timeout / 1000.0);
        return -1;
    }
    due = g_frameDue + g_frameSeconds * (g_nextEvent + 1) / g_eventCount;
    pthread_mutex_unlock(&g_lock);
    wait = due - now();
    if (wait > timeout / 1000.0)
    {
        sleep_seconds(timeout / 1000.0);
        return -1;
    }
    sleep_seconds(wait);
    pthread_mutex_lock(&g_lock);
    id = (int)g_nextEvent++;
    if (g_nextEvent >= g_eventCount)
    {
        g_pending = 0;
    }
    pthread_mutex_unlock(&g_lock);
    return id;
}

EXPORT void EquivalentDataDisposal(int segment, int start, int length)
{
    (void)segment;
    (void)start;
    (void)length;
}

EXPORT void BufferInit(void)
{
    unsigned int count = g_readCount > BUFFER_SIZE ? BUFFER_SIZE : g_readCount;
    compute_slots(g_buffer, count);
}

EXPORT int DeviceOpen(void)
{
    g_openTime = now();
    /* Power-on trigger level: mid-scale, where the zero codes lie. */
    g_regs[0x16] = SCALE_BYTE;
    return 0;
}

EXPORT void DeviceClose(void)
{
    ResetPipe();
}

EXPORT void SpecifyDevIdx(int index)
{
    (void)index;
}

/* lParam is a DEV_BROADCAST_DEVICEINTERFACE: size, device type, reserved, class GUID, then the
 * device path in UTF-16 at byte 28. The device is this one when the path names its vendor and
 * product IDs. */
EXPORT int VerifyDev(void *lParam)
{
    const unsigned char *p = (const unsigned char *)lParam;
    char path[512];
    int size, i, n;
    if (p == NULL)
    {
        return 0;
    }
    memcpy(&size, p, sizeof(size));
    n = (size - 28) / 2;
    if (n > (int)sizeof(path) - 1)
    {
        n = (int)sizeof(path) - 1;
    }
    for (i = 0; i < n; i++)
    {
        uint16_t ch;
        memcpy(&ch, p + 28 + 2 * i, sizeof(ch));
        if (ch == 0)
        {
            break;
        }
        path[i] = (char)tolower(ch < 128 ? ch : '?');
    }
    path[i] = '\0';
    return strstr(path, "vid_8312&pid_8312") != NULL;
}
