/*
 * Stand-in for PCIE040.dll, the native library of the PCI Express watchdog/timer board.
 * The board is a device these machines lack; this plain simulation lets the PCIE040_NET
 * wrapper and the form run: boards counted from PCIE040_BOARDS (default 1), seven
 * timer/watchdog units per board counting on the monotonic clock, a sensor that reads a
 * constant 40.0 degrees C, and interrupts delivered from one background thread that runs
 * while an interrupt routine is set.
 * Gates, hardware triggers and relays are accepted and not simulated.
 */
#include <math.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <time.h>

#define MAX_BOARDS 255
#define UNITS 7
#define SERIAL_BASE 40400u
#define TEMPERATURE 40.0

#define SRC_TIMER 0x01
#define SRC_WATCHDOG 0x02
#define SRC_TEMPERATURE 0x04

enum { OK = 0, ERR_HANDLE, ERR_BOARD, ERR_INDEX, ERR_PARAM, ERR_STATE };

typedef void (*int_routine)(void *handle, uint8_t overflow, uint32_t source, uint32_t mask,
                            void *args, uint32_t argsSize);

struct unit {
    int configured, running, interrupt, sw_trigger;
    uint8_t mode, value;
    int64_t unit_ns, period_ns, period_start;
};

struct board {
    int used;
    struct unit units[UNITS];
    uint32_t pending;      /* units expired with InterruptFlag set since the last look */
    int warning_armed;
    double warning_threshold;
};

struct handle {
    int board, open;
    int_routine routine;
    struct handle *next;
};

static struct board boards[MAX_BOARDS];
static struct handle *handles;   /* every handle ever opened; closed ones stay marked closed */
static pthread_mutex_t lock;
static int thread_running;       /* the interrupt thread runs while a handle has a routine */
static pthread_once_t once = PTHREAD_ONCE_INIT;

static int64_t now_ns(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (int64_t)ts.tv_sec * 1000000000 + ts.tv_nsec;
}

/* Brings a running unit's period up to now, marking an expiry for the interrupt thread. */
static void update(struct board *b, int i)
{
    struct unit *u = &b->units[i];
    int64_t now = now_ns(), elapsed;

    if (!u->running)
        return;
    elapsed = now - u->period_start;
    if (elapsed >= u->period_ns) {
        u->period_start += elapsed / u->period_ns * u->period_ns;
        if (u->interrupt)
            b->pending |= 1u << i;
    }
    u->value = (uint8_t)((u->period_ns - (now - u->period_start) + u->unit_ns - 1) / u->unit_ns);
}

static void start(struct unit *u)
{
    u->running = 1;
    u->period_start = now_ns();
    u->value = (uint8_t)(u->period_ns / u->unit_ns);
}

static void stop(struct board *b, int i)
{
    update(b, i);
    b->units[i].running = 0;
    b->pending &= ~(1u << i);
}

static void trigger(struct board *b, int i)
{
    update(b, i);
    start(&b->units[i]);
    b->units[i].sw_trigger = 1;
}

static void raise_interrupt(int board, uint32_t source, uint32_t mask, void *args, uint32_t size)
{
    struct handle *h;

    for (h = handles; h; h = h->next)
        if (h->open && h->board == board && h->routine)
            h->routine(h, 0, source, mask, args, size);
}

static int any_routine(void)
{
    for (struct handle *h = handles; h; h = h->next)
        if (h->open && h->routine)
            return 1;
    return 0;
}

/* Ends once no open handle has a routine, so that Mono, which attached it, can exit. */
static void *interrupt_thread(void *arg)
{
    struct timespec ms = { 0, 1000000 };
    (void)arg;

    for (;;) {
        nanosleep(&ms, NULL);
        pthread_mutex_lock(&lock);
        if (!any_routine()) {
            thread_running = 0;
            pthread_mutex_unlock(&lock);
            return NULL;
        }
        for (int n = 0; n < MAX_BOARDS; n++) {
            struct board *b = &boards[n];
            uint32_t masks[2] = { 0, 0 };   /* by mode: watchdog, timer */

            if (!b->used)
                continue;
            for (int i = 0; i < UNITS; i++) {
                update(b, i);
                if (b->pending & (1u << i))
                    masks[b->units[i].mode] |= 1u << i;
            }
            b->pending = 0;
            if (masks[0])
                raise_interrupt(n, SRC_WATCHDOG, masks[0], NULL, 0);
            if (masks[1])
                raise_interrupt(n, SRC_TIMER, masks[1], NULL, 0);
            if (b->warning_armed && TEMPERATURE >= b->warning_threshold) {
                uint16_t raw = (uint16_t)lround((TEMPERATURE * 0.0047 + 0.32) * 256);
                b->warning_armed = 0;
                raise_interrupt(n, SRC_TEMPERATURE, 0, &raw, 1);
            }
        }
        pthread_mutex_unlock(&lock);
    }
}

