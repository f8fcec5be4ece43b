/* Stand-in for Windows' rpcrt4.dll, only its UuidCreateSequential, for runs and tests on Linux. Built as
 * librpcrt4.so next to the assemblies, where Mono finds it for 001's [DllImport("rpcrt4.dll")] in MSSqlGuid.
 * Each call makes a time-based (version 1) UUID: the count of 100-nanosecond intervals since 1582-10-15
 * (one more than the last id's when the clock has not moved on, so ids made one after another rise), a
 * clock sequence and a node id drawn at random once per process (the node with its multicast bit set, as
 * no network card's address is used). It returns RPC_S_UUID_LOCAL_ONLY: the id is unique to this machine. */
#include <pthread.h>
#include <stdio.h>
#include <time.h>
#include <unistd.h>

#define RPC_S_UUID_LOCAL_ONLY 1824
#define GREGORIAN_TO_UNIX 0x01B21DD213814000ULL /* 100-ns intervals from 1582-10-15 to 1970-01-01 */

typedef struct { unsigned int data1; unsigned short data2, data3; unsigned char data4[8]; } uuid;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static unsigned long long last;
static unsigned char random_part[8]; /* clock sequence (2 bytes), node (6 bytes) */
static int started;

static void start(void)
{
    FILE *f = fopen("/dev/urandom", "rb");
    if (!f || fread(random_part, 1, sizeof random_part, f) != sizeof random_part) {
        unsigned long long seed = (unsigned long long)time(NULL) * 2654435761u ^ (unsigned long long)getpid();
        for (int i = 0; i < 8; i++) random_part[i] = (unsigned char)(seed >> (i * 8));
    }
    if (f) fclose(f);
    random_part[0] = (random_part[0] & 0x3F) | 0x80; /* the RFC 4122 variant */
    random_part[2] |= 0x01; /* a node id that is no network card's */
    started = 1;
}

int UuidCreateSequential(uuid *id)
{
    struct timespec now;
    clock_gettime(CLOCK_REALTIME, &now);
    unsigned long long t = (unsigned long long)now.tv_sec * 10000000ULL + now.tv_nsec / 100 + GREGORIAN_TO_UNIX;
    pthread_mutex_lock(&lock);
    if (!started) start();
    if (t <= last) t = last + 1;
    last = t;
    pthread_mutex_unlock(&lock);
    id->data1 = (unsigned int)t;
    id->data2 = (unsigned short)(t >> 32);
    id->data3 = (unsigned short)(((t >> 48) & 0x0FFF) | 0x1000); /* version 1: time-based */
    for (int i = 0; i < 8; i++) id->data4[i] = random_part[i];
    return RPC_S_UUID_LOCAL_ONLY;
}
