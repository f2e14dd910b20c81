/*
 * Stand-in for the scale's two vendor libraries, HidDriver.dll and HidMonitor.dll, and for the
 * USB body-fat scale itself (HID, VID 10C4 / PID 82CD). The build compiles this one file twice,
 * as libHidDriver.so and libHidMonitor.so, the names Mono resolves for the two DllImports.
 * Only the functions the program calls are here.
 *
 * Plugged in or not: the file named by the environment variable FITNESS_SCALE (default
 * "scale.state" in the current folder). A file whose first character is '0' means unplugged;
 * any other content, or no file, means plugged in. The monitor polls it and reports each change.
 *
 * The simulated scale speaks the framing described in Fitness.Utility/src/FatCommandWrapper.cs:
 * 64-byte reports (65 with the report ID in front), request  A5 cmd len data.. sum,
 * answer 5A cmd status len data.. sum, sum = (cmd + len + data..) mod 256 for a request and
 * (cmd + status + len + data..) mod 256 for an answer; status 06 ACK, 15 NACK (data = error type),
 * 11 WAIT (measuring: waiting for the hands, the result follows).
 * It keeps its own clock (an offset from the host's), ten user slots, the history of the
 * measurements taken on the scale itself, and its serial number, for as long as the library is loaded.
 * The measurements the program orders (command 10) are answered, not kept.
 *
 * Stepping on the scale: the file named by FITNESS_SCALE_STEP (default "scale.step" in the current
 * folder), a line a person: "member height weight age gender", e.g. "1 170 65.5 30 1" (member 0-9,
 * height in cm, weight in kg, gender 1 male, 0 female). The scale takes the file once (and removes
 * it) when the program next sends it a command, works out the fat percentage as for command 10,
 * stamps each record with its own clock and keeps it with that member's number; bad lines are
 * passed over. (Only the HidDriver copy of this file keeps the scale's memory.)
 * Fat percentage: Deurenberg, BF% = 1.2 BMI + 0.23 age - 10.8 sex - 5.4 (sex 1 male, 0 female).
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define OK 0
#define NOT_FOUND 1
#define NOT_OPENED 2
#define TIMEOUT 4
#define FAILED 5

enum { ACK = 0x06, NACK = 0x15, WAIT = 0x11 };
enum { WRONG_ATTACH = 1, WRONG_COMMAND = 2, WRONG_SEQUENCE = 3 };

static int plugged(void)
{
    const char *path = getenv("FITNESS_SCALE");
    FILE *f = fopen(path ? path : "scale.state", "r");
    int c = f ? fgetc(f) : EOF;
    if (f) fclose(f);
    return c != '0';
}

/* ---- the scale ---- */
typedef struct { int used, height, weight10, age, gender; } User;
typedef struct { int id; User user; time_t when; int fat10; } History;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int opened, attached;
static long clock_offset;
static User slots[10];
static History history[256];
static int history_count;
static char serial[17] = "SN0000000001";
static uint8_t queue[4][64];
static double ready_at[4];
static int queued;