/* A recursive lock lets an interrupt routine call back into the library. */
static void init(void)
{
    pthread_mutexattr_t attr;

    pthread_mutexattr_init(&attr);
    pthread_mutexattr_settype(&attr, PTHREAD_MUTEX_RECURSIVE);
    pthread_mutex_init(&lock, &attr);
}

static int board_count(void)
{
    const char *env = getenv("PCIE040_BOARDS");
    int n = env ? atoi(env) : 1;

    return n < 0 ? 0 : n > MAX_BOARDS ? MAX_BOARDS : n;
}

/* Locks and finds the open handle's board; on failure the lock is already released. */
static struct board *enter(void *handle)
{
    struct handle *h;

    pthread_once(&once, init);
    pthread_mutex_lock(&lock);
    for (h = handles; h; h = h->next)
        if (h == handle && h->open)
            return &boards[h->board];
    pthread_mutex_unlock(&lock);
    return NULL;
}

static short leave(short status)
{
    pthread_mutex_unlock(&lock);
    return status;
}

short i_PCIe040_GetNumberOfBoards(uint8_t *boardNumber)
{
    *boardNumber = (uint8_t)board_count();
    return OK;
}

short i_PCIe040_OpenBoardViaIndex(uint8_t index, void **deviceHandle)
{
    struct handle *h;

    if (index >= board_count())
        return ERR_BOARD;
    pthread_once(&once, init);
    h = calloc(1, sizeof *h);
    if (!h)
        return ERR_BOARD;
    h->board = index;
    h->open = 1;
    pthread_mutex_lock(&lock);
    boards[index].used = 1;
    h->next = handles;
    handles = h;
    *deviceHandle = h;
    return leave(OK);
}

short i_PCIe040_CloseBoard(void *deviceHandle)
{
    if (!enter(deviceHandle))
        return ERR_HANDLE;
    ((struct handle *)deviceHandle)->open = 0;
    ((struct handle *)deviceHandle)->routine = NULL;
    return leave(OK);
}

short i_PCIe040_GetSerialNumber(void *deviceHandle, uint32_t *serialNumber)
{
    struct board *b = enter(deviceHandle);

    if (!b)
        return ERR_HANDLE;
    *serialNumber = SERIAL_BASE + (uint32_t)(b - boards);
    return leave(OK);
}

short i_PCIe040_SetBoardIntRoutine(void *h_DeviceHandle, int_routine interruptFunction)
{
    if (!enter(h_DeviceHandle))
        return ERR_HANDLE;
    if (!interruptFunction)
        return leave(ERR_PARAM);
    ((struct handle *)h_DeviceHandle)->routine = interruptFunction;
    if (!thread_running) {
        pthread_t thread;

        thread_running = pthread_create(&thread, NULL, interrupt_thread, NULL) == 0;
        if (thread_running)
            pthread_detach(thread);
    }
    return leave(OK);
}

short i_PCIe040_ResetBoardIntRoutine(void *h_DeviceHandle)
{
    if (!enter(h_DeviceHandle))
        return ERR_HANDLE;
    ((struct handle *)h_DeviceHandle)->routine = NULL;
    return leave(OK);
}

short i_PCIe040_InitAndStartTimerWatchdog(void *deviceHandle, uint8_t Index, uint8_t Mode,
    uint8_t TimeUnit, uint8_t TimeValue, uint8_t GateFlag, uint8_t GateLevel,
    uint8_t HardwareTriggerFlag, uint8_t HardwareTriggerLevel, uint8_t WarningRelayFlag,
    uint8_t WarningRelayDelayTimeUnit, uint8_t WarningRelayDelayTimeValue,
    uint8_t ResetRelayFlag, uint8_t ResetRelayMode, uint8_t InterruptFlag, uint8_t Start)
{
    static const int64_t unit_ns[] = { 1, 1000, 1000000, 1000000000 };
    struct board *b = enter(deviceHandle);
    struct unit *u;

    (void)GateFlag; (void)GateLevel; (void)HardwareTriggerFlag; (void)HardwareTriggerLevel;
    (void)WarningRelayFlag; (void)WarningRelayDelayTimeUnit; (void)WarningRelayDelayTimeValue;
    (void)ResetRelayFlag; (void)ResetRelayMode;
    if (!b)
        return ERR_HANDLE;
    if (Index >= UNITS)
        return leave(ERR_INDEX);
    if (Mode > 1 || TimeUnit > 3 || TimeValue == 0)
        return leave(ERR_PARAM);
    stop(b, Index);
    u = &b->units[Index];
    u->configured = 1;
    u->mode = Mode;
    u->unit_ns = unit_ns[TimeUnit];
    u->period_ns = unit_ns[TimeUnit] * TimeValue;
    u->interrupt = InterruptFlag;
    u->sw_trigger = 0;
    if (Start)
        start(u);
    return leave(OK);
}

short i_PCIe040_StartTimerWatchdog(void *deviceHandle, uint8_t Index)
{
    struct board *b = enter(deviceHandle);

    if (!b)
        return ERR_HANDLE;
    if (Index >= UNITS)
        return leave(ERR_INDEX);
    if (!b->units[Index].configured)
        return leave(ERR_STATE);
    start(&b->units[Index]);
    return leave(OK);
}

short i_PCIe040_StopTimerWatchdog(void *deviceHandle, uint8_t Index)
{
    struct board *b = enter(deviceHandle);

    if (!b)
        return ERR_HANDLE;
    if (Index >= UNITS)
        return leave(ERR_INDEX);
    stop(b, Index);
    return leave(OK);
}

short i_PCIe040_TriggerTimerWatchdog(void *deviceHandle, uint8_t Index)
{
    struct board *b = enter(deviceHandle);

    if (!b)
        return ERR_HANDLE;
    if (Index >= UNITS)
        return leave(ERR_INDEX);
    if (!b->units[Index].running)
        return leave(ERR_STATE);
    trigger(b, Index);
    return leave(OK);
}

short i_PCIe040_ReadTimerWatchdogStatusAndValue(void *deviceHandle, uint8_t Index,
    uint8_t *Value, uint8_t *Status, uint8_t *SoftwareTriggerStatus,
    uint8_t *HardwareTriggerStatus)
{
    struct board *b = enter(deviceHandle);
    struct unit *u;

    if (!b)
        return ERR_HANDLE;
    if (Index >= UNITS)
        return leave(ERR_INDEX);
    update(b, Index);
    u = &b->units[Index];
    *Value = u->value;
    *Status = (uint8_t)u->running;
    *SoftwareTriggerStatus = (uint8_t)u->sw_trigger;
    *HardwareTriggerStatus = 0;
    u->sw_trigger = 0;
    return leave(OK);
}

enum action { START, STOP, TRIGGER };

/* Applies one action to every configured unit of the given mode (trigger: the running ones). */
static short all(void *deviceHandle, uint8_t mode, enum action action)
{
    struct board *b = enter(deviceHandle);

    if (!b)
        return ERR_HANDLE;
    for (int i = 0; i < UNITS; i++) {
        struct unit *u = &b->units[i];

        if (!u->configured || u->mode != mode)
            continue;
        if (action == START)
            start(u);
        else if (action == STOP)
            stop(b, i);
        else if (u->running)
            trigger(b, i);
    }
    return leave(OK);
}

short i_PCIe040_StartAllTimers(void *deviceHandle) { return all(deviceHandle, 1, START); }
short i_PCIe040_StopAllTimers(void *deviceHandle) { return all(deviceHandle, 1, STOP); }
short i_PCIe040_TriggerAllTimers(void *deviceHandle) { return all(deviceHandle, 1, TRIGGER); }
short i_PCIe040_StartAllWatchdogs(void *deviceHandle) { return all(deviceHandle, 0, START); }
short i_PCIe040_StopAllWatchdogs(void *deviceHandle) { return all(deviceHandle, 0, STOP); }
short i_PCIe040_TriggerAllWatchdogs(void *deviceHandle) { return all(deviceHandle, 0, TRIGGER); }

short i_PCIe040_ReadTemperature(void *deviceHandle, double *d_Value)
{
    if (!enter(deviceHandle))
        return ERR_HANDLE;
    *d_Value = TEMPERATURE;
    return leave(OK);
}

short i_PCIe040_InitAndStartTemperatureWarning(void *deviceHandle, double Value)
{
    struct board *b = enter(deviceHandle);

    if (!b)
        return ERR_HANDLE;
    b->warning_armed = 1;
    b->warning_threshold = Value;
    return leave(OK);
}

short i_PCIe040_StopTemperatureWarning(void *deviceHandle)
{
    struct board *b = enter(deviceHandle);

    if (!b)
        return ERR_HANDLE;
    b->warning_armed = 0;
    return leave(OK);
}