static double now(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

static void answer(uint8_t cmd, uint8_t status, const uint8_t *data, int len, double delay)
{
    uint8_t *a = queue[queued];
    int sum = cmd + status + len;
    memset(a, 0, 64);
    a[0] = 0x5A; a[1] = cmd; a[2] = status; a[3] = (uint8_t)len;
    for (int i = 0; i < len; i++) { a[4 + i] = data[i]; sum += data[i]; }
    a[4 + len] = (uint8_t)sum;
    ready_at[queued++] = now() + delay;
}

static void nack(uint8_t cmd, uint8_t type) { answer(cmd, NACK, &type, 1, 0); }

static void put_time(uint8_t *d, time_t t)
{
    struct tm tm;
    localtime_r(&t, &tm);
    d[0] = (tm.tm_year + 1900) >> 8; d[1] = (tm.tm_year + 1900) & 0xFF;
    d[2] = tm.tm_mon + 1; d[3] = tm.tm_mday; d[4] = tm.tm_hour; d[5] = tm.tm_min; d[6] = tm.tm_sec;
}

static void put_user(uint8_t *d, int id, const User *u)
{
    d[0] = id; d[1] = u->height >> 8; d[2] = u->height & 0xFF;
    d[3] = u->weight10 >> 8; d[4] = u->weight10 & 0xFF; d[5] = u->age; d[6] = u->gender;
}

static int valid(const User *u)
{
    return u->height >= 100 && u->height <= 220 && u->weight10 > 0 && u->weight10 <= 10098
        && u->age >= 1 && u->age <= 99 && u->gender >= 0 && u->gender <= 1;
}

static int get_user(const uint8_t *d, User *u)
{
    u->height = d[0] << 8 | d[1]; u->weight10 = d[2] << 8 | d[3]; u->age = d[4]; u->gender = d[5]; u->used = 1;
    return valid(u);
}

static int fat10_of(const User *u, double *bmi)
{
    double h = u->height / 100.0;
    *bmi = u->weight10 / 10.0 / (h * h);
    double fat = 1.2 * *bmi + 0.23 * u->age - 10.8 * u->gender - 5.4;
    return (int)((fat < 3 ? 3 : fat) * 10 + 0.5);
}

/* people who stepped on the scale since it last looked: one record each (call with lock held) */
static void take_steps(void)
{
    const char *path = getenv("FITNESS_SCALE_STEP");
    FILE *f = fopen(path ? path : "scale.step", "r");
    char line[128];
    if (!f) return;
    while (fgets(line, sizeof line, f)) {
        int id; double weight, bmi; User u = {1};
        if (sscanf(line, "%d %d %lf %d %d", &id, &u.height, &weight, &u.age, &u.gender) != 5) continue;
        u.weight10 = (int)(weight * 10 + 0.5);
        if (id < 0 || id > 9 || !valid(&u) || history_count >= 256) continue;
        History *e = &history[history_count++];
        e->id = id; e->user = u; e->when = time(0) + clock_offset; e->fat10 = fat10_of(&u, &bmi);
    }
    fclose(f);
    remove(path ? path : "scale.step");
}

static void command(const uint8_t *r)
{
    uint8_t cmd = r[1], len = r[2], d[64];
    const uint8_t *in = r + 3;
    int sum = cmd + len;
    for (int i = 0; i < len && i < 60; i++) sum += in[i];
    if (r[0] != 0xA5 || len > 60 || (uint8_t)sum != in[len]) { nack(cmd, WRONG_COMMAND); return; }
    if (cmd != 0x01 && !attached) { nack(cmd, WRONG_SEQUENCE); return; }
    switch (cmd) {
    case 0x01: /* attach, sign 55 AA */
        if (len != 2 || in[0] != 0x55 || in[1] != 0xAA) { nack(cmd, WRONG_ATTACH); return; }
        attached = 1; answer(cmd, ACK, 0, 0, 0); return;
    case 0x02: /* detach */
        attached = 0; answer(cmd, ACK, 0, 0, 0); return;
    case 0x10: { /* measure: height(2) weight*10(2) age gender */
        User u;
        if (len != 6 || !get_user(in, &u)) { nack(cmd, WRONG_COMMAND); return; }
        double bmi;
        int fat10 = fat10_of(&u, &bmi), bmi10 = (int)(bmi * 10 + 0.5);
        int build = bmi < 18.5 ? 0 : bmi < 25 ? 1 : bmi < 30 ? 2 : 3;
        answer(cmd, WAIT, 0, 0, 0.2);
        d[0] = fat10 >> 8; d[1] = fat10 & 0xFF; d[2] = bmi10 >> 8; d[3] = bmi10 & 0xFF; d[4] = build;
        answer(cmd, ACK, d, 5, 1.5);
        return;
    }
    case 0x20: put_time(d, time(0) + clock_offset); answer(cmd, ACK, d, 7, 0); return;
    case 0x21: { /* write time: year(2) month day hour minute second */
        struct tm tm = {0};
        if (len != 7) { nack(cmd, WRONG_COMMAND); return; }
        tm.tm_year = (in[0] << 8 | in[1]) - 1900; tm.tm_mon = in[2] - 1; tm.tm_mday = in[3];
        tm.tm_hour = in[4]; tm.tm_min = in[5]; tm.tm_sec = in[6]; tm.tm_isdst = -1;
        clock_offset = (long)(mktime(&tm) - time(0));
        answer(cmd, ACK, 0, 0, 0); return;
    }
    case 0x30: /* read user slot */
        if (len != 1 || in[0] > 9) { nack(cmd, WRONG_COMMAND); return; }
        put_user(d, in[0], &slots[in[0]]); answer(cmd, ACK, d, 7, 0); return;
    case 0x31: { /* write user slot: id height(2) weight*10(2) age gender */
        User u;
        if (len != 7 || in[0] > 9 || !get_user(in + 1, &u)) { nack(cmd, WRONG_COMMAND); return; }
        slots[in[0]] = u; answer(cmd, ACK, 0, 0, 0); return;
    }
    case 0x40: d[0] = 1; d[1] = 0; d[2] = 1; d[3] = 2; answer(cmd, ACK, d, 4, 0); return;
    case 0x41: answer(cmd, ACK, (const uint8_t *)serial, strlen(serial), 0); return;
    case 0x42:
        if (len == 0 || len > 16) { nack(cmd, WRONG_COMMAND); return; }
        memcpy(serial, in, len); serial[len] = 0; answer(cmd, ACK, 0, 0, 0); return;
    case 0x50: { /* read history record: index(2) */
        int i = len == 2 ? (in[0] << 8 | in[1]) : -1;
        if (i < 0 || i >= history_count) { nack(cmd, WRONG_COMMAND); return; }
        put_user(d, history[i].id, &history[i].user);
        put_time(d + 7, history[i].when);
        d[14] = history[i].fat10 >> 8; d[15] = history[i].fat10 & 0xFF;
        answer(cmd, ACK, d, 16, 0); return;
    }
    default: nack(cmd, WRONG_COMMAND);
    }
}

/* ---- HidDriver.dll ---- */
int HID_GetNumDevices(int *count, uint16_t vid, uint16_t pid)
{
    *count = plugged() && (vid == 0 || vid == 0x10C4) && (pid == 0 || pid == 0x82CD) ? 1 : 0;
    return OK;
}

int HID_GetDevicePath(int device, uint16_t *buffer, int length)
{
    const char *path = "\\\\?\\hid#vid_10c4&pid_82cd#stand-in";
    int i = 0;
    if (device != 0 || !plugged()) return NOT_FOUND;
    for (; path[i] && i < length - 1; i++) buffer[i] = path[i];
    buffer[i] = 0;
    return OK;
}

int HID_Open(int device, void **handle)
{
    if (device != 0 || !plugged()) return NOT_FOUND;
    pthread_mutex_lock(&lock);
    opened = 1; attached = 0; queued = 0;
    pthread_mutex_unlock(&lock);
    *handle = (void *)1;
    return OK;
}

int HID_Close(void *handle)
{
    pthread_mutex_lock(&lock);
    opened = 0; attached = 0; queued = 0;
    pthread_mutex_unlock(&lock);
    return handle ? OK : NOT_OPENED;
}

int HID_Write(void *handle, uint8_t *buffer, int length, int *written, int timeout)
{
    *written = 0;
    if (!plugged()) return FAILED;
    pthread_mutex_lock(&lock);
    if (!opened || !handle) { pthread_mutex_unlock(&lock); return NOT_OPENED; }
    take_steps();
    if (length >= 65 && queued < 3) command(buffer + 1);
    pthread_mutex_unlock(&lock);
    *written = length;
    return OK;
}

int HID_Read(void *handle, uint8_t *buffer, int length, int *received, int timeout)
{
    double until = now() + timeout / 1000.0;
    *received = 0;
    for (;;) {
        if (!plugged()) return FAILED;
        pthread_mutex_lock(&lock);
        if (!opened || !handle) { pthread_mutex_unlock(&lock); return NOT_OPENED; }
        if (queued > 0 && ready_at[0] <= now()) {
            int n = length < 65 ? length : 65;
            uint8_t report[65] = {0};
            memcpy(report + 1, queue[0], 64);
            memcpy(buffer, report, n);
            memmove(queue[0], queue[1], sizeof queue[0] * 3);
            memmove(ready_at, ready_at + 1, sizeof ready_at[0] * 3);
            queued--;
            pthread_mutex_unlock(&lock);
            *received = n;
            return OK;
        }
        pthread_mutex_unlock(&lock);
        if (now() >= until) return TIMEOUT;
        usleep(5000);
    }
}

/* ---- HidMonitor.dll ---- */
typedef void (*MonitorProc)(int attach, uint16_t vid, uint16_t pid);
static MonitorProc monitor_proc;
static pthread_t monitor_thread;
static volatile int monitoring;
static int last;

static void *monitor(void *unused)
{
    while (monitoring) {
        usleep(200000);
        int state = plugged();
        if (state != last && monitoring && monitor_proc) monitor_proc(state, 0x10C4, 0x82CD);
        last = state;
    }
    return 0;
}

void SetMonitorProc(MonitorProc proc)
{
    monitor_proc = proc;
    if (!monitoring) {
        monitoring = 1;
        last = plugged();
        pthread_create(&monitor_thread, 0, monitor, 0);
    }
}

void CancelMonitorProc(void)
{
    if (monitoring) {
        monitoring = 0;
        pthread_join(monitor_thread, 0);
    }
}
